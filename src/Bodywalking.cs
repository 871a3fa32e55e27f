/*
 * On each press of a movement axis while not gliding, picks walking or swimming from the height in
 * Store_src.wo. It plays the matching sound and sets the player's maximum forward speed to 15 or
 * 2. Releasing an axis stops the sound.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class Bodywalking : MonoBehaviour {
	public AudioClip walkSound;
	public AudioClip swimmSound;
	
	void  Update (){
		// Store_src.wo still holds the previous frame's position here, because it is updated only
		// at the end of Update.
		if(Input.GetButtonDown ("Horizontal")&&     Store_src.wo.y > 5.8f &&     !srcGlider.withGlider ||     Input.GetButtonDown ("Vertical")&&     Store_src.wo.y > 5.8f &&     !srcGlider.withGlider) {
			 audio.clip = walkSound;
			 audio.Play ();
			var player = GameObject.Find("First Person Controller");

			var newSpeed = 15;
	
		player.GetComponent<CharacterMotor> ().movement.maxForwardSpeed = newSpeed;
		};
		if(Input.GetButtonDown ("Horizontal")&&     Store_src.wo.y <= 5.8f &&     !srcGlider.withGlider ||     Input.GetButtonDown ("Vertical")&&     Store_src.wo.y <= 5.8f &&     !srcGlider.withGlider) {
             audio.clip = swimmSound;
             audio.Play ();
			var player = GameObject.Find("First Person Controller");
			var newSpeed = 2;
	
				player.GetComponent<CharacterMotor> ().movement.maxForwardSpeed = newSpeed;
		};
		if(Input.GetButtonUp ("Horizontal") || Input.GetButtonUp ("Vertical")) {
            audio.Stop ();
        };
		// Other scripts read the player's position from this shared value.
		Store_src.wo = transform.position;
	}
}
