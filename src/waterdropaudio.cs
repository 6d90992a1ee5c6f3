/*
 * PlaySound plays the clip assigned to the required AudioSource.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class waterdropaudio : MonoBehaviour {
	public void PlaySound(){
		audio.Play();
	}
}
