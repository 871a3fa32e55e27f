/*
 * Immediate-mode GUI helpers. They draw a grid of coconut icons for Store_src.cocosCount, an
 * energy bar scaled to the maximum energy, and language buttons. Each language button offers
 * special characters, and clicking one appends it to Gameflow.enterTextfield. Start sets the
 * screen layout of the character row, which the static helpers read.
 */
using UnityEngine;

[System.Serializable]
public class GUIViz : MonoBehaviour
{
		 [System.NonSerialized]
			public static int SonderzeichenXStart;
			[System.NonSerialized]
			public static int SonderzeichenXDistanz;
			[System.NonSerialized]
			public static int SonderzeichenXSize;
		    [System.NonSerialized]
			public static UnityScript.Lang.Array zeichenSet = new UnityScript.Lang.Array();
			void Start ()
			{
						
						// Until Start runs these are 0, which puts the character buttons at the
						// left edge.
						SonderzeichenXStart = Screen.width / 2 - 203;
						SonderzeichenXDistanz = 25;
						SonderzeichenXSize = 24;
			}
		
	
			public static void GUIVizCoconuts (object kokosnussIcon, object kokosnussIconRed, object maxTestTr)
			{
						int xPosition = 340;
						//Zeilenzähler
						int yPosition = 20;
						//Wert Y
						int k = 1;
			
						GUI.Box (new Rect (Screen.width / 2 - 347, Screen.height - 68, 102, 63), string.Empty);
			
			
						// Draws up to 70 icons, 10 per row. Icon k appears once cocosCount reaches
						// k, and is red while k is below maxTestTr. Columns step 9 pixels right
						// and rows 8 pixels up, so k 12 sits at (width/2 - 331, height - 28).
						for (int Zeile = 1; Zeile <= 7; Zeile++) {						
				
								for (int Spalte = 1; Spalte <= 10; Spalte++) {
										if (Store_src.cocosCount >= k && k < System.Convert.ToDouble (maxTestTr)) {
												GUI.Label (new Rect (Screen.width / 2 - xPosition, Screen.height - yPosition, 100, 30), (Texture)kokosnussIconRed);	
										}
										if (Store_src.cocosCount >= k && k >= System.Convert.ToDouble (maxTestTr)) {
												GUI.Label (new Rect (Screen.width / 2 - xPosition, Screen.height - yPosition, 100, 30), (Texture)kokosnussIcon);	
										}
					
										xPosition -= 9;
										k = k + 1;
								}
								yPosition += 8;
								xPosition = 340;			
			
						}
			}
	
			public static void VizEnergiebalken ()
			{
						int Energyviz = Store_src.energyCount;
						if (Energyviz > Store_src.maxEnergyCount && Store_src.maxEnergyCount > 0) {
								Energyviz = Store_src.maxEnergyCount;
						}
						// Red marks an energy level below the maximum.
						if (Energyviz < Store_src.maxEnergyCount) {
								GUI.backgroundColor = Color.red;
						} else
								GUI.backgroundColor = Color.green;
					
						int left = Energyviz;
						// Keeps a visible stub of at least 2 units for zero or negative energy.
						if (left < 2 ) {
								left = 2;
						}
				
						int factor = 1;
						if (Store_src.maxEnergyCount > 0) {
								// Integer division already floors: a maximum of 10 gives factor
								// 10, so energy 7 draws 70 pixels and full energy 100. With no
								// maximum the bar is a fixed 105 pixels.
								factor = Mathf.FloorToInt (105 / Store_src.maxEnergyCount);
						} else
								left = 105;

						GUI.Button (new Rect (Screen.width / 2 - 347, Screen.height - 95, left * factor, 20), string.Empty);
						GUI.backgroundColor = Color.white;			
			}
	
			public static void vizSonderzeichen ()
			{
						if (GUI.Button (new Rect (Screen.width / 2 + 225, Screen.height - 65, 30, 25), "de")) {							
								// Each button replaces the shown set rather than adding to it.
								zeichenSet.Clear();	
								zeichenSet.Add ("Ä"
								,"ä"
								,"Ö"
								,"ö"
								,"Ü"
								,"ü"
								,"ß");														
						}	
						if (GUI.Button (new Rect (Screen.width / 2 + 260, Screen.height - 65, 30, 25), "fr")) {							
							zeichenSet.Clear();	
							zeichenSet.Add ("à"
							,"á"
							,"â"
							,"Ç"
							,"ç"
							,"è"
							,"é"
							,"ê"
							,"ë"
							,"î"
							,"ï"
							,"ô"
							,"œ"
							,"ù"
							,"û"
							,"ÿ");														
						}	
						if (GUI.Button (new Rect (Screen.width / 2 + 295, Screen.height - 65, 30, 25), "it")) {							
							zeichenSet.Clear();	
								zeichenSet.Add ("à"
								,"â"
								,"è"							
								,"é"
								,"ì"
								,"ò"
								,"ó"
								,"ù");														
						}	
						if (GUI.Button (new Rect (Screen.width / 2 + 295, Screen.height - 35, 30, 25), "…")) {							
								zeichenSet.Clear();	
								zeichenSet.Add ("$"
								,"£"
								,"€"
								,"¢"
								,"¥"
								,"º"
								,"ª"
								,"Ø"
								,"ø");														
						}	
						if (GUI.Button (new Rect (Screen.width / 2 + 225, Screen.height - 35, 30, 25), "es")) {							
							zeichenSet.Clear();	
								zeichenSet.Add ("Á"
								,"á"
								,"É"
								,"é"
								,"Í"
								,"í"
								,"Ó"
								,"ó"
								,"Ú"
								,"ú"
								,"Ñ"
								,"ñ"
								,"Ü"
								,"ü"
								,"¿"
								,"¡");														
						}	
						if (GUI.Button (new Rect (Screen.width / 2 + 260, Screen.height - 35, 30, 25), "po")) {							
							zeichenSet.Clear();	
							zeichenSet.Add ("à"
								,"á"
								,"â"
								,"Ã"
								,"ã"
								,"Ç"
								,"ç"
								,"é"
								,"ê"
								,"í"
								,"ó"
								,"ô"
								,"Õ"
								,"õ"
							,"ú"
							,"ü");						
						}	
						if (zeichenSet != null) {
								// Buttons sit 25 pixels apart from SonderzeichenXStart, in one row
								// near the bottom of the screen.
								for (int i = 0; i < zeichenSet.length; i++) {
										if (GUI.Button (new Rect (SonderzeichenXStart + SonderzeichenXDistanz * i, Screen.height - 30, SonderzeichenXSize, 20), (string)zeichenSet [i])) {
												Gameflow.enterTextfield = Gameflow.enterTextfield + zeichenSet [i];
										}
								}
						}
				
			}
}
