/// <summary>
/// Draws a name-entry text field with Enter and Cancel buttons while the build-plant camera is
/// enabled, and writes the typed name into one of six plant labels and the matching garden label.
/// The caller sets WhichLabel first to choose the slot. NewName then copies the text, saves it to
/// PlayerPrefs unless it equals that slot's fixed name, clears the field and disables the component
/// so OnGUI stops drawing. Return and Enter take the same path, while Cancel clears the field
/// without saving; each of the three also hides the name-change background and text.
/// </summary>
public class ChangeName : UnityEngine.MonoBehaviour
{

    public string stringToEdit;
    public UnityEngine.GUISkin myskin;
    private bool pressedEnter = false;
    private string temp;
    public UnityEngine.GameObject buildplantcamera;
    /// <summary>
    /// Cached in Start from buildplantcamera; OnGUI checks its enabled flag on every GUI event.
    /// </summary>
    private UnityEngine.Camera bpcamera;
    public UnityEngine.Transform label1;
    public UnityEngine.Transform label2;
    public UnityEngine.Transform label3;
    public UnityEngine.Transform label4;
    public UnityEngine.Transform label5;
    public UnityEngine.Transform label6;

    public UnityEngine.Transform garden1label;
    public UnityEngine.Transform garden2label;
    public UnityEngine.Transform garden3label;
    public UnityEngine.Transform garden4label;
    public UnityEngine.Transform garden5label;
    public UnityEngine.Transform garden6label;

    public UnityEngine.Transform namechangeBG;
    public UnityEngine.Transform namechangeText;
    /// <summary>
    /// Set only through WhichLabel. "Plant1" to "Plant6" select a slot; any other value, including
    /// null, makes NewName do nothing, so the component stays enabled and the text stays in place.
    /// </summary>
    private string whichlabel;



    // Use this for initialization
    void Start()
    {

        bpcamera = buildplantcamera.camera;
    }

