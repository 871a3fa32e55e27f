/*
 * Reacts to a collision with an object named "coconut" by playing the hit clip on the required
 * AudioSource. When the target's TextMesh text equals Store_src.actVoc, it sets
 * Store_src.cocosHit, and if Store_src.audioActiv is set it also spawns an "audioPlayer" object
 * carrying AudioSource and srcAudioLoad.
 */
using System;
using UnityEngine;

[RequireComponent (typeof (AudioSource))]
[Serializable]
public class Platform01Wagen : MonoBehaviour {
	
	public GameObject targetRoot;
	
	public AudioClip hitSound;
	
	void Update () {
	
	}
	
      	void OnCollisionEnter (Collision theObject) {
		if (theObject.gameObject.name == "coconut") {
			audio.PlayOneShot(hitSound);
			if (((TextMesh)targetRoot.GetComponent(typeof(TextMesh))).text == Store_src.actVoc) {
				Store_src.cocosHit = true;
				if (Store_src.audioActiv) {
					GameObject go = new GameObject("audioPlayer");
					go.AddComponent("AudioSource");
					go.AddComponent("srcAudioLoad");
				}
			}
		}
	}
}
