/*
 * Restores scene state from Store_src. loadPrefs reads a saved preferences file, named by
 * Store_src.titelDerUebung, into Store_src fields. setLernwelt then places the player at
 * Store_src.wo, fills the word labels from editA, clears the info stones and plays the door
 * animations unlocked so far. Scene objects are looked up by name with GameObject.Find, so a
 * missing or renamed object leads to a NullReferenceException.
 */
using System;
using UnityEngine;
using System.IO;
using System.Text;

[Serializable]
public class SetLernwelt : MonoBehaviour {

	public static void setLernwelt () {
		
		GameObject.Find("First Person Controller").transform.position = Store_src.wo;
		
// Textfeld0 to Textfeld6 take editA entries 0 to 6, wrapped by formatText; editA must hold at
// least seven entries that are strings or null.
for (int count = 0; count <= 6; count++) { ((TextMesh)(GameObject.Find("Textfeld"+count).GetComponent(typeof(TextMesh)))).text = TextManipulation.formatText((String)Store_src.editA[count]); }

// The remaining labels, Textfeld7 to Textfeld49, are cleared.
for (int count = 7; count <= 49; count++) { ((TextMesh)(GameObject.Find("Textfeld"+count).GetComponent(typeof(TextMesh)))).text = String.Empty; }
		
		emptyInfostone();
		moveGull();
		
		// Thresholds are cumulative: openDoors = 3 plays Stamm01, Stamm02, Doorleft and Doorright,
		// and reaching 6 also starts the looping ghosts.
		if (Store_src.openDoors >= 1) {
			GameObject gameObj1 = GameObject.Find("Stamm01");
			gameObj1.animation.Play();
		}
		
        if (Store_src.openDoors >= 2) {
		GameObject gameObj2 = GameObject.Find("Stamm02");
		gameObj2.animation.Play();
		}

        if (Store_src.openDoors >= 3) {
		GameObject gameObj3 = GameObject.Find("Doorleft");
		gameObj3.animation.Play();
		GameObject gameObj4 = GameObject.Find("Doorright");
		gameObj4.animation.Play();
		}

        if (Store_src.openDoors >= 4) {
		GameObject gameObj5 = GameObject.Find("wall_1_Portal04_Door");
		gameObj5.animation.Play();
		}

        if (Store_src.openDoors >= 5) {
		GameObject gameObj6 = GameObject.Find("Stamm05");
		gameObj6.animation.Play();
		}

        if (Store_src.openDoors >= 6) {
		GameObject gameObj7 = GameObject.Find("wall_Portal06_Door");
		gameObj7.animation.Play();
		moveGhosts();
		}
	
        if (Store_src.openDoors >= 7) {
		GameObject gameObj8 = GameObject.Find("Door07R");
		gameObj8.animation.Play();
		GameObject gameObj9 = GameObject.Find("Door07L");
		gameObj9.animation.Play();
		}
	}	

	/// <summary>
	/// Builds the path as My Documents, then the Documents, VocworldData and Prefs folders joined
	/// with Store_src.pathChar, then titelDerUebung. A missing file throws from the StreamReader
	/// constructor. The method always returns false.
	/// </summary>
	public static Boolean loadPrefs () {
		
		String file = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
		+Store_src.pathChar+"Documents"+Store_src.pathChar+"VocworldData"+Store_src.pathChar+"Prefs"+Store_src.pathChar
		+Store_src.titelDerUebung;
	
        StreamReader sr = new StreamReader(file, Encoding.UTF8);
        String text = sr.ReadToEnd();
        sr.Close();

        // Splits on '\r' alone; with "\r\n" endings, later entries start with '\n', which the
        // number parsers accept as leading whitespace. Order: endOfVocables, wo.x, wo.y, wo.z,
        // cocosCount, energyCount, timeCount, actArea, openDoors.
        String[] splittedString = text.Split('\r');

        Store_src.endOfVocables = Convert.ToInt32(splittedString[0]);
        // float.Parse uses the current culture's decimal separator.
        Store_src.wo.x = float.Parse(splittedString[1]);
        Store_src.wo.y = float.Parse(splittedString[2]);
        Store_src.wo.z = float.Parse(splittedString[3]);
        Store_src.cocosCount = Convert.ToInt32(splittedString[4]);
        Store_src.energyCount = Convert.ToInt32(splittedString[5]);
        Store_src.timeCount = Convert.ToInt32(splittedString[6]);
        Store_src.actArea = Convert.ToInt32(splittedString[7]);
        Store_src.openDoors = Convert.ToInt32(splittedString[8]);
	
	// A tenth entry is optional: nine-entry files still load and keep the previous finishedGames,
	// while fewer than nine entries throw IndexOutOfRangeException.
	if (splittedString.Length > 9) Store_src.finishedGames = Convert.ToInt32(splittedString[9]);
	
	return false;
	}
	
	public static void emptyInfostone() {
		
		for (int count = 1; count <= 7; count++) { ((TextMesh)(GameObject.Find("InfostoneText0"+count).GetComponent(typeof(TextMesh)))).text = String.Empty; }
		
	}

	public static void moveGull() {
		
		GameObject.Find("GULL").animation.wrapMode = WrapMode.Loop;
		GameObject.Find("GULL").animation.Play();
		
	}
	
	public static void moveGhosts() {
		
		for (int count = 1; count <= 8; count++) {
			GameObject.Find("Ghost0"+count).animation.wrapMode = WrapMode.Loop;
			GameObject.Find("Ghost0"+count).animation.Play();
		}
	}
}
