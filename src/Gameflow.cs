/*
 * Runs the in-level vocabulary game. Each OnGUI pass draws the HUD, turns the player position in
 * Store_src.wo into an area code and fills practice prompts or infostone texts; it also spawns
 * racoons and handles the save buttons. Update reacts to Return by checking the typed text against
 * Store_src.actVoc and adjusting energy, coconuts and the per-word error counts in
 * Store_src.editC. Area codes carry the level in the tens digit and 1 for a practice zone or 2 for
 * an infostone zone. checkTestAndOpenDoor opens a level's door once enough infostone questions
 * were shown and energy suffices.
 */
using UnityEngine;
using System.Collections;
using System;

using System.Reflection;

/// <summary>
/// The AudioSource is what the audio.PlayOneShot calls below play through, so Unity adds one when
/// this script is attached.
/// </summary>
[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(GUITexture))]


public class Gameflow : MonoBehaviour {
	
	public GUIStyle myLernweltGUI;
	public GUISkin metalSkin;
	/// <summary>
	/// Number of coconut icons handed to GUIViz.GUIVizCoconuts; it is taken from
	/// Store_src.maxTestTries at Start and again whenever area 21 is active.
	/// </summary>
	private int vizCocos;
	
	/// <summary>
	/// Prompt of the current practice word (a row of Store_src.editB); it is shown in the HUD and,
	/// when bigView is on, in large text, and stays empty inside infostone zones.
	/// </summary>
	private string ausgabeTextfield = String.Empty;
	/// <summary>
	/// Static so other scripts can read or clear what the player typed; Update compares it against
	/// Store_src.actVoc when Return is released.
	/// </summary>
	public static string enterTextfield = String.Empty;
	/// <summary>
	/// Help text shown at the top when explanations are on; area branches in OnGUI overwrite it
	/// every pass, and setInfofield can set it from outside.
	/// </summary>
	public static string debuginfo = String.Empty;
	/// <summary>
	/// Last index returned by randomInt, used so two consecutive draws never repeat.
	/// </summary>
	private int lastRandomInt;
	/// <summary>
	/// Wrong answers on the current infostone word; after the third one the word is skipped.
	/// </summary>
	private int countTestTry = 0;
	/// <summary>
	/// True while debuginfo was set through setInfofield with non-empty text, which keeps the
	/// leave-area branch of OnGUI from erasing it.
	/// </summary>
	public static bool debugInfoOutside = false;
	/// <summary>
	/// Infostone questions shown during the current visit to an infostone zone; setInfoStone
	/// increments it, door opening and leaving all zones reset it to 0.
	/// </summary>
	private int countTest = 0;
	/// <summary>
	/// Whole minutes of play time shown in the HUD.
	/// </summary>
	public int timeGUI = 0;
	/// <summary>
	/// Reused by randomTest to collect the indices of vocabulary rows whose error count is above
	/// zero.
	/// </summary>
	public UnityScript.Lang.Array testArray = new UnityScript.Lang.Array();
	
	/// <summary>
	/// Toggled by the enlarge button; when true the practice prompt is drawn again in the screen
	/// centre at half alpha.
	/// </summary>
	private bool bigView = false;
	
	public AudioClip owSound;
	public AudioClip wowSound;
	public AudioClip huhSound;
	public AudioClip stammMoveSound;
	public AudioClip door3Sound;
	
	public Texture2D fadenKreuzIcon;
	public Texture2D kokosnussIcon;
	public Texture2D kokosnussIconRed;
	public Texture2D energieBalken;
	
	public GameObject racoonObject;
	

	/// <summary>
	/// SetLernwelt.setLernwelt runs before anything else reads Store_src; vizCocos starts at the
	/// number of allowed test tries.
	/// </summary>
	void Start () {
		
		SetLernwelt.setLernwelt();
		ausgabeTextfield = String.Empty;
		vizCocos = Store_src.maxTestTries;
	}
	
