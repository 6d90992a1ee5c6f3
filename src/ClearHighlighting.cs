/// <summary>
/// Turns off highlight renderers and resets part-selection state. OnlyClearOnPlant acts only when
/// GetSkeleton.hasSkeleton is set. It reads the skeleton's name from PlantPlatform, finds that
/// shape's part highlight objects by name (five, six or seven of them) and hides their renderers.
/// It then returns the GUI to "AllOn" and blanks the part number held by the size slider, by each
/// texture, foliage-hue and bark-hue child, and by the delete tool. OnlyClearSamples hides the
/// thirteen sample highlighters cached in Start, so Start must run before either method uses its
/// cached objects.
/// </summary>
public class ClearHighlighting : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Rebuilt on each OnlyClearOnPlant call and sized to the current skeleton; between calls it
    /// keeps the previous call's array.
    /// </summary>
    UnityEngine.GameObject[] highlighters;
    /// <summary>
    /// Scratch references filled by name for the current skeleton. Highlight6 and Highlight7 are
    /// reassigned only for shapes with that many parts; otherwise they keep older values, but those
    /// are not placed in the array.
    /// </summary>
    UnityEngine.GameObject Highlight1;
    UnityEngine.GameObject Highlight2;
    UnityEngine.GameObject Highlight3;
    UnityEngine.GameObject Highlight4;
    UnityEngine.GameObject Highlight5;
    UnityEngine.GameObject Highlight6;
    UnityEngine.GameObject Highlight7;
    /// <summary>
    /// Found once in Start. Find returns null for a name with no active object, so these objects
    /// must be active when Start runs.
    /// </summary>
    UnityEngine.GameObject palmhighlighter;
    UnityEngine.GameObject flowerhighlighter;
    UnityEngine.GameObject eggplanthighlighter;
    UnityEngine.GameObject swithkhighlighter;
    UnityEngine.GameObject capsulehighlighter;
    UnityEngine.GameObject crystalhighlighter;
    UnityEngine.GameObject spikeshighlighter;
    UnityEngine.GameObject nortreehighlighter;
    UnityEngine.GameObject fernhighlighter;
    UnityEngine.GameObject deserthighlighter;
    UnityEngine.GameObject bromhighlighter;
    UnityEngine.GameObject melonhighlighter;
    UnityEngine.GameObject mysteryhighlighter;
    /// <summary>
    /// Cached in Start and used for the HSlider and DeletePart resets; the ManageGUI call looks the
    /// same object up again by name.
    /// </summary>
    UnityEngine.GameObject partSize;
    UnityEngine.Component[] materials;
    // Use this for initialization
    void Start()
    {
        palmhighlighter = UnityEngine.GameObject.Find("PalmHighlighter");
        flowerhighlighter = UnityEngine.GameObject.Find("FlowerHighlighter");
        eggplanthighlighter = UnityEngine.GameObject.Find("EggplantHighlighter");
        swithkhighlighter = UnityEngine.GameObject.Find("SwithKHighlighter");
        capsulehighlighter = UnityEngine.GameObject.Find("CapsuleHighlighter");
        crystalhighlighter = UnityEngine.GameObject.Find("CrystalHighlighter");
        spikeshighlighter = UnityEngine.GameObject.Find("SpikesHighlighter");
        nortreehighlighter = UnityEngine.GameObject.Find("NortreeHighlighter");
        fernhighlighter = UnityEngine.GameObject.Find("FernHighlighter");
        deserthighlighter = UnityEngine.GameObject.Find("DesertHighlighter");
        bromhighlighter = UnityEngine.GameObject.Find("BromHighlighter");
        melonhighlighter = UnityEngine.GameObject.Find("MelonHighlighter");
        mysteryhighlighter = UnityEngine.GameObject.Find("MysteryHighlighter");
        partSize = UnityEngine.GameObject.Find("PartSize");
	}
	
	// Update is called once per frame
	void Update () {
    
	}

    public void OnlyClearOnPlant()
    {
        // When this static flag is false the method does nothing at all, including the GUI reset
        // further down.
        if (GetSkeleton.hasSkeleton == true)
        {

            // Each branch repeats the Find and compares the name with a case-sensitive lowercase
            // string. A name outside the six handled here hides no highlights but still runs the
            // GUI and part-number reset below.
            if (UnityEngine.GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().skeleton.name == "tree")
            {
                // Tree parts are found as T1 to T5; every name must resolve, because the loop
                // reads each element's renderer.
                highlighters = new UnityEngine.GameObject[5];
                Highlight1 = UnityEngine.GameObject.Find("T1Highlight");
                Highlight2 = UnityEngine.GameObject.Find("T2Highlight");
                Highlight3 = UnityEngine.GameObject.Find("T3Highlight");
                Highlight4 = UnityEngine.GameObject.Find("T4Highlight");
                Highlight5 = UnityEngine.GameObject.Find("T5Highlight");
                highlighters[0] = Highlight1;
                highlighters[1] = Highlight2;
                highlighters[2] = Highlight3;
                highlighters[3] = Highlight4;
                highlighters[4] = Highlight5;
                for (int cntr = 0; cntr < highlighters.Length; cntr++)
                {
                    highlighters[cntr].renderer.enabled = false;
                }
            }

            else if (UnityEngine.GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().skeleton.name == "sphere")
            {
                // Sphere has seven parts, S1 to S7.
                highlighters = new UnityEngine.GameObject[7];
                Highlight1 = UnityEngine.GameObject.Find("S1Highlight");
                Highlight2 = UnityEngine.GameObject.Find("S2Highlight");
                Highlight3 = UnityEngine.GameObject.Find("S3Highlight");
                Highlight4 = UnityEngine.GameObject.Find("S4Highlight");
                Highlight5 = UnityEngine.GameObject.Find("S5Highlight");
                Highlight6 = UnityEngine.GameObject.Find("S6Highlight");
                Highlight7 = UnityEngine.GameObject.Find("S7Highlight");
                highlighters[0] = Highlight1;
                highlighters[1] = Highlight2;
                highlighters[2] = Highlight3;
                highlighters[3] = Highlight4;
                highlighters[4] = Highlight5;
                highlighters[5] = Highlight6;
                highlighters[6] = Highlight7;
                for (int cntr = 0; cntr < highlighters.Length; cntr++)
                {
                    highlighters[cntr].renderer.enabled = false;
                }
            }

            else if (UnityEngine.GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().skeleton.name == "tube")
            {
                // Tube has six parts, TU1 to TU6.
                highlighters = new UnityEngine.GameObject[6];
                Highlight1 = UnityEngine.GameObject.Find("TU1Highlight");
                Highlight2 = UnityEngine.GameObject.Find("TU2Highlight");
                Highlight3 = UnityEngine.GameObject.Find("TU3Highlight");
                Highlight4 = UnityEngine.GameObject.Find("TU4Highlight");
                Highlight5 = UnityEngine.GameObject.Find("TU5Highlight");
                Highlight6 = UnityEngine.GameObject.Find("TU6Highlight");
                highlighters[0] = Highlight1;
                highlighters[1] = Highlight2;
                highlighters[2] = Highlight3;
                highlighters[3] = Highlight4;
                highlighters[4] = Highlight5;
                highlighters[5] = Highlight6;
                for (int cntr = 0; cntr < highlighters.Length; cntr++)
                {
                    highlighters[cntr].renderer.enabled = false;
                }
            }

            else if (UnityEngine.GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().skeleton.name == "teeth")
            {
                // Teeth has five parts, TE1 to TE5.
                highlighters = new UnityEngine.GameObject[5];
                Highlight1 = UnityEngine.GameObject.Find("TE1Highlight");
                Highlight2 = UnityEngine.GameObject.Find("TE2Highlight");
                Highlight3 = UnityEngine.GameObject.Find("TE3Highlight");
                Highlight4 = UnityEngine.GameObject.Find("TE4Highlight");
                Highlight5 = UnityEngine.GameObject.Find("TE5Highlight");
                highlighters[0] = Highlight1;
                highlighters[1] = Highlight2;
                highlighters[2] = Highlight3;
                highlighters[3] = Highlight4;
                highlighters[4] = Highlight5;
                for (int cntr = 0; cntr < highlighters.Length; cntr++)
                {
                    highlighters[cntr].renderer.enabled = false;
                }
            }

            else if (UnityEngine.GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().skeleton.name == "curve")
            {
                // Curve has five parts, C1 to C5.
                highlighters = new UnityEngine.GameObject[5];
                Highlight1 = UnityEngine.GameObject.Find("C1Highlight");
                Highlight2 = UnityEngine.GameObject.Find("C2Highlight");
                Highlight3 = UnityEngine.GameObject.Find("C3Highlight");
                Highlight4 = UnityEngine.GameObject.Find("C4Highlight");
                Highlight5 = UnityEngine.GameObject.Find("C5Highlight");
                highlighters[0] = Highlight1;
                highlighters[1] = Highlight2;
                highlighters[2] = Highlight3;
                highlighters[3] = Highlight4;
                highlighters[4] = Highlight5;
                for (int cntr = 0; cntr < highlighters.Length; cntr++)
                {
                    highlighters[cntr].renderer.enabled = false;
                }
            }

            else if (UnityEngine.GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().skeleton.name == "bigtrunk")
            {
                // Big trunk has seven parts, BT1 to BT7.
                highlighters = new UnityEngine.GameObject[7];
                Highlight1 = UnityEngine.GameObject.Find("BT1Highlight");
                Highlight2 = UnityEngine.GameObject.Find("BT2Highlight");
                Highlight3 = UnityEngine.GameObject.Find("BT3Highlight");
                Highlight4 = UnityEngine.GameObject.Find("BT4Highlight");
                Highlight5 = UnityEngine.GameObject.Find("BT5Highlight");
                Highlight6 = UnityEngine.GameObject.Find("BT6Highlight");
                Highlight7 = UnityEngine.GameObject.Find("BT7Highlight");
                highlighters[0] = Highlight1;
                highlighters[1] = Highlight2;
                highlighters[2] = Highlight3;
                highlighters[3] = Highlight4;
                highlighters[4] = Highlight5;
                highlighters[5] = Highlight6;
                highlighters[6] = Highlight7;
                for (int cntr = 0; cntr < highlighters.Length; cntr++)
                {
                    highlighters[cntr].renderer.enabled = false;
                }
            }

            // SendMessage calls TurnOffOn with "AllOn" on every script of the PartSize object. The
            // static fields below are shared by all ManageGUI instances, so they are reset
            // directly as well.
            UnityEngine.GameObject.Find("PartSize").GetComponent<ManageGUI>().SendMessage("TurnOffOn", "AllOn");
            ManageGUI.WhichGUIOn = "AllOn";
            ManageGUI.UsingMat1 = false;

            // The slider's part number is set to null, whereas the other tools below get
            // string.Empty, so any test of these values must treat both as "no part".
            partSize.GetComponent<HSlider>().partNumber = null;
            
            UnityEngine.GameObject texture = UnityEngine.GameObject.Find("PartTexture");
            // Iterating a transform visits only its direct children, and each one must carry a
            // NewMaterial component.
            foreach (UnityEngine.Transform child in texture.transform)
            {
                child.GetComponent<NewMaterial>().partNumber = string.Empty;
            }
            // Same reset for the foliage hue buttons, each of which needs a Hue component.
            UnityEngine.GameObject hue = UnityEngine.GameObject.Find("FoliageHue");
            foreach (UnityEngine.Transform child in hue.transform)
            {
                child.GetComponent<Hue>().partNumber = string.Empty;
            }
            // Same reset for the bark hue buttons, each of which needs a HueB component.
            UnityEngine.GameObject barkhue = UnityEngine.GameObject.Find("BarkHue");
            foreach (UnityEngine.Transform child in barkhue.transform)
            {
                child.GetComponent<HueB>().partNumber = string.Empty;
            }

            // Clearing the delete tool's part ends the reset, so no tool still points at a
            // deselected part.
            partSize.GetComponent<DeletePart>().part = string.Empty;

        }
    }

    /// <summary>
    /// Ignores the skeleton state and relies only on the references cached in Start.
    /// </summary>
    public void OnlyClearSamples()
    {
        flowerhighlighter.GetComponent<UnityEngine.MeshRenderer>().enabled = false;
        palmhighlighter.GetComponent<UnityEngine.MeshRenderer>().enabled = false;
        eggplanthighlighter.GetComponent<UnityEngine.MeshRenderer>().enabled = false;
        swithkhighlighter.GetComponent<UnityEngine.MeshRenderer>().enabled = false;
        capsulehighlighter.GetComponent<UnityEngine.MeshRenderer>().enabled = false;
        crystalhighlighter.GetComponent<UnityEngine.MeshRenderer>().enabled = false;
        spikeshighlighter.GetComponent<UnityEngine.MeshRenderer>().enabled = false;
        nortreehighlighter.GetComponent<UnityEngine.MeshRenderer>().enabled = false;
        fernhighlighter.GetComponent<UnityEngine.MeshRenderer>().enabled = false;
        deserthighlighter.GetComponent<UnityEngine.MeshRenderer>().enabled = false;
        bromhighlighter.GetComponent<UnityEngine.MeshRenderer>().enabled = false;
        melonhighlighter.GetComponent<UnityEngine.MeshRenderer>().enabled = false;
        mysteryhighlighter.GetComponent<UnityEngine.MeshRenderer>().enabled = false;
    }


}
