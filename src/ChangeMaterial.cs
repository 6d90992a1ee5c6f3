/// <summary>
/// Applies user-chosen appearance settings to the first child of this object: texture scale and
/// main texture on its first material, a hue-tinted brightness colour, a z-axis rotation and a
/// uniform scale. Each setter first stores its raw input in a public field, so those fields mirror
/// the last applied values. The child's name decides whether and how rotation is applied, and a
/// child named "Curve" also drives the particle system's start size. SavedTexture instead hands off
/// to a SkeletonMaterial component on an object found by name.
/// </summary>
public class ChangeMaterial : UnityEngine.MonoBehaviour
{
    public string MainStemMaterial;
    public float SkelTexScale;
    public string hueSkel;
    public float skelbrightValue;
    /// <summary>
    /// Holds the colour in byte form; the Color built in ChangeBrightness is converted on
    /// assignment, so channel values outside 0–1 are clamped.
    /// </summary>
    private UnityEngine.Color32 brightness;
    public float SkelangleValue;
    public float SkelsizeValue;
    public UnityEngine.ParticleSystem curvePS;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void TexScale(float scale)
    {
        SkelTexScale = scale;
        transform.GetChild(0).renderer.materials[0].mainTextureScale = new UnityEngine.Vector2(scale, scale);
    }


    public void NewMainStemTexture(UnityEngine.Texture2D wood, string mat)
    {
        MainStemMaterial = mat;
        transform.GetChild(0).renderer.materials[0].mainTexture = wood;
    }

    public void SavedTexture(string WhichTex)
    {
        // Only an empty string skips the lookup; a null argument passes this test.
        if (WhichTex != string.Empty)
        {
            UnityEngine.GameObject.Find(WhichTex).GetComponent<SkeletonMaterial>().ChangeSkelTexture();
        }
    }

    public void ChangeBrightness(float slidevalue)
    {
        skelbrightValue = slidevalue;

        // The hue name picks which channels carry the slider value. For example, "yellow" with 0.6
        // gives (0.6, 0.6, 0, 1), while an unrecognised or null hue gives a grey of (0.6, 0.6,
        // 0.6, 1).
        if (hueSkel == "red")
        {
            brightness = new UnityEngine.Color(slidevalue, 0, 0, 1f);
        }
        else if (hueSkel == "blue")
        {
            brightness = new UnityEngine.Color(0, 0, slidevalue, 1f);
        }
        else if (hueSkel == "yellow")
        {
            brightness = new UnityEngine.Color(slidevalue, slidevalue, 0, 1f);
        }
        else if (hueSkel == "green")
        {
            brightness = new UnityEngine.Color(0, slidevalue, 0, 1f);
        }
        else if (hueSkel == "purple")
        {
            brightness = new UnityEngine.Color(slidevalue, 0, slidevalue, 1f);
        }
        else
        {
            brightness = new UnityEngine.Color(slidevalue, slidevalue, slidevalue, 1f);
        }

        transform.GetChild(0).renderer.materials[0].color = brightness;

    }

    public void SkelAngles(float slidevalue)
    {
        SkelangleValue = slidevalue;

        // Only these six child names are rotated; for any other name the value is still stored but
        // the child keeps its rotation.
        if (transform.GetChild(0).name == "Sphere")
        {
            transform.GetChild(0).localEulerAngles = new UnityEngine.Vector3(0, 0, slidevalue);
        }

        if (transform.GetChild(0).name == "Tree")
        {
            transform.GetChild(0).localEulerAngles = new UnityEngine.Vector3(0, 0, slidevalue);
        }

        if (transform.GetChild(0).name == "Tube")
        {
            // The tube is also held at -90 on x, so the slider turns it about z from that tilted
            // pose.
            transform.GetChild(0).localEulerAngles = new UnityEngine.Vector3(-90, 0, slidevalue);
        }

        if (transform.GetChild(0).name == "Teeth")
        {
            transform.GetChild(0).localEulerAngles = new UnityEngine.Vector3(0, 0, slidevalue);
        }

        if (transform.GetChild(0).name == "Curve")
        {
            transform.GetChild(0).localEulerAngles = new UnityEngine.Vector3(0, 0, slidevalue);
        }

        if (transform.GetChild(0).name == "BigTrunk")
        {
            transform.GetChild(0).localEulerAngles = new UnityEngine.Vector3(0, 0, slidevalue);
        }

    }

    public void SkelSize(float slidevalue)
    {
        SkelsizeValue = slidevalue;
        // Both branches apply the same uniform scale.
        if (transform.GetChild(0).name == "Teeth")
        {
            transform.GetChild(0).localScale = new UnityEngine.Vector3(slidevalue, slidevalue, slidevalue);

        }
        else
        {
            transform.GetChild(0).localScale = new UnityEngine.Vector3(slidevalue, slidevalue, slidevalue);
        }

        // A curve child also resizes its particles, so curvePS must be assigned for that skeleton.
        if (transform.GetChild(0).name == "Curve")
        {
            curvePS.startSize = SkelsizeValue;

        }


    }


}
