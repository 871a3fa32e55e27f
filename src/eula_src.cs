/*
 * Shows a license text in a scrolling box while showEula is set and lets the user quit or accept.
 * SearchEulaFile is a coroutine that downloads the text, normalizes its line endings and then
 * turns the display on. If the download fails, it shows an alert and keeps the built-in text.
 * Accepting stores Store_src.version under the "Version" preference, hides the box and sets
 * Organisation.eulaRead.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class eula_src : MonoBehaviour
{

	public bool showEula;
	/// <summary>
	/// Built-in text; SearchEulaFile replaces it only when the download succeeds.
	/// </summary>
	public string eulaContent = 
@"License

Example Learning Company (Example Learning) hereby gives you a non-exclusive license to use the software Vocworld.
For evaluation, the license is granted, and is feature-limited. 
For registered release you have to pay a license fee.
You use Vocworlds web database at your own risk.

You may: 
- use the Software on any single computer;  
- use the Software on a second computer so long as the primary user of each copy is the same person and more than one copy is not simultaneously; 
- copy the Software for archival purposes, provided any copy contains all of the original Software's proprietary notices.

You may not: 
- permit other individuals to use the Software except under the terms listed above; 
- modify, translate, reverse engineer, decompile, disassemble (except to the extent applicable laws specifically prohibit such restriction);
- create derivative works based on the Software; 
- copy the Software (except as specified above); 
- rent, lease, transfer or otherwise transfer rights to the Software; 
- remove any proprietary notices or labels on the Software;
- upload third-party copyrighted material to the web database.

TERMINATION. 
The license will terminate automatically if you fail to comply with the limitations described above. On termination, you must destroy all copies of the Software and Documentation.

 OF WARRANTY  
--------------------------------------------- 
The Software is provided on an AS IS basis, without warranty of any kind, including without limitation the warranties of merchantability, fitness for a particular purpose and non-infringement.  
The entire risk as to the quality and performance of the Software is borne by you.  
Should the Software prove defective, you and not Example Learning assume the entire cost of any service and repair.

EXAMPLE LEARNING IS NOT RESPONSIBLE FOR ANY INDIRECT, SPECIAL, INCIDENTAL, OR CONSEQUENTIAL DAMAGES OF ANY CHARACTER INCLUDING, WITHOUT LIMITATION, DAMAGES FOR LOSS OF GOODWILL, WORK STOPPAGE, COMPUTER FAILURE OR MALFUNCTION, OR ANY AND ALL OTHER COMMERCIAL DAMAGES OR LOSSES.  EXAMPLE LEARNING DOES NOT WARRANT THAT THE SOFTWARE WILL FUNCTION WITHOUT INTERRUPTION OR BE ERROR FREE OR THAT THE SOFTWARE WILL MEET YOUR SPECIFIC REQUIREMENTS.

Title, ownership rights and intellectual property rights in and to the Software shall remain in Example Learning.";

	/// <summary>
	/// BeginScrollView returns the new offset each frame, so the field must be assigned back or
	/// scrolling would not move.
	/// </summary>
	public Vector2 scrollViewVectorEula = Vector2.zero;

	public GUISkin metalSkin;
	

	// Use this for initialization
	public void Start ()
	{

	}
	
	
	// Update is called once per frame
	public void Update ()
	{
		
	}
	
	public void OnGUI ()
	{
		
		if (showEula) {
			
			GUI.skin = metalSkin;	
			// A 700-wide view centered on screen, from y 75 to 125 above the bottom edge; on a
			// 1280x720 screen it starts at x 290 and is 520 tall. The content area has a fixed
			// height of 1200, so longer text is cut off.
			scrollViewVectorEula = GUI.BeginScrollView (new Rect (Screen.width/2-350, 75, 700, Screen.height-200), scrollViewVectorEula, new Rect (0, 0, 680, 1200), false, false);
				
			// The edited string that TextArea returns is discarded, so typing never changes
			// eulaContent.
			GUI.TextArea (new Rect (0, 0, 680, 1200), (string)"" + eulaContent);
			GUI.EndScrollView ();
			
			if (GUI.Button (new Rect (Screen.width/2, Screen.height-100, 120, 30), lang_src.buChancel)) {
				Application.Quit ();	
			}
				
			if (GUI.Button (new Rect (Screen.width/2+150, Screen.height-100, 170, 30), lang_src.buaccept)) {
				
				PlayerPrefs.SetFloat("Version",(float)Store_src.version);

				showEula=false;
				Organisation.eulaRead = true;
				
			}
		
		}
		
	}
	

	
	// search eula nutzungsbedigungen online
	public IEnumerator  SearchEulaFile ()
	{	
		
		string url = "http://www.vocab-app.example/eula/EN.txt";
		// A second address is used only when the system language is German.
		if (Application.systemLanguage.ToString () == "German") {
			url = "http://www.vocab-app.example/eula/DE.txt";	
		}
	

		WWW www = new WWW (url);
		yield return www;
		
		// Set on both success and error, so a failed download still shows the built-in text.
		showEula = true;
		
		if (www.error != null) {
			Alert.alert ("Sending: Connection failed.\nPlease check your internet connection.");
		} else {
			
			eulaContent = www.text.ToString ();
			// "\r\n" must go first: on "a\r\nb" a lone-"\r" pass first would give "a\n\nb" instead
			// of "a\nb".
			eulaContent = eulaContent.Replace ("\r\n", "\n");
			eulaContent = eulaContent.Replace ("\n\r", "\n");
			eulaContent = eulaContent.Replace ("\r", "\n");
			
		}
	}
}
