/*
 * Displays a spinning preview model of the item named in a string message, such as the ones
 * PlantSelections sends through SendMessage. Receiving replaces the single shared instance with a
 * fresh copy of the matching prefab placed near this object. It switches off the copy's gravity
 * and animation, enlarges it and sets the preview label. Update then rotates that instance each
 * frame about axes chosen by the name stored in PlantPart, so both methods must use the same name
 * strings. A name with no branch leaves the old model in place but stops its rotation.
 */
using UnityEngine;

public class PlantPreview : MonoBehaviour {
	public GameObject Mushroom;
	public GameObject Oatmeal;
	public GameObject Leek;
	public GameObject Potato;
	public GameObject Broccoli;
	public GameObject Apple;
	public GameObject Banana;
	public GameObject Basil;
	public GameObject Aubergine;
	public GameObject Carrot;
	public GameObject Bread;
	public GameObject quitBall;
	public float RotationSpeedY;
	public float RotationSpeedX;
	public float RotationSpeedZ;

	/// <summary>
	/// The only preview model alive at a time; each branch of Receiving destroys it before
	/// replacing it, and Update touches it only after a matching name has been received.
	/// </summary>
	GameObject instance=null;

	/// <summary>
	/// Last received name; while it is still null, before any message, no Update branch matches and
	/// the null instance is never read.
	/// </summary>
	string PlantPart = null;
	public GUIText PreviewText;

