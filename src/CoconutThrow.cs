/*
 * Spawns a rigidbody named "coconut" along this object's forward axis at throwForce and counts it
 * in Store_src. It then blocks further throws for one second through canThrow and pauseThrow.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class CoconutThrow : MonoBehaviour
{
	public bool canThrow = true;
	public AudioClip throwSound;
			public Rigidbody coconutObject;
	public float throwForce;
						
			void Update ()
			{
		// Throws when Fire1 is released or while mouse button 0 is held, both only above the
		// bottom 100 pixels. Holding the button therefore throws once a second.
		if ( !(Input.GetButtonUp ("Fire1")&&Input.mousePosition.y>100&&canThrow ) ){
			if ( !(Input.GetMouseButton (0)&&Input.mousePosition.y>100&&canThrow)) {return;}
		}
				Rigidbody instantiatedProjectile = (Rigidbody)Instantiate (coconutObject, transform.position, transform.rotation);
								instantiatedProjectile.name = "coconut";
								instantiatedProjectile.rigidbody.velocity = transform.TransformDirection (new Vector3 (0, 0, throwForce));
								// Keeps the new coconut from colliding with the thrower's root
								// collider.
								Physics.IgnoreCollision (transform.root.collider, instantiatedProjectile.collider, true);
								Store_src.cocosCount--;
								Store_src.cocosThrowCount++;
								canThrow = false;
								StartCoroutine (pauseThrow ());
			}

			public IEnumerator pauseThrow ()
			{
							if (!canThrow) {							
										yield return new WaitForSeconds (1);	
										canThrow = true;
							}
			}
}
