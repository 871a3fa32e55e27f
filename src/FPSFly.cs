/*
 * While FPSwithGlider is set, takes control away from the player's CharacterMotor. Each physics
 * step it pushes the player forward by 0.5 and vertically by thermik, rising inside a fixed box
 * and sinking elsewhere. Once ground contact is seen after the counter passes 100, the next step
 * hands control back, detaches the glider and clears the glider flags.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class FPSFly : MonoBehaviour
{
			[System.NonSerialized]
			public static bool FPSwithGlider = false;
			public GameObject FPCObj;
			public int countSinceStart = 10;
			private Vector3 moveDirection = Vector3.zero;
			[System.NonSerialized]
			public static bool grounded = false;
			[System.NonSerialized]
			public static float jumpSpeed = 8.0f;
			[System.NonSerialized]
			public static float gravity = 0.1f;
			[System.NonSerialized]
			public static float thermik = -0.05f;

			void FixedUpdate ()
			{
						if (FPSwithGlider) {

								FPCObj = GameObject.Find ("First Person Controller");
								FPCObj.GetComponent<CharacterMotor> ().canControl = false;
								
								// Translate works in the player's local space, so the 0.5 follows
								// its facing.
								FPCObj.transform.Translate (0, thermik, 0.5f);
								moveDirection.y -= gravity * Time.deltaTime;

								// Lift of 0.3 per step applies only inside this box of
								// Store_src.wo; elsewhere the player sinks 0.05 per step.
								if (760 < Store_src.wo.x && Store_src.wo.x < 920 && 970 < Store_src.wo.z && Store_src.wo.z < 1360 && 20 < Store_src.wo.y && Store_src.wo.y < 450) 
										thermik = 0.3f;
								else
										thermik = -0.05f;	
										// Move the controller
								CharacterController controller = (CharacterController)GetComponent (typeof(CharacterController));
								CollisionFlags flags = controller.Move (moveDirection * Time.deltaTime);
								// Landing is only recorded further down, so release happens on the
								// step after ground contact. countSinceStart starts at 10, which
								// delays both checks by 91 steps.
								if (grounded == true && countSinceStart > 100) {
										grounded = (flags & CollisionFlags.CollidedBelow) != 0;
										FPCObj.GetComponent<CharacterMotor> ().canControl = true;
										var gliderObject = GameObject.Find ("Glider");
										gliderObject.transform.parent = null;
										srcGlider.jump = true;
										srcGlider.withGlider = false;
										Gameflow.setInfofield(lang_src.einfuehrungEnde);
								}

								if (controller.isGrounded && countSinceStart > 100) {
										grounded = true;
								}
		
								if (Input.GetButton ("Jump")) {
										moveDirection.y = jumpSpeed;
								}
								countSinceStart += 1;
						}
					
			}	
}
