/*
 * Plays a hit sound on an object's early collisions and destroys it 50 seconds after Start.
 */
using UnityEngine;

[System.Serializable]
public class CoconutTidy : MonoBehaviour
{
			public int hitCount;
			public AudioClip hitSound;
			public float timer = 0;
			public bool firstHit;
	
			void Start ()
			{
						Destroy (gameObject, 50);
						firstHit = true;
			}				

			void OnCollisionEnter (Collision theObject)
			{
						// Allows at most four sounds, and only in about the first second, because
						// timer counts up from Start and is never reset.
						if (hitCount <=3 && timer <1) {					
									audio.PlayOneShot (hitSound);
									hitCount += 1;
						}	
						// These named objects add a sound on every hit, regardless of the limit
						// above.
						if (theObject.gameObject.name == "Bande links" || theObject.gameObject.name == "Bande links unten" || theObject.gameObject.name == "Bande oben" || theObject.gameObject.name == "Bande rechts" || theObject.gameObject.name == "Bande rechts unten" || theObject.gameObject.name == "Pfosten links" || theObject.gameObject.name == "Pfosten rechts")
								audio.PlayOneShot (hitSound);
			}
			
			void Update ()
			{

						if (firstHit)
								timer += Time.deltaTime;
						
				
			}
}