	/// <summary>
	/// Called several times per frame by Unity, so every step that assigns a word is guarded by an
	/// empty-text check; otherwise a new word would be drawn on every pass.
	/// </summary>
	void OnGUI () {
		
		GUI.skin = metalSkin;	
		
		
		GUI.Box (new Rect (Screen.width/2 - 500,Screen.height - 100,1000,100),String.Empty); // area
		
		// Both conditions must hold: there must be help text, and explanations must be switched on
		// in Store_src.
		if (debuginfo != String.Empty) if (Store_src.explanationsOn) {
			GUI.Box (new Rect (Screen.width/2 - 354,50,700,75),String.Empty);  // help
			GUI.Label (new Rect (Screen.width/2 - 350,50,700,300),debuginfo);  // einfuehrungstxt ueber texteingabe
		}
		
		GUI.Label (new Rect (Screen.width/2 - 480,Screen.height - 70,120,30),lang_src.kokosnuesse + " " + Store_src.cocosCount);
		
		GUI.Label (new Rect (Screen.width/2 - 480,Screen.height - 95,100,30),lang_src.energie + " " + Store_src.energyCount);		
		
		GUIViz.VizEnergiebalken();
		
		GUI.Label (new Rect (Screen.width/2 + 225,Screen.height - 30,150,30),lang_src.timeCountText);
		// Stored time plus seconds since this level loaded, divided by 60 and truncated; for
		// example 90 stored seconds and 75 seconds of play give 165 / 60 = 2 minutes.
		timeGUI = (int) ((Store_src.timeCount + Time.timeSinceLevelLoad) / 60);
		GUI.Label (new Rect (Screen.width/2 - 480,Screen.height - 30,120,30),String.Empty + lang_src.timeCountText + " " + timeGUI);
				
		GUI.Label (new Rect (Screen.width/2 - 200,Screen.height - 95,400,35),String.Empty + ausgabeTextfield);
		
		// Names the text field "enterText" so GUI.FocusControl at the end of OnGUI can give it
		// keyboard focus.
		GUI.SetNextControlName ("enterText");
		enterTextfield = GUI.TextField(new Rect (Screen.width/2 - 200,Screen.height - 65,400,35), enterTextfield);   // textfield
		
		if (GUI.Button (new Rect (Screen.width/2 + 140,Screen.height - 95,60,30),lang_src.buBig)) if (bigView==false) bigView = true; else bigView = false;
		
		if (bigView == true) {
			
			// GUI.color is global for all later GUI calls, so alpha is lowered for the large
			// prompt only and set back to 1 right after.
			Color colorWGrey = GUI.color;
			colorWGrey.a = 0.5f;
			GUI.color = colorWGrey;

			myLernweltGUI.fontSize = 60;  // does not change for labels
			myLernweltGUI.alignment = TextAnchor.MiddleCenter;
			GUI.Label (new Rect (Screen.width/2 - 420,Screen.height/2,800,180),String.Empty + ausgabeTextfield,myLernweltGUI);
			
			Color colorWOpaque = GUI.color;
			colorWOpaque.a = 1.00f;
			GUI.color = colorWOpaque;

		}
		
		if (countTest > 0) {
			if (Store_src.actArea == 12) GUI.Label(new Rect(Screen.width/2 - 200,Screen.height-90,150,30),String.Empty + countTest + lang_src.tivon + Store_src.maxTestTries + lang_src.tiAbfragen); // ist das 1. uebungsgebiet ,bei den anderen ist maxTest PlayerPref gesetzt
			else GUI.Label(new Rect(Screen.width/2 - 200,Screen.height-90,150,30), String.Empty + countTest + lang_src.tivon + Store_src.maxTestTries + lang_src.tiAbfragen);
		}
		
		// vizCocos limits the icons to the coconuts obtainable in the current area.
		GUIViz.GUIVizCoconuts(kokosnussIcon, kokosnussIconRed, vizCocos);  // vizualisiert verfuegbare verteilbare kokosnuesse aber nur max die man im jeweiligen bereich bekommen kann

		// Input.mousePosition counts y from the bottom of the screen, so this fires when the
		// pointer is over the bottom 100-pixel HUD strip and shows a hint just above it.
		if (Input.mousePosition.y < 100) GUI.Box (new Rect (Screen.width/2 - 350,Screen.height - 135,700,30),String.Empty + lang_src.mouseInGui);
		

		
		
		// aktiviere uebungsgebiet auf ebene 1 ********************************************************************************************************************
		
		
		if (Store_src.wo.x > 300 && Store_src.wo.x < 349 && Store_src.wo.z > 340 && Store_src.wo.z < 414) { // uebungsbereich aktiviert .. erkennung raster funktioniert andersrom rechnet wie mein A3 umgekehrt von korrekter a4 ausgabe ...
			// The else-if chain tests axis-aligned rectangles on x and z with strict bounds, and
			// the first match wins; a position exactly on a bound falls through to the leave-area
			// branch.
			GUI.DrawTexture(new Rect(Screen.width/2 - 30, Screen.height/2 - 50,29,29), fadenKreuzIcon);
			
			// Practice zone of level 1: the code is set before setAusgabe, which picks its
			// vocabulary slice (rows 0 to 6) from Store_src.actArea.
			Store_src.actArea = 11;
			Vocabulary.setTextmeshArea(11);
			// A prompt is drawn only when none is showing, so it stays fixed while the player
			// remains in the zone until a correct answer or a coconut hit replaces it.
			if (ausgabeTextfield == String.Empty) setAusgabe();
			debuginfo = lang_src.einfuehrung01a +  Store_src.maxTestTries + lang_src.einfuehrung01b + Store_src.maxEnergyCount + lang_src.einfuehrung01c;
		} else if (Store_src.wo.x > 350 && Store_src.wo.x < 380 && Store_src.wo.z > 415 && Store_src.wo.z < 445) { // uebungsbereich aktiviert auf ebene 11 infostone function 
			// Infostone zone of level 1: a new word is put on the stone only while its TextMesh is
			// empty, which happens on the first pass after entering because the leave branch
			// clears all stones.
			Store_src.actArea = 12;  
			Vocabulary.setTextmeshArea(12);
			GameObject inText = GameObject.Find("InfostoneText01");
			if (((TextMesh) inText.GetComponent(typeof(TextMesh))).text == String.Empty) {
				// setInfoStone also counts this as one question in countTest; the practice prompt
				// is then cleared so only the stone word is visible.
				setInfoStone();	
				ausgabeTextfield = String.Empty;
			}
			debuginfo = lang_src.einfuehrung02;
		} 
		
		// aktiviere uebungsgebiet auf ebene 2 ************************************************************************************************************************
		
		else if (Store_src.wo.x > 734 && Store_src.wo.x < 840 && Store_src.wo.z > 630 && Store_src.wo.z < 730) { // uebungsbereich aktiviert 
			GUI.DrawTexture(new Rect(Screen.width/2 - 30, Screen.height/2 - 50,29,29), fadenKreuzIcon);
			Store_src.actArea = 21;
			// Only this practice zone refreshes vizCocos on entry; the other levels keep the last
			// value.
			vizCocos = Store_src.maxTestTries;
			Vocabulary.setTextmeshArea(21);
			if (ausgabeTextfield == String.Empty) setAusgabe();
		} else if (Store_src.wo.x > 740 && Store_src.wo.x < 805 && Store_src.wo.z > 900 && Store_src.wo.z < 945) { // uebungsbereich aktiviert auf ebene 21 infostone function 
			Store_src.actArea = 22;
			Vocabulary.setTextmeshArea(22);
			GameObject inText = GameObject.Find("InfostoneText02");
			if (((TextMesh) inText.GetComponent(typeof(TextMesh))).text == String.Empty) {
				setInfoStone();	
				ausgabeTextfield = String.Empty;
			}
		} 
		
		// aktiviere uebungsgebiet auf ebene 3 ************************************************************************************************************************
		
		else if (Store_src.wo.x > 733 && Store_src.wo.x < 793 && Store_src.wo.z > 1642 && Store_src.wo.z < 1710) { // uebungsbereich aktiviert 
			GUI.DrawTexture(new Rect(Screen.width/2 - 30, Screen.height/2 - 50,29,29), fadenKreuzIcon);
			Store_src.actArea = 31;
			Vocabulary.setTextmeshArea(31);
			if (ausgabeTextfield == String.Empty) setAusgabe();
		} else if (Store_src.wo.x > 915 && Store_src.wo.x < 947 && Store_src.wo.z > 1448 && Store_src.wo.z < 1481) { // uebungsbereich aktiviert auf ebene 31 infostone function 
			Store_src.actArea = 32;
			Vocabulary.setTextmeshArea(32);
			GameObject inText = GameObject.Find("InfostoneText03");
			if (((TextMesh) inText.GetComponent(typeof(TextMesh))).text == String.Empty) {
				setInfoStone();	
				ausgabeTextfield = String.Empty;
			}
		} 
		
		// aktiviere uebungsgebiet auf ebene 4 ************************************************************************************************************************
		
		else if (Store_src.wo.x > 1138 && Store_src.wo.x < 1168 && Store_src.wo.z > 1044 && Store_src.wo.z < 1095) { // uebungsbereich aktiviert 
			GUI.DrawTexture(new Rect(Screen.width/2 - 30, Screen.height/2 - 50,29,29), fadenKreuzIcon);
			Store_src.actArea = 41;
			Vocabulary.setTextmeshArea(41);
			if (ausgabeTextfield == String.Empty) setAusgabe();
		} else if (Store_src.wo.x > 1139 && Store_src.wo.x < 1162 && Store_src.wo.z > 1019 && Store_src.wo.z < 1037) { // uebungsbereich aktiviert auf ebene 41 infostone function 
			Store_src.actArea = 42;
			Vocabulary.setTextmeshArea(42);
			GameObject inText = GameObject.Find("InfostoneText04");
			if (((TextMesh) inText.GetComponent(typeof(TextMesh))).text == String.Empty) {
				setInfoStone();	
				ausgabeTextfield = String.Empty;
			}
		} 
		
		// aktiviere uebungsgebiet auf ebene 5 ************************************************************************************************************************
		
		else if (Store_src.wo.x > 1476 && Store_src.wo.x < 1561 && Store_src.wo.z > 375 && Store_src.wo.z < 462) { // uebungsbereich aktiviert 
			GUI.DrawTexture(new Rect(Screen.width/2 - 30, Screen.height/2 - 50,29,29), fadenKreuzIcon);
			Store_src.actArea = 51;
			Vocabulary.setTextmeshArea(51);
			if (ausgabeTextfield == String.Empty) setAusgabe();
		} else if (Store_src.wo.x > 1520 && Store_src.wo.x < 1542 && Store_src.wo.z > 736 && Store_src.wo.z < 764) { // uebungsbereich aktiviert auf ebene 51 infostone function 
			Store_src.actArea = 52;
			Vocabulary.setTextmeshArea(52);
			GameObject inText = GameObject.Find("InfostoneText05");
			if (((TextMesh) inText.GetComponent(typeof(TextMesh))).text == String.Empty) {
				setInfoStone();	
				ausgabeTextfield = String.Empty;
			}
		} 
		
		// aktiviere uebungsgebiet auf ebene 6 ************************************************************************************************************************
		
		else if (Store_src.wo.x > 1347 && Store_src.wo.x < 1498 && Store_src.wo.z > 956 && Store_src.wo.z < 1055) { // uebungsbereich aktiviert 
			GUI.DrawTexture(new Rect(Screen.width/2 - 30, Screen.height/2 - 50,29,29), fadenKreuzIcon);
			Store_src.actArea = 61;
			Vocabulary.setTextmeshArea(61);
			if (ausgabeTextfield == String.Empty) setAusgabe();
		} else if (Store_src.wo.x > 1587 && Store_src.wo.x < 1653 && Store_src.wo.z > 1146 && Store_src.wo.z < 1190) { // uebungsbereich aktiviert auf ebene 61 infostone function 
			Store_src.actArea = 62;
			Vocabulary.setTextmeshArea(62);
			GameObject inText = GameObject.Find("InfostoneText06");
			if (((TextMesh) inText.GetComponent(typeof(TextMesh))).text == String.Empty) {
				setInfoStone();	
				ausgabeTextfield = String.Empty;
			}
		} 
		
		// aktiviere uebungsgebiet auf ebene 7 ************************************************************************************************************************
		
		else if (Store_src.wo.x > 1246 && Store_src.wo.x < 1314 && Store_src.wo.z > 1369 && Store_src.wo.z < 1427) { // uebungsbereich aktiviert 
			GUI.DrawTexture(new Rect(Screen.width/2 - 30, Screen.height/2 - 50,29,29), fadenKreuzIcon);
			Store_src.actArea = 71;
			Vocabulary.setTextmeshArea(71);
			if (ausgabeTextfield == String.Empty) setAusgabe();
		} else if (Store_src.wo.x > 1226 && Store_src.wo.x < 1266 && Store_src.wo.z > 1305 && Store_src.wo.z < 1365) { // uebungsbereich aktiviert auf ebene 71 infostone function 
			Store_src.actArea = 72;
			Vocabulary.setTextmeshArea(72);
			GameObject inText = GameObject.Find("InfostoneText07");
			if (((TextMesh) inText.GetComponent(typeof(TextMesh))).text == String.Empty) {
				setInfoStone();	
				ausgabeTextfield = String.Empty;
			}
			debuginfo = lang_src.einfuehrung07;
		} 
		
		// bereich verlassen ................................................................................................................
		
		else {
			// Outside every zone the area code is 0, so Update ignores Return, and the question
			// count, prompt and all seven stone texts are reset for the next visit.
			Store_src.actArea = 0;
			countTest = 0;
			ausgabeTextfield = String.Empty;
			((TextMesh) GameObject.Find("InfostoneText01").GetComponent(typeof(TextMesh))).text = String.Empty;
			((TextMesh) GameObject.Find("InfostoneText02").GetComponent(typeof(TextMesh))).text = String.Empty;
			((TextMesh) GameObject.Find("InfostoneText03").GetComponent(typeof(TextMesh))).text = String.Empty;
			((TextMesh) GameObject.Find("InfostoneText04").GetComponent(typeof(TextMesh))).text = String.Empty;
			((TextMesh) GameObject.Find("InfostoneText05").GetComponent(typeof(TextMesh))).text = String.Empty;
			((TextMesh) GameObject.Find("InfostoneText06").GetComponent(typeof(TextMesh))).text = String.Empty;
			((TextMesh) GameObject.Find("InfostoneText07").GetComponent(typeof(TextMesh))).text = String.Empty;
			// Help set by setInfofield survives leaving a zone; other help text is cleared here
			// every pass.
			if (debugInfoOutside == false) debuginfo = String.Empty; // just erase if debug not given by enter door or read stone function
		}		
		

		// racoon erstellen ***************************************************************************************************************
		
		if (Store_src.wo.x > 340 && Store_src.wo.x < 620 && Store_src.wo.z > 485 && Store_src.wo.z < 655 && Store_src.wo.y < 60) { // area erreichen
			// Inside this racoon zone the throw hint replaces any help text chosen above in the
			// same pass.
			debuginfo = lang_src.wirf;
			// Racoons spawn only while no racoon timer is running: the flag is set at once and
			// racoonReset clears it 45 seconds later, so each zone spawns at most one racoon per
			// 45-second window.
			if (Store_src.racoonActiv == false) { // zu 4 fixen startpunkten je eien aktiv alle xx sekunden
				// Range with int arguments excludes the upper bound, so ran is 0 to 4; the four
				// tests below cover 0 to 3.
				int ran = UnityEngine.Random.Range(0,5);
				if (ran == 0) StartCoroutine(setRacoon(new Vector3(486.0f,13.3f,350.0f)));
				if (ran == 1) StartCoroutine(setRacoon(new Vector3(703.0f,47.0f,580.0f)));
				if (ran == 2) StartCoroutine(setRacoon(new Vector3(320.0f,19.0f,590.0f)));
				if (ran == 3) StartCoroutine(setRacoon(new Vector3(616.0f,50.0f,479.0f)));
				Store_src.racoonActiv = true;
				Invoke("racoonReset",45);
			}
		}
		
		
		if (Store_src.wo.x > 693 && Store_src.wo.x < 875 && Store_src.wo.z > 792 && Store_src.wo.z < 909 && Store_src.wo.y < 55) { // area erreichen
			if (Store_src.racoonActiv == false) { // zu 2 fixen startpunkten je eien aktiv alle xx sekunden
				// Two fixed spawn points for this zone; ran is 0 or 1.
				int ran = UnityEngine.Random.Range(0,2);
				if (ran == 0) StartCoroutine(setRacoon(new Vector3(846.0f,24.0f,777.0f)));
				if (ran == 1) StartCoroutine(setRacoon(new Vector3(611.0f,33.0f,876.0f)));
				Store_src.racoonActiv = true;
				Invoke("racoonReset",45);
			}
		}
		
	
		if (Store_src.wo.x > 788 && Store_src.wo.x < 915 && Store_src.wo.z > 1440 && Store_src.wo.z < 1590 && Store_src.wo.y < 50) { // area erreichen
			if (Store_src.racoonActiv == false) { // zu 2 fixen startpunkten je eien aktiv alle xx sekunden
				int ran = UnityEngine.Random.Range(0,2);
				if (ran == 0) StartCoroutine(setRacoon(new Vector3(793.0f,38.0f,1407.0f)));
				if (ran == 1) StartCoroutine(setRacoon(new Vector3(589.0f,40.0f,1570.0f)));
				Store_src.racoonActiv = true;
				Invoke("racoonReset",45);
			}
		}
		
		
		if (Store_src.wo.x > 1502 && Store_src.wo.x < 1690 && Store_src.wo.z > 457 && Store_src.wo.z < 715 && Store_src.wo.y < 65) { // area erreichen
			if (Store_src.racoonActiv == false) { 
				// Three fixed spawn points; ran is 0, 1 or 2.
				int ran = UnityEngine.Random.Range(0,3);
				if (ran == 0) StartCoroutine(setRacoon(new Vector3(1577.0f,47.0f,283.0f)));
				if (ran == 1) StartCoroutine(setRacoon(new Vector3(1746.0f,27.0f,597.0f)));
				if (ran == 2) StartCoroutine(setRacoon(new Vector3(1645.0f,22.0f,807.0f)));
				Store_src.racoonActiv = true;
				Invoke("racoonReset",45);
			}
		}
		
	
		if (Store_src.wo.x > 1529 && Store_src.wo.x < 1715 && Store_src.wo.z > 978 && Store_src.wo.z < 1175 && Store_src.wo.y < 105) { // area erreichen
			if (Store_src.racoonActiv == false) { 
				// Range(0,1) always yields 0, so this zone always uses its single spawn point.
				int ran = UnityEngine.Random.Range(0,1);
				if (ran == 0) StartCoroutine(setRacoon(new Vector3(1780.0f,26.0f,1106.0f)));
				Store_src.racoonActiv = true;
				Invoke("racoonReset",45);
			}
		}
		
			
		// weitere vocs ***************************************************************************************************************
		
		GUI.Label (new Rect(Screen.width/2 + 225,Screen.height - 95,150,30),lang_src.tiSonderzeichen);
		// Draws the special-character helpers; per the comment in Update they also take part in
		// setting Store_src.cocosHit.
		GUIViz.vizSonderzeichen();
		
		if (GUI.Button (new Rect(Screen.width/2 + 350,Screen.height - 65,120,30),lang_src.buBeenden)) {
		
			// Serialises the 50 vocabulary rows as column A, tab, column B, tab, column C and a
			// carriage return per row, so the error counts in editC are written back along with
			// the words.
			string newTxt = String.Empty;
			for (int i = 0; i<50; i++) {
				newTxt += Store_src.editA[i] + "\t" + Store_src.editB[i] + "\t" + Store_src.editC[i] + "\r"; 
			}
			// The file is written before the title is cleared, because both SaveFile and
			// saveGameParametersInPrefs take the title as their key.
			Organisation.SaveFile(newTxt,Store_src.titelDerUebung,true);  // .. userpath
			Organisation.saveGameParametersInPrefs(Store_src.titelDerUebung);  // erledigte anzeige in mainGUI
		
			Store_src.titelDerUebung = String.Empty;
			// The current test and energy limits go into PlayerPrefs and are written to disk
			// before the application quits.
			PlayerPrefs.SetInt("maxTest", Store_src.maxTestTries);
			PlayerPrefs.SetInt("maxEnergy", Store_src.maxEnergyCount);
			PlayerPrefs.Save();

			Application.Quit();
		}
		
		
		// Same save as the quit button, but it loads scene 0 instead of quitting and does not
		// write the two limits to PlayerPrefs.
		if (GUI.Button (new Rect (Screen.width/2 + 350,Screen.height - 35,120,30),lang_src.buzurUebersicht)) {
			string newTxt = String.Empty;
			for (int i = 0; i<50; i++) {
				newTxt += Store_src.editA[i] + "\t" + Store_src.editB[i] + "\t" + Store_src.editC[i] + "\r"; 
			}
			Organisation.SaveFile(newTxt,Store_src.titelDerUebung,true);  // .. userpath
			Organisation.saveGameParametersInPrefs(Store_src.titelDerUebung);  // erledigte anzeige in mainGUI
			
			Store_src.titelDerUebung = String.Empty;
			Application.LoadLevel(0);
		}

		
		
		// Any key press moves focus to the input field so typing always goes there.
		if (Input.anyKeyDown) GUI.FocusControl("enterText"); // sonst wuerde geuebtwerden
		
	}
	
