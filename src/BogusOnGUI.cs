/*
 * Draws an empty label named stringToEdit off screen on each GUI pass.
 */
using UnityEngine;
public class BogusOnGUI: MonoBehaviour {
  void OnGUI() {
    GUI.SetNextControlName ("stringToEdit");
    GUI.Label(new Rect(-100,-100,1,1),"");
  }
}
