/*
 * Animates a GUI texture through eight frames by advancing a timer at speed units per second and
 * moving to the next frame every 4 units.
 */
using UnityEngine;

public class flap : MonoBehaviour {
	private float timer;
	public int speed;
	public Texture [] flapping;
	
	void Start(){
	}
	
	void Update(){
		// With speed 10, half a second gives a timer of 5, which shows flapping[1]. Past 32 the
		// timer resets to 0, and on that frame the previous texture stays.
		timer += Time.deltaTime * speed;
		if (timer <= 4){
			guiTexture.texture = flapping[0];
		}
		else if (timer > 4 && timer <= 8){
			guiTexture.texture = flapping[1];
		}
		else if (timer > 8 && timer <= 12){
			guiTexture.texture = flapping[2];
		}
		else if (timer > 12 && timer <= 16){
			guiTexture.texture = flapping[3];
		}
		else if (timer > 16 && timer <= 20){
			guiTexture.texture = flapping[4];
		}
		else if (timer > 20 && timer <= 24){
			guiTexture.texture = flapping[5];
		}
		else if (timer > 24 && timer <= 28){
			guiTexture.texture = flapping[6];
		}
		else if (timer > 28 && timer <= 32){
			guiTexture.texture = flapping[7];
		}
		else
			timer = 0;
	}
}