	void Update () {
		
		// Lets key presses still reach Input while the text field has focus, so
		// Input.GetKeyUp(KeyCode.Return) below keeps working during typing.
		Input.eatKeyPressOnTextFieldFocus = false;
		
		// Answers are checked on key release; the area code chosen by OnGUI decides whether the
		// coconut rules or the energy rules apply.
		if (Input.GetKeyUp(KeyCode.Return)) {
			
			GUI.FocusControl("enterTextfield");  // textfeld agiert auch glaub ohne enter ... texteingabe 
				
			// aufruf fuer sonderzeichen in GUIViz.GUIVizSonderzeichen(); 
			
			// allgemeine vocs *******************************************
			
			if (Store_src.actArea == 12 || Store_src.actArea == 22 || Store_src.actArea == 32 || Store_src.actArea == 42 || Store_src.actArea == 52 || Store_src.actArea == 62 || Store_src.actArea == 72) {
				
				// In infostone zones every answer, right or wrong, costs one coconut; with none
				// left the answer is not checked at all.
				if (Store_src.cocosCount > 0) {
					
					// Whitespace-insensitive comparison: spaces and newlines are stripped from
					// both sides, so "to go" matches "togo".
					if (compareCleanStrings(enterTextfield, Store_src.actVoc)) {
						
							audio.PlayOneShot(wowSound); // richtige abgabe
							enterTextfield = String.Empty;
														
							// The stone is emptied before setInfoStone writes the next word onto
							// it.
							if (Store_src.actArea == 12) ((TextMesh) GameObject.Find("InfostoneText01").GetComponent(typeof(TextMesh))).text = String.Empty; 
							else if (Store_src.actArea == 22) ((TextMesh) GameObject.Find("InfostoneText02").GetComponent(typeof(TextMesh))).text = String.Empty;
							else if (Store_src.actArea == 32) ((TextMesh) GameObject.Find("InfostoneText03").GetComponent(typeof(TextMesh))).text = String.Empty;
							else if (Store_src.actArea == 42) ((TextMesh) GameObject.Find("InfostoneText04").GetComponent(typeof(TextMesh))).text = String.Empty;
							else if (Store_src.actArea == 52) ((TextMesh) GameObject.Find("InfostoneText05").GetComponent(typeof(TextMesh))).text = String.Empty;
							else if (Store_src.actArea == 62) ((TextMesh) GameObject.Find("InfostoneText06").GetComponent(typeof(TextMesh))).text = String.Empty;
							else if (Store_src.actArea == 72) ((TextMesh) GameObject.Find("InfostoneText07").GetComponent(typeof(TextMesh))).text = String.Empty;
				
							Store_src.cocosCount--;
							
							// The door check runs before setInfoStone increments countTest, so it
							// sees the number of questions shown so far, including the one just
							// answered.
							checkTestAndOpenDoor();
							setInfoStone();  // neuer ink text
					}
				
					else if (compareCleanStrings(enterTextfield, Store_src.actVoc) == false) { // string inhalt falsch
						Store_src.cocosCount--;  // aufbrauchen
						int val = System.Convert.ToInt32(Store_src.editC[Store_src.actVocInt]);
						val = val + 1; // errore counter hoch
						Store_src.editC[Store_src.actVocInt] = val;
						audio.PlayOneShot(owSound); // ow
						countTestTry = countTestTry + 1;
						// The third wrong attempt skips the word, and setInfoStone counts the
						// replacement as a further question.
						if (countTestTry > 2) { // wenn 3 mal nicht eingegeben wird weil nicht bekannt oder ... weiter gehen
							countTestTry = 0;
							enterTextfield = String.Empty; 
							setInfoStone();
						} 
					}
					
				} else {
					audio.PlayOneShot(huhSound); // zu wenig kokosnuesse warnung  // bei vorhandener anzahl
					// The alert appears only while the question target is not yet reached.
					if (countTest<Store_src.maxTestTries) Alert.alert(lang_src.alarmKokosnuesse);
				}
				
				// Warns about low energy exactly when the second question of the visit is active.
				if (Store_src.energyCount < Store_src.maxEnergyCount && countTest == 2) Alert.alert(lang_src.alarmEnergie);
				
				
			} else if (Store_src.actArea == 11 || Store_src.actArea == 21 || Store_src.actArea == 31 || Store_src.actArea == 41 || Store_src.actArea == 51 || Store_src.actArea == 61 || Store_src.actArea == 71) {
				
					// Practice zone: a correct answer earns one energy point and draws a new
					// prompt; a wrong one costs a point and keeps the same prompt.
					if (compareCleanStrings(enterTextfield, Store_src.actVoc)) {
						enterTextfield = String.Empty; 
						Store_src.energyCount ++; // im vergleich sehr einfach  // dort wird +1 bei richtiger abgabe von typ11 wert erhoeht
						audio.PlayOneShot(wowSound); // richtige abgabe
						setAusgabe();
					} else if (compareCleanStrings(enterTextfield, Store_src.actVoc) == false) {
						Store_src.energyCount --; // aufbrauchen
						audio.PlayOneShot(owSound); // ow
					}
			}			
		}
		
		// Each hit adds two coconuts and draws a new practice prompt; the flag is cleared first so
		// one hit is counted once.
		if (Store_src.cocosHit == true) {  // ist in jeweils sonderzeichenmanager.cs true geschaltet warens sonderkokosnuesse
			Store_src.cocosHit = false;
			Store_src.cocosCount = Store_src.cocosCount + 2; 
			setAusgabe();
		}
		
		// Coconuts never stay below zero past this frame.
		if (Store_src.cocosCount <0) Store_src.cocosCount = 0; // doch mal negativ ... bin dazu
		
	}
	
	
	
	
	/// <summary>
	/// Draws a practice word from the current level's slice of the 50 rows (the upper bound is
	/// exclusive, for example 7 to 14 gives rows 7 to 13, and level 7 uses rows 42 to 49). It shows
	/// column B as the prompt and stores the formatted column A as the expected answer. Outside any
	/// known area ran stays 0, so row 0 is used.
	/// </summary>
	public virtual void setAusgabe() { // ... zufaelliges aus testarray nach status fuer testinput
		
		int ran = default( int );
		
		if (Store_src.actArea == 12 || Store_src.actArea == 11) ran = randomInt(0,7); //vocabulary01 lesson   erweitert um 2
		else if (Store_src.actArea == 22 || Store_src.actArea == 21) ran = randomInt(7,14);
		else if (Store_src.actArea == 32 || Store_src.actArea == 31) ran = randomInt(14,21);
		else if (Store_src.actArea == 42 || Store_src.actArea == 41) ran = randomInt(21,28);
		else if (Store_src.actArea == 52 || Store_src.actArea == 51) ran = randomInt(28,35);
		else if (Store_src.actArea == 62 || Store_src.actArea == 61) ran = randomInt(35,42);
		else if (Store_src.actArea == 72 || Store_src.actArea == 71) ran = randomInt(42,50);
		
		// actVocInt remembers the row so a wrong infostone answer can raise that row's error
		// count.
		this.ausgabeTextfield = (string) Store_src.editB[ran];
		Store_src.actVoc = TextManipulation.formatText((string) Store_src.editA[ran]);
		Store_src.actVocInt = ran;
	}
	
	
	/// <summary>
	/// Picks the next infostone word through randomTest, writes the formatted column B text onto
	/// the area's stone and stores the formatted column A text as the expected answer. It
	/// increments countTest in every case, even when the area code matches none of the stones.
	/// </summary>
	public virtual void setInfoStone() { 
		
		int ausgabe = 0;
		
		if (Store_src.actArea == 12) {
			ausgabe = (int) randomTest( 0, 7 ); // 0 - 6
			((TextMesh) GameObject.Find("InfostoneText01").GetComponent(typeof(TextMesh))).text = TextManipulation.formatText((string) Store_src.editB[ausgabe]);
			Store_src.actVoc = TextManipulation.formatText((string) Store_src.editA[ausgabe]);
			Store_src.actVocInt = ausgabe;
		} else if (Store_src.actArea == 22) {
			ausgabe = (int) randomTest( 7, 14 ); //  7 - 13
			((TextMesh) GameObject.Find("InfostoneText02").GetComponent(typeof(TextMesh))).text = TextManipulation.formatText((string) Store_src.editB[ausgabe]);
			Store_src.actVoc = TextManipulation.formatText((string) Store_src.editA[ausgabe]);
			Store_src.actVocInt = ausgabe;
		} else if (Store_src.actArea == 32) {
			ausgabe = (int) randomTest( 14, 21 );
			((TextMesh) GameObject.Find("InfostoneText03").GetComponent(typeof(TextMesh))).text = TextManipulation.formatText((string) Store_src.editB[ausgabe]);
			Store_src.actVoc = TextManipulation.formatText((string) Store_src.editA[ausgabe]);
			Store_src.actVocInt = ausgabe;
		} else if (Store_src.actArea == 42) {
			ausgabe = (int) randomTest( 21, 28 );
			((TextMesh) GameObject.Find("InfostoneText04").GetComponent(typeof(TextMesh))).text = TextManipulation.formatText((string) Store_src.editB[ausgabe]);
			Store_src.actVoc = TextManipulation.formatText((string) Store_src.editA[ausgabe]);
			Store_src.actVocInt = ausgabe;
		} else if (Store_src.actArea == 52) {
			ausgabe = (int) randomTest( 28, 35 );
			((TextMesh) GameObject.Find("InfostoneText05").GetComponent(typeof(TextMesh))).text = TextManipulation.formatText((string) Store_src.editB[ausgabe]);
			Store_src.actVoc = TextManipulation.formatText((string) Store_src.editA[ausgabe]);
			Store_src.actVocInt = ausgabe;
		} else if (Store_src.actArea == 62) {
			ausgabe = (int) randomTest( 35, 42 ); // 35 - 41
			((TextMesh) GameObject.Find("InfostoneText06").GetComponent(typeof(TextMesh))).text = TextManipulation.formatText((string) Store_src.editB[ausgabe]);
			Store_src.actVoc = TextManipulation.formatText((string) Store_src.editA[ausgabe]);
			Store_src.actVocInt = ausgabe;
		} else if (Store_src.actArea == 72) {
			ausgabe = (int) randomTest( 42, 50 );
			((TextMesh) GameObject.Find("InfostoneText07").GetComponent(typeof(TextMesh))).text = TextManipulation.formatText((string) Store_src.editB[ausgabe]);
			Store_src.actVoc = TextManipulation.formatText((string) Store_src.editA[ausgabe]);
			Store_src.actVocInt = ausgabe;
		}
		
		countTest = countTest + 1;
		
	}
	
	
	/// <summary>
	/// Waits a whole number of seconds from 0 to 9, creates the racoon at vec with this object's
	/// rotation, then hands the start point to its AffenMove component. It sets a field named
	/// startPunkt by reflection or, when no such field exists, a property of that name.
	/// </summary>
	public virtual IEnumerator setRacoon(Vector3 vec) {
		
		int ran = UnityEngine.Random.Range(0,10);
		yield return new WaitForSeconds(ran);
		GameObject newRacoon = (GameObject) Instantiate(racoonObject,vec,transform.rotation);
		newRacoon.name = "racoon";
		// The new instance is looked up again by the name just given to it.
		Component racoonMover = GameObject.Find("racoon").GetComponent("AffenMove");  // nur zum Teil gesetzt(goto move aber nur fuer 3D level)
		FieldInfo startField = racoonMover.GetType().GetField("startPunkt");
		if (startField != null) startField.SetValue(racoonMover, vec);
		else racoonMover.GetType().GetProperty("startPunkt").SetValue(racoonMover, vec, null);
		
	}
	
