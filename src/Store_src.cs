/*
 * Keeps shared game state in static fields that the other classes read and write. For example,
 * loadPrefs fills wo and openDoors for setLernwelt, and a coconut hit sets cocosHit. Awake applies
 * DontDestroyOnLoad so the owning object survives scene loads. Main derives saveToFileDataPath
 * from fileDataPath using the platform's separator.
 */
using System;
using UnityEngine;

[Serializable]
public class Store_src : MonoBehaviour {
	
	[NonSerialized] public static double version = 1.3001F;
	[NonSerialized] public static bool folderPathIsSet;

    [NonSerialized] public static String titelDerUebung;
    [NonSerialized] public static String prefName;
    [NonSerialized] public static String userChar = String.Empty;
	
	[NonSerialized] public static int charakterGravity = 20;
	[NonSerialized] public static bool explanationsOn = true;
	[NonSerialized] public static Boolean registeredOK;
    [NonSerialized] public static Boolean registeredAppStore;

	[NonSerialized] public static int actArea;
	[NonSerialized] public static int openDoors;
	[NonSerialized] public static int endOfVocables = 49;
    [NonSerialized] public static Vector3 wo;
    [NonSerialized] public static int cocosCount = 4;
    [NonSerialized] public static int energyCount = 2;
    [NonSerialized] public static int timeCount;
	[NonSerialized] public static int cocosThrowCount;
    [NonSerialized] public static int finishedGames;
	[NonSerialized] public static Boolean cocosThrown = false;
	[NonSerialized] public static Boolean cocosHit = false;
	
	[NonSerialized] public static String actVoc;
	[NonSerialized] public static int actVocInt;
	[NonSerialized] public static Boolean racoonActiv = false;
	[NonSerialized] public static int maxTestTries = 21;
	[NonSerialized] public static int maxEnergyCount = 21;
	
	[NonSerialized] public static GameObject flipper1;
	[NonSerialized] public static GameObject flipper2;
	[NonSerialized] public static GameObject flipper3;
    /// <summary>
    /// setLernwelt reads editA entries 0 to 6 as label texts.
    /// </summary>
    [NonSerialized] public static UnityScript.Lang.Array editA = new UnityScript.Lang.Array();
    [NonSerialized] public static UnityScript.Lang.Array editB = new UnityScript.Lang.Array();
    [NonSerialized] public static UnityScript.Lang.Array editC = new UnityScript.Lang.Array();

    [NonSerialized] public static String fileDataPath;
    [NonSerialized] public static String saveToFileDataPath;
    [NonSerialized] public static UnityScript.Lang.Array filesList;
    [NonSerialized] public static UnityScript.Lang.Array exerciseDeleteList;
    [NonSerialized] public static String dirAudio;
	[NonSerialized] public static Boolean audioActiv;
    [NonSerialized] public static Boolean playingGame;
	/// <summary>
	/// Concatenated into file paths by loadPrefs, so it must be set before that call; a null value
	/// adds nothing to the path.
	/// </summary>
	[NonSerialized] public static object pathChar;

	public void Awake() {
		
    DontDestroyOnLoad(this);
		
	}

	public void Update () {
	
	}
	
	/// <summary>
	/// On Windows, forward slashes become backslashes before the trailing separator is added, e.g.
	/// "C:/Data" gives "C:\Data\"; elsewhere "/" is appended. fileDataPath must be set first, since
	/// on Windows a null value throws in Replace.
	/// </summary>
	public void Main (){
		
      if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor) {
		  fileDataPath = fileDataPath.Replace("/", "\\");
		  saveToFileDataPath = fileDataPath + "\\";
	  }
      else saveToFileDataPath = fileDataPath + "/";
		
	}
}


[Serializable]
public class TextManipulation : MonoBehaviour {

	// Breaks an entry into lines for the 3D word labels: a space becomes "\n" where the line would
	// pass 15 characters; a single longer word stays whole. Only spaces change.
	public static String formatText (String text) {
		if (text == null) return text;
		char[] chars = text.ToCharArray();
		int lineStart = 0;
		int lastSpace = -1;
		for (int i = 0; i < chars.Length; i++) {
			if (chars[i] == ' ') lastSpace = i;
			// Breaks only once i is at least 15 past lineStart and the current line contains a
			// space; a space recorded at i can break at once. Example: "the quick brown fox jumps"
			// breaks at index 15, giving "the quick brown\nfox jumps".
			if (i - lineStart >= 15 && lastSpace >= lineStart) {
				chars[lastSpace] = '\n';
				// The next line starts right after the replaced space, so a later break can only
				// use a space beyond it.
				lineStart = lastSpace + 1;
			}
		}
		return new String(chars);
	}
}
