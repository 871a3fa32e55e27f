/*
 * Any code can call alert with a message. This component, kept across scene loads, then draws a
 * centred 520 by 160 window until OK clears the text and the flag.
 */
using UnityEngine;

[System.Serializable]
public class Alert : MonoBehaviour
{
			[System.NonSerialized]
			public static bool alertActivation;
			[System.NonSerialized]
			public static string alertTextfield = string.Empty;
			public GUISkin metalSkin;

			public void Awake ()
			{
						DontDestroyOnLoad (this);
			}
	
			public static bool alert (string str)
			{
						alertTextfield = str;
						alertActivation = true;
						// Returns false for every message.
						return false;
			}
	
			public static void DoMyWindow ()
			{
						GUI.Label (new Rect (20, 25, 500, 150), string.Empty + alertTextfield);
			
						if (GUI.Button (new Rect (200, 110, 100, 30), "OK")) {
								alertTextfield = string.Empty;
								alertActivation = false;
						}
			}

			void OnGUI ()
			{
						GUI.skin = metalSkin;
						if (alertActivation) {
								Rect windowRect1 = GUI.Window (0, new Rect (Screen.width / 2 - 260, Screen.height / 2 - 50, 520, 160), id => DoMyWindow (), "!");
						}
			}	
}
