/*
 * Drives a character that, while on the ground, faces the player and walks toward them, halts or
 * backs off. After coming within 7 units, or on touching the player or a coconut, it turns back
 * toward a fixed start point and removes itself on reaching it. Each FixedUpdate steers from the
 * player's position and moves the CharacterController. The proximity check and OnCollisionEnter
 * share one flag, so the 4-coconut deduction happens once per instance.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof (AudioSource))]
public class AffenMove : MonoBehaviour
{
			public float speed = 6.0f;
			public float jumpSpeed = 8.0f;
			public float gravity = 20.0f;
			public int zAxis = 1;
			public Vector3 moveDirection = Vector3.zero;
			public bool grounded = false;
			public bool toMe = true;
			public Transform fpc;
			/// <summary>
			/// Hold boxed values, a Vector3 and a float, so every use casts them back.
			/// </summary>
			public object toFpcDir;
			public object distanz;
			public int distanzVerringern;
			/// <summary>
			/// Set by whichever comes first, the proximity check or touching the player, so
			/// cocosCount drops by 4 at most once.
			/// </summary>
			bool initialCocosCount = false;
			[System.NonSerialized]
			public static Vector3 startPunkt = new Vector3(485.5F,13.0F,348.0F);
			public AudioClip animalSound;

			void Start ()
			{
			}

			void OnEnable ()
			{
						// The player is looked up by name on each enable. Each instance is
						// destroyed 180 seconds later, whatever it does.
						fpc = GameObject.Find ("First Person Controller").transform;
						Destroy (gameObject, 180);
			}	

			void Awake ()
			{
			}

			void FixedUpdate ()
			{
						float winkel;

						if (grounded == true) {
								zAxis = 1;
								speed = 12;
								toFpcDir = fpc .position - transform.position;
								// Angle between the player's facing and the direction from player
								// to this object; under 30 means the player looks roughly at it.
								winkel = Vector3.Angle (-(Vector3)toFpcDir, fpc.forward);
								distanz = Vector3.Distance (-(Vector3)toFpcDir, fpc.forward);
								// Convert.ToInt32 rounds to nearest, so the first branch below
								// needs distanz to round down: 12.3 gives 12 and passes, 12.7
								// gives 13 and fails.
								distanzVerringern = System.Convert.ToInt32 (distanz);
								if (toMe == true) {
										if (winkel < 30 && (float)distanz < 50 && (float)distanz < 20 && distanzVerringern < (float)distanz) {
												animation.Play ("gehen");	
												zAxis = -1;
										} else if (winkel < 30 && (float)distanz < 50) {
												animation.Play ("stehen");
												zAxis = 0;
										} else {
												animation.Play ("gehen");
												zAxis = 1;
										}
										transform.LookAt (fpc);
								} else
					
								transform.LookAt (startPunkt);
								// Runs whether or not toMe holds, since the bare else covers only
								// the LookAt toward startPunkt. zAxis 1, 0 or -1 becomes forward,
								// stop or backward in local space.
								moveDirection = new Vector3 (0, 0, zAxis);
								moveDirection = transform.TransformDirection (moveDirection);
								moveDirection *= speed;
								// Arrival test compares 10-unit grid cells of x and z, e.g.
								// startPunkt (485.5, 13, 348) falls in cell (48, 34).
								int zielX = ((int)(Mathf.Floor (startPunkt.x)/10));
								int zielZ = ((int)(Mathf.Floor (startPunkt.z)/10));
								int ownX = ((int)(Mathf.Floor (transform.position.x)/10));
								int ownZ = ((int)(Mathf.Floor (transform.position.z)/10));
								if (toMe == false && zielX == ownX && zielZ == ownZ) {
										zAxis = 0;
										Destroy (gameObject, 1);
								}
								if ((float)distanz < 7) {
										animation.Play ("galloppieren");
										if (initialCocosCount == false) {
												audio.PlayOneShot (animalSound);
												Store_src.cocosCount -= 4;
												initialCocosCount = true;
										}
										toMe = false;
								}
						}
						// Gravity accumulates over airborne steps and is cleared when a grounded
						// step rebuilds moveDirection with y 0.
						moveDirection.y -= gravity * Time.deltaTime;
				
						// Move the controller
						CharacterController controller = (CharacterController)GetComponent (typeof(CharacterController));
						CollisionFlags flags = controller.Move (moveDirection * Time.deltaTime);
						// Decides whether the next FixedUpdate steers at all.
						grounded = (flags & CollisionFlags.CollidedBelow) != 0;
			}

			void OnCollisionEnter (Collision theObject)
			{	
						if (theObject.gameObject.name == "coconut") {
								speed = 36;
								audio.PlayOneShot (animalSound);
								animation.Play ("galloppieren");
								toMe = false;
								Store_src.cocosCount++;
						}
						if (theObject.gameObject.name == "First Person Controller") {
								animation.Play ("galloppieren");
								if (initialCocosCount == false) {
										audio.PlayOneShot (animalSound);
										Store_src.cocosCount -= 4;
										initialCocosCount = true;
								}
								toMe = false;
						}
						// Any collision starts a hop, which the gravity in FixedUpdate then pulls
						// down.
						moveDirection.y = jumpSpeed;
			}
}