	/// <summary>
	/// Invoked 45 seconds after a spawn so the racoon zones in OnGUI can spawn again.
	/// </summary>
	public virtual void racoonReset() {
		Store_src.racoonActiv = false;	
	}
	
	
	/// <summary>
	/// Returns a boxed row index. While countTest is above two thirds of maxTestTries (integer
	/// division, for example 9 / 3 * 2 = 6, so questions 7 to 9) and not beyond it, it picks from
	/// rows with errors, taken from all 50 rows rather than the level slice. Otherwise it draws
	/// from mini to maxi - 1.
	/// </summary>
	public virtual object randomTest(int mini,int maxi) { // take only vocs with value > 0 in testArray ... chance for out of range array testing ...
		
		int tryinit = 0;
		// The error list is rebuilt on every call, so counts raised by wrong answers take effect
		// on the next question.
		testArray.Clear();
		
		for (int i0 = 0; i0 < 50; i0 ++) {
			int iTest = System.Convert.ToInt32(Store_src.editC[i0]);
			if (iTest > 0) { 
				testArray.Push (i0); // gut kein string
				tryinit = tryinit + 1;
			}
		}
		
		// More than one erroneous row is required; with one or none the level slice is used
		// instead.
		if (countTest <= Store_src.maxTestTries) if (countTest > Store_src.maxTestTries / 3 * 2 && testArray.length > 1) { // ersten 2/3tel der max. anzahl abfragen errore test und wenn kleinstes length is bei 2 feddisch .. sehr gut 
			// ran is a position in testArray, and the stored row index at that position is
			// returned.
			int ran = randomInt(0,testArray.length);
			return testArray[ran];
		}
		
		else return randomInt(mini,maxi);
		
		else return randomInt(mini,maxi); // 12
		
		
	}
	
	
	/// <summary>
	/// Returns a value from ai to bi - 1 that differs from the previous result of this method,
	/// drawing again until it does.
	/// </summary>
	public virtual int randomInt(int ai,int bi) {
		
		int index = 0;
		
		index = UnityEngine.Random.Range(ai,bi);

		while (lastRandomInt == index) { // vermeiden dass der 3. gleich dem 2. ist(kein echter Zufall mehr) ...
			index = UnityEngine.Random.Range(ai,bi);
		}
		
		// The result is shared by setAusgabe, setInfoStone and randomTest, so consecutive picks
		// never repeat across all three.
		lastRandomInt = index;
		
		return index;
		
	}
	
	
	/// <summary>
	/// Removes every space and newline from both strings, then compares them exactly, case
	/// included.
	/// </summary>
	public virtual bool compareCleanStrings(String strA, String strB) {  
		
		string strACut = null;
		string strAClean = null;
		string strBCut = null;
		string strBClean = null;
		
		strACut = strA.Replace(" ", String.Empty); // saeubere eingabe
		strAClean = strACut.Replace("\n", String.Empty);
		
		strBCut = strB.Replace(" ", String.Empty);
		strBClean = strBCut.Replace("\n", String.Empty);
		
		if (strAClean == strBClean) return true;
		
		else return false;
	}
	
	
	/// <summary>
	/// For the current infostone area, once countTest reaches maxTestTries and energy is at least
	/// maxEnergyCount, it plays that level's door animation and sound and spends maxEnergyCount
	/// energy. It then sets Store_src.openDoors to the level number and resets countTest. Levels 3
	/// to 7 also require Store_src.registeredOK.
	/// </summary>
	public virtual void checkTestAndOpenDoor() {
		
		// Comparing registeredOK with this true value amounts to requiring registeredOK to be
		// true.
		bool registeredOKTemp = true;
		
		// check area 12 *********************************************************************************
		
		if (Store_src.actArea == 12 && countTest >= Store_src.maxTestTries) { // hat das in spiel rein gebracht .. karte muss aber bekannt sein ...1.durchgang
			// Without enough energy only an alert is shown and countTest stays at or above the
			// target, so every later correct answer repeats this check.
			if (Store_src.energyCount >= Store_src.maxEnergyCount) {
				GameObject stamm = GameObject.Find("Stamm01");
				stamm.audio.PlayOneShot(stammMoveSound);
				stamm.animation.Play();// open door with stamm function
				Store_src.energyCount = Store_src.energyCount - Store_src.maxEnergyCount;
				Store_src.openDoors = 1;
				countTest = 0;
				debuginfo = String.Empty; // stoppt debug
			} else Alert.alert(lang_src.alarmEnergie);	
		}
		
		// check area 22*********************************************************************************
		
		if (Store_src.actArea == 22 && countTest >= Store_src.maxTestTries) { // hat das in spiel rein gebracht .. karte muss aber bekannt sein ...1.durchgang
			if (Store_src.energyCount >= Store_src.maxEnergyCount) {
				GameObject stamm = GameObject.Find("Stamm02");
				stamm.audio.PlayOneShot(stammMoveSound);
				stamm.animation.Play();//open door with stamm function
				Store_src.energyCount = Store_src.energyCount - Store_src.maxEnergyCount;
				Store_src.openDoors = 2;
				countTest = 0;
				debuginfo = String.Empty;
			} else Alert.alert(lang_src.alarmEnergie);
		}
		
		// check area 32 *********************************************************************************
		
		if (Store_src.actArea == 32 && countTest >= Store_src.maxTestTries) { // hat das in spiel rein gebracht .. karte muss aber bekannt sein ...1.durchgang
			if (Store_src.energyCount >= Store_src.maxEnergyCount) {
				// Level 3 tells the player that registration is needed; levels 4 to 7 put the
				// registration test in the outer condition and so do nothing when it fails.
				if (Store_src.registeredOK == registeredOKTemp) {
					GameObject doorLeft = GameObject.Find("Doorleft");
					doorLeft.animation.Play();
					GameObject doorRight = GameObject.Find("Doorright");
					doorRight.animation.Play();
					doorLeft.audio.PlayOneShot(door3Sound);
					Store_src.energyCount = Store_src.energyCount - Store_src.maxEnergyCount;
					Store_src.openDoors = 3;
					countTest = 0;
					debuginfo = String.Empty;
					// Called after each of the doors of levels 3 to 6 opens.
					Vocabulary.setWrongVocabulary();
				} else debuginfo = lang_src.regNeeded;
			} else Alert.alert(lang_src.alarmEnergie);	
		}
		
		
		// check area 42*********************************************************************************
		
		if (Store_src.actArea == 42 && countTest >= Store_src.maxTestTries && Store_src.registeredOK == registeredOKTemp) { // hat das in spiel rein gebracht .. karte muss aber bekannt sein ...1.durchgang
			if (Store_src.energyCount >= Store_src.maxEnergyCount) {
				GameObject portalSkelettor = GameObject.Find("wall_1_Portal04_Door");
				portalSkelettor.animation.Play();
				portalSkelettor.audio.PlayOneShot(door3Sound);
				Store_src.energyCount = Store_src.energyCount - Store_src.maxEnergyCount;
				Store_src.openDoors = 4;
				countTest = 0;
				debuginfo = String.Empty;
				Vocabulary.setWrongVocabulary();
			} else Alert.alert(lang_src.alarmEnergie);	
		}
		
		// check area 52*********************************************************************************
		
		if (Store_src.actArea == 52 && countTest >= Store_src.maxTestTries && Store_src.registeredOK == registeredOKTemp) { // hat das in spiel rein gebracht .. karte muss aber bekannt sein ...1.durchgang
			if (Store_src.energyCount >= Store_src.maxEnergyCount) {
				GameObject stamm = GameObject.Find("Stamm05");
				stamm.animation.Play();
				stamm.audio.PlayOneShot(stammMoveSound);
				Store_src.energyCount = Store_src.energyCount - Store_src.maxEnergyCount;
				Store_src.openDoors = 5;
				countTest = 0;
				Vocabulary.setWrongVocabulary();
			} else Alert.alert(lang_src.alarmEnergie);	
		}
		
		// check area 62 *********************************************************************************
		
		if (Store_src.actArea == 62 && countTest >= Store_src.maxTestTries && Store_src.registeredOK == registeredOKTemp) { // hat das in spiel rein gebracht .. karte muss aber bekannt sein ...1.durchgang
			if (Store_src.energyCount >= Store_src.maxEnergyCount) {
				GameObject portalGhosts = GameObject.Find("wall_Portal06_Door");
				portalGhosts.animation.Play();
				portalGhosts.audio.PlayOneShot(door3Sound);
				Store_src.energyCount = Store_src.energyCount - Store_src.maxEnergyCount;
				Store_src.openDoors = 6;
				countTest = 0;
				debuginfo = String.Empty;
				// Opening the level 6 portal also moves the ghosts through SetLernwelt.
				SetLernwelt.moveGhosts();
				Vocabulary.setWrongVocabulary();
			} else Alert.alert(lang_src.alarmEnergie);	
		}
		
		// check area 72 *********************************************************************************
		
		if (Store_src.actArea == 72 && countTest >= Store_src.maxTestTries && Store_src.registeredOK == registeredOKTemp) { // hat das in spiel rein gebracht .. karte muss aber bekannt sein ...1.durchgang
			if (Store_src.energyCount >= Store_src.maxEnergyCount) {
				GameObject doorRight = GameObject.Find("Door07R");
				doorRight.animation.Play();
				GameObject doorLeft = GameObject.Find("Door07L");
				doorLeft.animation.Play();
				doorRight.audio.PlayOneShot(door3Sound);
				// The last door takes all remaining energy instead of subtracting maxEnergyCount.
				Store_src.energyCount = 0;  // alles
				Store_src.openDoors = 7;
				countTest = 0;
				debuginfo = String.Empty;
			} else Alert.alert(lang_src.alarmEnergie);	
		}
		
	}
	
	
	/// <summary>
	/// Sets the help text from outside this script; non-empty text also sets debugInfoOutside so
	/// leaving a zone does not erase it, while empty text clears that flag again.
	/// </summary>
	public static void setInfofield(String content) { // called in door3 and in levelManager on draw open
	
		debuginfo = content;
		if (content != String.Empty) debugInfoOutside = true;
		else debugInfoOutside = false;
		
		
	}
	

	
}
