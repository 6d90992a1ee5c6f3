using UnityEngine;

/// <summary>
/// On "MusicPlayer". Plays each room's music on this object's AudioSource, which General mutes when
/// music is off, and starts the narration of the student note (module 1) and the tablet (module 2,
/// the desert) on the props' own AudioSources.
/// </summary>
[RequireComponent (typeof(AudioSource))]
public class Music : MonoBehaviour {
	
	public AudioClip homeMusic;
	public AudioClip solariumMusic;
	public AudioClip mod1Music;
	public AudioClip mod2Music;
	public AudioClip mod3Music;
	public AudioClip mod4Music;
	
	/// <summary>
	/// platform is PlatformHome, Solarium or PlatformMod1..4. A track already playing is left to
	/// run on, so walking between rooms with the same music does not restart it.
	/// </summary>
	public void NewMusic(string platform) {
		AudioClip next = null;
		
		if (platform == "PlatformHome") {next = homeMusic;}
		else if (platform == "Solarium") {next = solariumMusic;}
		else if (platform == "PlatformMod1") {next = mod1Music;}
		else if (platform == "PlatformMod2") {next = mod2Music;}
		else if (platform == "PlatformMod3") {next = mod3Music;}
		else if (platform == "PlatformMod4") {next = mod4Music;}
		
		if (next == null || (audio.clip == next && audio.isPlaying)) {
			return;
		}
		audio.clip = next;
		audio.loop = true;
		audio.Play();
	}
	
	public void PlayNote() {
		Narrate("StudentNote");
	}
	
	public void PlayDesert() {
		Narrate("Tablet");
	}
	
	/// <summary>
	/// The prop plays muted when narration is off, so the speaker's card and captions still follow
	/// it; General.narrationOnorOff changes the same mute later in the game.
	/// </summary>
	void Narrate(string prop) {
		AudioSource voice = GameObject.Find(prop).audio;
		voice.mute = OpeningSceneSetup.NarrationOff;
		voice.Play();
	}
}