	void Receiving(string message) {
		// Stored before the checks, so even an unrecognised name changes what Update rotates.
		PlantPart = message;

		if(PlantPart == "Bread") {
			Destroy(instance);
			// Spawned 3 units below this object and tipped -90 degrees about X; each branch uses
			// its own offset and angle to frame its model.
			instance = Instantiate(Bread, new Vector3(transform.position.x, transform.position.y-3, transform.position.z), Quaternion.Euler(-90.0f, 0.0f, 0.0f)) as GameObject;
			// Gravity is switched off so the copy stays at the preview spot instead of falling.
			instance.rigidbody.useGravity = false;
			instance.animation.enabled = false;
			// Adding rather than setting the scale means a prefab scale of 1 becomes 1.8 here, and
			// 18 for the mushroom below.
			instance.transform.localScale += new Vector3(0.8f,0.8f,0.8f);
			PreviewText.text = "BREAD";
		}

		if (PlantPart== "Mushroom") {
			Destroy(instance);
			instance = Instantiate(Mushroom, new Vector3(transform.position.x, transform.position.y-3, transform.position.z), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
			instance.rigidbody.useGravity = false;
			instance.animation.enabled = false;
			instance.transform.localScale += new Vector3(17.0f,17.0f,17.0f);
			PreviewText.text = "MUSHROOM";
		}

		if (PlantPart== "Leek") {
			Destroy(instance);
			instance = Instantiate(Leek, new Vector3(transform.position.x, transform.position.y-1, transform.position.z), Quaternion.Euler(0.0f, -90.0f, 0.0f)) as GameObject;
			instance.rigidbody.useGravity = false;
			instance.animation.enabled = false;
			instance.transform.localScale += new Vector3(10.0f,10.0f,10.0f);
			PreviewText.text = "LEEK";
		}

		if (PlantPart== "Potato") {
			Destroy(instance);
			instance = Instantiate(Potato, new Vector3(transform.position.x, transform.position.y, transform.position.z-3), Quaternion.Euler(0.0f, 80.0f, 0.0f)) as GameObject;
			instance.rigidbody.useGravity = false;
			instance.transform.localScale += new Vector3(120f, 120f, 120f);
			instance.animation.enabled = false;
			PreviewText.text = "POTATO";
		}

		if (PlantPart== "Broccoli") {
			Destroy(instance);
			instance = Instantiate(Broccoli, new Vector3(transform.position.x, transform.position.y-5, transform.position.z), Quaternion.Euler(90.0f, 0.0f, 0.0f)) as GameObject;
			instance.rigidbody.useGravity = false;
			instance.transform.localScale += new Vector3(20f,20f,20f);
			instance.animation.enabled = false;
			PreviewText.text = "BROCCOLI";
		}

		if (PlantPart== "Apple") {
			Destroy(instance);
			// The apple keeps its prefab scale and has no branch in Update, so it does not rotate.
			instance = Instantiate(Apple, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
			instance.rigidbody.useGravity = false;
			instance.animation.enabled = false;
			PreviewText.text = "APPLE";
		}

		if (PlantPart== "Banana") {
			Destroy(instance);
			instance = Instantiate(Banana, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
			instance.rigidbody.useGravity = false;
			instance.transform.localScale += new Vector3(10f,10f,10f);
			instance.animation.enabled = false;
			PreviewText.text = "BANANA";
		}

		if (PlantPart== "Basil") {
			Destroy(instance);
			instance = Instantiate(Basil, new Vector3(transform.position.x, transform.position.y-4.5f, transform.position.z), Quaternion.Euler(0.0f, 0.0f, -40.0f)) as GameObject;
			instance.rigidbody.useGravity = false;
			instance.transform.localScale += new Vector3(15f,15f,15f);
			instance.animation.enabled = false;
			PreviewText.text = "BASIL";
		}

		if (PlantPart== "Aubergine") {
			Destroy(instance);
			instance = Instantiate(Aubergine, new Vector3(transform.position.x, transform.position.y-3, transform.position.z), Quaternion.Euler(40.0f, 0.0f, 0.0f)) as GameObject;
			instance.rigidbody.useGravity = false;
			instance.transform.localScale += new Vector3(15f,15f,15f);
			instance.animation.enabled = false;
			PreviewText.text = "EGGPLANT (AUBERGINE)";
		}

		if (PlantPart== "Carrot") {
			Destroy(instance);
			instance = Instantiate(Carrot, new Vector3(transform.position.x, transform.position.y+1, transform.position.z), Quaternion.Euler(40.0f, 0.0f, 0.0f)) as GameObject;
			instance.rigidbody.useGravity = false;
			instance.transform.localScale += new Vector3(15f,15f,15f);
			instance.animation.enabled = false;
			PreviewText.text = "CARROT";
		}

		if (PlantPart == "QuitBall") {
			Destroy(instance);
			// QuitBall sets no label, so PreviewText keeps whatever the previous item showed.
			instance = Instantiate(quitBall, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
			instance.rigidbody.useGravity = false;
			instance.transform.localScale += new Vector3(7.0f,7.0f,7.0f);
			instance.animation.enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(PlantPart == "Bread") {
			// Rotate takes degrees, and multiplying by Time.deltaTime makes the speeds degrees per
			// second: RotationSpeedZ = 30 turns the bread 30 degrees about Z each second at any
			// frame rate.
			instance.transform.Rotate(new Vector3(0.0f, 0.0f, RotationSpeedZ * Time.deltaTime));
		}
		if (PlantPart== "Leek") instance.transform.Rotate(new Vector3(0.0f, RotationSpeedY * Time.deltaTime, 0.0f));
		if (PlantPart== "Potato") instance.transform.Rotate(new Vector3(RotationSpeedX * Time.deltaTime, 0.0f, 0.0f));
		if (PlantPart== "Broccoli")
		instance.transform.Rotate(new Vector3(0.0f, 0.0f, RotationSpeedZ * Time.deltaTime));
		if (PlantPart== "Mushroom") instance.transform.Rotate(new Vector3(0.0f, RotationSpeedY * Time.deltaTime, RotationSpeedZ * Time.deltaTime));

		if (PlantPart== "Banana") instance.transform.Rotate(new Vector3(RotationSpeedX * Time.deltaTime, RotationSpeedY * Time.deltaTime, RotationSpeedZ * Time.deltaTime));

		// These three ignore the public speeds and turn at a fixed 20 degrees per second about Y.
		if (PlantPart== "Basil"||PlantPart == "Aubergine"||PlantPart == "Carrot") instance.transform.Rotate(new Vector3(0.0f, 20.0f * Time.deltaTime, 0.0f));
		// The quit ball spins about Y at twice RotationSpeedZ; with RotationSpeedZ = 30 that is 60
		// degrees per second.
		if (PlantPart == "QuitBall") instance.transform.Rotate(new Vector3(0.0f, RotationSpeedZ * 2.0f * Time.deltaTime, 0f));
	}
}