    void OnGUI()
    {

        // OnGUI can run several times per frame, and nothing is drawn or handled unless this
        // camera is enabled.
        if (bpcamera.enabled == true)
        {
            // Return submits just as the Enter button does.
            if (UnityEngine.Event.current.Equals(UnityEngine.Event.KeyboardEvent("return")))
            {
                NewName();
                namechangeBG.GetComponent<UnityEngine.GUITexture>().enabled = false;
                namechangeText.GetComponent<UnityEngine.GUIText>().enabled = false;
            }

            UnityEngine.GUI.skin = myskin;

            UnityEngine.GUI.SetNextControlName("stringToEdit");
            // The field accepts at most 10 characters and is placed relative to the bottom-right
            // corner; on a 1920x1080 screen its rectangle starts at (1670, 850).
            stringToEdit = UnityEngine.GUI.TextField(new UnityEngine.Rect(UnityEngine.Screen.width - 250, UnityEngine.Screen.height - 230, 200, 40), stringToEdit, 10);
            // Focus is reapplied on every GUI pass, so typing always goes into this field.
            UnityEngine.GUI.FocusControl("stringToEdit");

            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 140, UnityEngine.Screen.height - 200, 96, 48), new UnityEngine.GUIContent("Cancel")))
            {
                
                stringToEdit = string.Empty;
                // Disabling the component stops OnGUI, which hides the field and buttons until
                // something enables it again.
                enabled = false;
                namechangeBG.GetComponent<UnityEngine.GUITexture>().enabled = false;
                namechangeText.GetComponent<UnityEngine.GUIText>().enabled = false;
            }
            
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 240, UnityEngine.Screen.height - 200, 96, 48), new UnityEngine.GUIContent("Enter")))
            {
                NewName();
                namechangeBG.GetComponent<UnityEngine.GUITexture>().enabled = false;
                namechangeText.GetComponent<UnityEngine.GUIText>().enabled = false;
            }
        }



    }

    private void NewName()
    {

        // The six branches are identical apart from which label, garden label and PlayerPrefs key
        // they use.
        if (whichlabel == "Plant1")
        {
            
            label1.GetComponent<UnityEngine.GUIText>().text = stringToEdit;
            garden1label.GetComponent<UnityEngine.GUIText>().enabled = true;
            garden1label.GetComponent<UnityEngine.GUIText>().text = stringToEdit;
            // The check runs after the label has been assigned, so it compares the new text.
            // Typing exactly that fixed name shows it on screen but leaves any earlier saved value
            // in PlayerPrefs.
            if (label1.GetComponent<UnityEngine.GUIText>().text != "PETUNIA")
            {
                UnityEngine.PlayerPrefs.SetString("Plant1label", stringToEdit);
            }

            // The field is cleared before the component is disabled so the next use starts empty.
            stringToEdit = string.Empty;
            enabled = false;
        }
        else if (whichlabel == "Plant2")
        {
           
            label2.GetComponent<UnityEngine.GUIText>().text = stringToEdit;
            garden2label.GetComponent<UnityEngine.GUIText>().enabled = true;
            garden2label.GetComponent<UnityEngine.GUIText>().text = stringToEdit;

            if (label2.GetComponent<UnityEngine.GUIText>().text != "MYSTIC")
            {
                UnityEngine.PlayerPrefs.SetString("Plant2label", stringToEdit);
            }

            stringToEdit = string.Empty;
            enabled = false;
        }
        else if (whichlabel == "Plant3")
        {
            
            label3.GetComponent<UnityEngine.GUIText>().text = stringToEdit;
            garden3label.GetComponent<UnityEngine.GUIText>().enabled = true;
            garden3label.GetComponent<UnityEngine.GUIText>().text = stringToEdit;

            if (label3.GetComponent<UnityEngine.GUIText>().text != "RAFERTY")
            {
                UnityEngine.PlayerPrefs.SetString("Plant3label", stringToEdit);
            }

            stringToEdit = string.Empty;
            enabled = false;
        }
        else if (whichlabel == "Plant4")
        {

            label4.GetComponent<UnityEngine.GUIText>().text = stringToEdit;
            garden4label.GetComponent<UnityEngine.GUIText>().enabled = true;
            garden4label.GetComponent<UnityEngine.GUIText>().text = stringToEdit;

            if (label4.GetComponent<UnityEngine.GUIText>().text != "STAR")
            {
                UnityEngine.PlayerPrefs.SetString("Plant4label", stringToEdit);
            }

            stringToEdit = string.Empty;
            enabled = false;
        }

        else if (whichlabel == "Plant5")
        {

            label5.GetComponent<UnityEngine.GUIText>().text = stringToEdit;
            garden5label.GetComponent<UnityEngine.GUIText>().enabled = true;
            garden5label.GetComponent<UnityEngine.GUIText>().text = stringToEdit;

            if (label5.GetComponent<UnityEngine.GUIText>().text != "BENT")
            {
                UnityEngine.PlayerPrefs.SetString("Plant5label", stringToEdit);
            }

            stringToEdit = string.Empty;
            enabled = false;
        }

        else if (whichlabel == "Plant6")
        {

            label6.GetComponent<UnityEngine.GUIText>().text = stringToEdit;
            garden6label.GetComponent<UnityEngine.GUIText>().enabled = true;
            garden6label.GetComponent<UnityEngine.GUIText>().text = stringToEdit;

            if (label6.GetComponent<UnityEngine.GUIText>().text != "BIG BEN")
            {
                UnityEngine.PlayerPrefs.SetString("Plant6label", stringToEdit);
            }

            stringToEdit = string.Empty;
            enabled = false;
        }
    }

    /// <summary>
    /// Write-only; it must be set before the user submits, or NewName matches no slot.
    /// </summary>
    public string WhichLabel
    {
        set { whichlabel = value; }
    }
}
