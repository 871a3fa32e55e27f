/*
 * Runs the menu side of a vocabulary trainer as a persistent Unity component. It picks and creates
 * the data folder, lists exercise text files, and lets the user edit, delete, send or play them,
 * keeping option values in PlayerPrefs. Awake and Start restore the path separator, registration
 * flags and saved settings, and OnGUI then redraws on every GUI event, branching on
 * folderPathIsSet, eulaRead, editorOpen and playModeOn. Exercise text passes through the static
 * fileContents: OpenFile, OpenEmptyExercise or SetFileImportFromWWW fill it and raise
 * initialLoadFileGeladen so the editor parses it once, while OpenFileAndPlay fills it before
 * ImportAndParseDataFromDirectory rewrites the file to 50 rows. Game progress is kept per exercise
 * in a "Prefs" file, written by saveGameParametersInPrefs and read back in OpenFileAndPlay.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


/// <summary>
/// RequireComponent makes Unity add a GUITexture with this component; all drawing here goes through
/// the immediate-mode GUI calls in OnGUI.
/// </summary>
[Serializable]
[RequireComponent (typeof (GUITexture))]
public class Organisation : MonoBehaviour {

	/// <summary>
	/// introImg fills the screen behind the menu once a data folder is known; searchFolderImg fills
	/// it while no folder has been chosen.
	/// </summary>
	public Texture2D introImg;
	public Texture2D searchFolderImg;
	/// <summary>
	/// Style used for the version label and the link buttons.
	/// </summary>
	public GUIStyle myLernweltGUI;
	public GUISkin metalSkin;
	
	/// <summary>
	/// Raised by the "?" button and lowered by OK in DoMyHelpWindow; while it is true OnGUI draws
	/// the help window.
	/// </summary>
	public bool helpwindowopen = false;
	/// <summary>
	/// Static so SetFileImportFromWWW can open the editor; when true OnGUI shows the exercise
	/// editor instead of the file list.
	/// </summary>
	[System.NonSerializedAttribute]
	public static bool editorOpen = false;
	/// <summary>
	/// Becomes true when an exercise is started and then hides the menu, file list, editor and
	/// registration form.
	/// </summary>
	private bool playModeOn;
	
	public  bool alarm = false;
	/// <summary>
	/// When false, Start sends SearchEulaFile, and every OnGUI branch that draws the menu is
	/// skipped because each compares eulaRead with true.
	/// </summary>
	[System.NonSerializedAttribute]
	public static bool eulaRead = true;
	/// <summary>
	/// Inspector flag for the store build: on first run it marks the install as registered (value
	/// 1), and it selects which registration check guards the web download and send buttons.
	/// </summary>
	public bool VersionAppStore = false;
	/// <summary>
	/// Text typed into the registration form; the four values go to Registration.registration when
	/// Register is pressed.
	/// </summary>
	private string vornameTextfield = String.Empty; 
	private string nachnameTextfield = String.Empty;
	private string mailTextfield = String.Empty;
	private string regTextfield = String.Empty;
	
	/// <summary>
	/// message is drawn near the top with alpha as the GUI colour's alpha; FadeAlpha lowers alpha
	/// to zero and then clears message.
	/// </summary>
	private string message = String.Empty;
	private float alpha = 1.0f;
	/// <summary>
	/// Raw text of the exercise being edited or played: rows end in CR, LF or both, and columns are
	/// split by tabs (foreign word, native word, optional group).
	/// </summary>
	[System.NonSerializedAttribute]
	public static string fileContents;
	
	/// <summary>
	/// scrollViewHeight is set to 30 pixels per entry of Store_src.filesList while the list is
	/// drawn, so the scroll area grows with the number of files.
	/// </summary>
	public Vector2 scrollViewVectorOverview = Vector2.zero;
	public int scrollViewHeight;
	/// <summary>
	/// editedText collects the serialized rows just before a save; it is emptied each time the
	/// editor parses fileContents.
	/// </summary>
	public Vector2 scrollViewVector = Vector2.zero;
	public String editedText = String.Empty;
	public bool swapLanguage;
	
	/// <summary>
	/// Toggled by the "-" button; while true the options panel is drawn at the right edge.
	/// </summary>
	private bool hotOptions;
	
	/// <summary>
	/// Toggled by the unregister button; shows the key field and its OK button.
	/// </summary>
	private bool showKeyField;	
	private string keyTextfield = String.Empty;
	

	
	/// <summary>
	/// True means the editor branch of OnGUI must parse fileContents into the edit arrays on its
	/// next pass; the parse sets it back to false so typed changes are not overwritten on later GUI
	/// events.
	/// </summary>
	[System.NonSerializedAttribute]
	public static bool initialLoadFileGeladen = true;

	
	/// <summary>
	/// Prepares paths and registration state before any Start runs, so Start and OnGUI can rely on
	/// Store_src.pathChar, userChar and the registered flags.
	/// </summary>
	public virtual void  Awake (){
		Store_src.pathChar = '/';
		// The documents folder is the starting point that the file window receives through
		// SetPath.
		string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal); // user's documents folder
		Store_src.userChar = folder;
		SendMessage("SetPath", Store_src.userChar);
			
		
			
			
		// The separator starts as '/' and becomes a backslash only on Windows player and editor;
		// every path built in this class joins parts with it.
		if ((Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)){
			Store_src.pathChar = '\\';
		}
		
		// Keeps this component alive across Application.LoadLevel(1), so its OnGUI still draws the
		// quit button and links while the game level runs, and the static fields survive the level
		// change.
		DontDestroyOnLoad(this);
		helpwindowopen = false;
		// UnityGraphicsIO holds the registration level, and GetInt returns 0 when the key is
		// missing, so a fresh install is treated as 0. A value of 1 or more sets registeredOK and
		// 5 or more also sets registeredAppStore; for example 3 gives registeredOK true and
		// registeredAppStore false.
		if (PlayerPrefs.GetInt("UnityGraphicsIO") == 0){
			if (VersionAppStore){
				PlayerPrefs.SetInt("UnityGraphicsIO", 1);
				PlayerPrefs.SetFloat("Version", (float)Store_src.version);
			}
			else
				PlayerPrefs.SetInt("UnityGraphicsIO", 0);
		}
		
		
		if (PlayerPrefs.GetInt("UnityGraphicsIO") >= 1)
			Store_src.registeredOK = true;
		
		
		if (PlayerPrefs.GetInt("UnityGraphicsIO") >= 5)
			Store_src.registeredAppStore = true;

	}
	
	
	
	/// <summary>
	/// Runs after Awake; restores the data folder, language texts and option values that OnGUI
	/// displays.
	/// </summary>
	public virtual void  Start (){
		if (!eulaRead){
			SendMessage("SearchEulaFile");
		}		
		
		
		// A stored 0, or no stored key, turns explanations off; any other value leaves the
		// Store_src default.
		if (PlayerPrefs.GetInt("Explanations") == 0)
			Store_src.explanationsOn = false;
			
		// With no stored folder OnGUI shows the folder picker. Otherwise "VocworldData" is
		// appended to the stored parent path, e.g. "/data/" becomes "/data/VocworldData", and
		// setDataFolder creates that folder and its template if they are missing.
		if ( String.IsNullOrEmpty(PlayerPrefs.GetString("VocworldDataFolder")) )
			Store_src.folderPathIsSet = false;
		
		else{
			String aktPath = PlayerPrefs.GetString("VocworldDataFolder") + "VocworldData"; 
			Store_src.fileDataPath = aktPath;
			setDataFolder(aktPath);
			Store_src.folderPathIsSet = true;
		}
	
		// Called after fileDataPath is set because the language file is read from the Prefs
		// subfolder of the data folder.
		ImportLanguageData();
		
		// maxTest is never stored as 0 by the buttons, so 0 means nothing saved and the defaults
		// stay; maxEnergy may be stored as 0, so its default stays only while it is not saved.
		if (PlayerPrefs.GetInt("maxTest") != 0){
			Store_src.maxTestTries = PlayerPrefs.GetInt("maxTest");
			
		}
		Store_src.maxEnergyCount = PlayerPrefs.GetInt("maxEnergy", Store_src.maxEnergyCount);
	}
	


	/// <summary>
	/// Immediate-mode GUI, so every button check and field assignment below runs again on each GUI
	/// event; state that must survive between events lives in fields and in Store_src.
	/// </summary>
	public virtual void  OnGUI (){
		// isEula is constant true, so each "eulaRead == isEula" test is simply a test that
		// eulaRead is true.
		bool isEula = true;
		GUI.skin = metalSkin;

		// Without a data folder only the search picture and a quit button are drawn, and
		// OpenFolderWindow is sent on every GUI event so another component keeps its folder window
		// open until OpenFolder sets the path.
		if (!Store_src.folderPathIsSet){
			if (eulaRead == isEula){
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), searchFolderImg);
				SendMessage("OpenFolderWindow", false);
		
				if (GUI.Button(new Rect(Screen.width/2 + 350, Screen.height - 65,120,30), lang_src.buBeenden))
				Application.Quit(); 	

			}
		} 	
		
		
		
		if (Store_src.folderPathIsSet ){
			if (eulaRead == isEula){
			        
					
				if (!playModeOn) {

					// this Option is for the menu
	
					GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), introImg);
			
				
					GUI.Label(new Rect(Screen.width / 2 - 30,25,60,20), "V. " + Store_src.version , myLernweltGUI);	
					

			
					// Flips the options panel on and off.
					if (GUI.Button(new Rect(Screen.width-50, 0, 25, 30), "-")){
						if (hotOptions)
							hotOptions	= false;
						else
							hotOptions = true;	
					}
					
					if (GUI.Button(new Rect(Screen.width-25, 0, 25, 30), "?")){
						helpwindowopen = true;
					}

		
		
		
					// Window id 0; the lambda ignores the id it receives and just draws the help
					// contents.
					if (helpwindowopen == isEula)
						GUI.Window(0, new Rect(Screen.width/2 - 450, 50, 900, 500), id => DoMyHelpWindow(), "?");
						
					// wwwOff is called on every GUI event while the panel is open, so the web
					// windows stay closed while options are shown.
					if (hotOptions){
						WebDatabase.wwwOff();
						GUI.Box(new Rect(Screen.width-250, 60, 240,30), lang_src.optTitel);


// Anzahl Tests pro Level
						
						GUI.Box(new Rect(Screen.width-250, 95, 240,30), lang_src.setStrength);
					
						// For each choice the background turns green only when it matches the
						// current value and is reset to white right after its button, so exactly
						// the active choice is highlighted; a click stores the value and saves
						// PlayerPrefs at once.
						if(Store_src.maxTestTries == 15)
			    			GUI.backgroundColor = Color.green;
			  
						if (GUI.Button(new Rect(Screen.width-250, 125, 60, 30), "15")){
							Store_src.maxTestTries = 15;
							PlayerPrefs.SetInt("maxTest",Store_src.maxTestTries);
							PlayerPrefs.Save();
						}
						
				  		GUI.backgroundColor = Color.white;
						
						if(Store_src.maxTestTries == 21)
			    			GUI.backgroundColor = Color.green;
			    				
			    		
			    		
						if (GUI.Button(new Rect(Screen.width-190, 125, 60, 30), "21")){
							Store_src.maxTestTries = 21;
							PlayerPrefs.SetInt("maxTest",Store_src.maxTestTries);
							PlayerPrefs.Save();
						}	
						
						GUI.backgroundColor = Color.white;
						
						if(Store_src.maxTestTries == 27)
			    			GUI.backgroundColor = Color.green;
			    			
			    		
			    		
						if (GUI.Button(new Rect(Screen.width-130, 125, 60, 30), "27")){
							Store_src.maxTestTries = 27;
							PlayerPrefs.SetInt("maxTest",Store_src.maxTestTries);
							PlayerPrefs.Save();
						}
	
						
						
			    		
						GUI.backgroundColor = Color.white;
						
						if(Store_src.maxTestTries == 33)
			    			GUI.backgroundColor = Color.green;
			    				

			    		
						if (GUI.Button(new Rect(Screen.width-70, 125, 60, 30), "33")){
							Store_src.maxTestTries = 33;
							PlayerPrefs.SetInt("maxTest",Store_src.maxTestTries);
							PlayerPrefs.Save();
						}				
						
			    		
						GUI.backgroundColor = Color.white;
						
						
					
					  // max Energie 
					  
					  
						GUI.Box(new Rect(Screen.width-250, 160, 240,30), lang_src.setWriting);
					
						// Same pattern as the test counts, with choices 0, 9, 15, 21 and 27; 0 is
						// a valid stored value here, which is why Start reads maxEnergy with a
						// default.
						if(Store_src.maxEnergyCount == 0)
			    			GUI.backgroundColor = Color.green;
			  
						if (GUI.Button(new Rect(Screen.width-250, 190, 47, 30), "0")){
							Store_src.maxEnergyCount = 0;
							PlayerPrefs.SetInt("maxEnergy",Store_src.maxEnergyCount);
							PlayerPrefs.Save();
						}
						
				  		GUI.backgroundColor = Color.white;
						
						if(Store_src.maxEnergyCount == 9)
			    			GUI.backgroundColor = Color.green;
			    				
			    		
			    		
						if (GUI.Button(new Rect(Screen.width-203, 190, 47, 30), "9")){
							Store_src.maxEnergyCount = 9;
							PlayerPrefs.SetInt("maxEnergy",Store_src.maxEnergyCount);
							PlayerPrefs.Save();
						}	
						
						GUI.backgroundColor = Color.white;
						
						if(Store_src.maxEnergyCount == 15)
			    			GUI.backgroundColor = Color.green;
			    			
			    		
			    		
						if (GUI.Button(new Rect(Screen.width-156, 190,47, 30), "15")){
							Store_src.maxEnergyCount = 15;
							PlayerPrefs.SetInt("maxEnergy",Store_src.maxEnergyCount);
							PlayerPrefs.Save();
						}
	
						
						
			    		
						GUI.backgroundColor = Color.white;
						
						if(Store_src.maxEnergyCount == 21)
			    			GUI.backgroundColor = Color.green;
			    				

			    		
						if (GUI.Button(new Rect(Screen.width-109, 190,47, 30), "21")){
							Store_src.maxEnergyCount = 21;
							PlayerPrefs.SetInt("maxEnergy",Store_src.maxEnergyCount);
							PlayerPrefs.Save();
						}				
						
			    		
						GUI.backgroundColor = Color.white;
						
						if(Store_src.maxEnergyCount == 27)
			    			GUI.backgroundColor = Color.green;
			    				

			    		
						if (GUI.Button(new Rect(Screen.width-61, 190,47, 30), "27")){
							Store_src.maxEnergyCount = 27;
							PlayerPrefs.SetInt("maxEnergy",Store_src.maxEnergyCount);
							PlayerPrefs.Save();
						}	
						
			    		
						GUI.backgroundColor = Color.white;
						
					  // Q&A on/off oder hint on/off	
						GUI.Box(new Rect(Screen.width-250, 225, 240,30), lang_src.explanations);
						

						// The stored Explanations value decides which of On and Off is green;
						// clicking the button that is already active does nothing.
						if (PlayerPrefs.GetInt("Explanations") == 1){
			    			GUI.backgroundColor = Color.green;
							if (GUI.Button(new Rect(Screen.width-250, 260, 120, 30), "On")){
							}
				    		GUI.backgroundColor = Color.white;
					
							if (GUI.Button(new Rect(Screen.width-125, 260, 120, 30), "Off")){
								PlayerPrefs.SetInt("Explanations",0);
								Store_src.explanationsOn = false;
								PlayerPrefs.Save();
							}
					
						}else {
														
							if (GUI.Button(new Rect(Screen.width-250, 260, 120, 30), "On")){
								PlayerPrefs.SetInt("Explanations",1);
								Store_src.explanationsOn = true;
								PlayerPrefs.Save();
							}	
					
							GUI.backgroundColor = Color.green;

							if (GUI.Button(new Rect(Screen.width-125, 260, 120, 30), "Off")){
							}


				    		GUI.backgroundColor = Color.white;
				    		
						}
						
				// set new Data Folder
						if (GUI.Button(new Rect(Screen.width-250, 330, 240,30), lang_src.newDataFolder)){
							// Removing the stored folder makes the next start show the folder
							// picker; the running session keeps its current fileDataPath, hence
							// the alert asking for a restart.
							PlayerPrefs.DeleteKey("VocworldDataFolder");
							Alert.alert(lang_src.restart);
						}
				
					
						// Unregistering is offered only at level 2 or higher. OK drops the local
						// level to 1 before the deregistration coroutine sends the stored name,
						// surname, mail and the typed key.
						if (PlayerPrefs.GetInt("UnityGraphicsIO") > 1){
							
							if (GUI.Button(new Rect(Screen.width-250, 360, 240,30), lang_src.optUnreg)){
								if (showKeyField)
									showKeyField = false;
								else
									showKeyField = true;
							}	
														
						
						
							if (showKeyField){
								GUI.Box(new Rect(Screen.width-250, 390, 240,30), "" + lang_src.labKey);
								keyTextfield = GUI.TextField(new Rect(Screen.width-250, 420, 240,30), keyTextfield);
								if (GUI.Button(new Rect(Screen.width-130, 450, 120,30), "OK")){
									PlayerPrefs.SetInt("UnityGraphicsIO",1);
									PlayerPrefs.Save();
									

									StartCoroutine(Registration.deregistration(PlayerPrefs.GetString("vorname"),PlayerPrefs.GetString("nachname"),PlayerPrefs.GetString("mailadresse"), keyTextfield));
											
									showKeyField = false;
								}
							}
						}		
					}
					
	
		
					// The form appears only in the menu and only while registeredOK is false; each
					// row places a label box to the right of a 400-pixel text field at the same
					// height.
					if ( !Store_src.registeredOK && !playModeOn){
						GUI.Box(new Rect(Screen.width/2 - 200, Screen.height/2-155, 555,50), "" + lang_src.labRegTitel);
			
						GUI.Box(new Rect(Screen.width/2+205, Screen.height/2-90, 150,30), "");
						GUI.Label(new Rect(Screen.width/2+208, Screen.height/2-90, 150,30), "" +lang_src.labVorname);
						vornameTextfield = GUI.TextField(new Rect(Screen.width/2-200, Screen.height/2-90,400,40), vornameTextfield);
			
			
						GUI.Box(new Rect(Screen.width/2+205, Screen.height/2-60, 150,30), "");
						GUI.Label(new Rect(Screen.width/2+208, Screen.height/2-60,150,30), "" +lang_src.labNachname);
						nachnameTextfield = GUI.TextField(new Rect(Screen.width/2-200, Screen.height/2-60,400,40), nachnameTextfield);
						
						GUI.Box(new Rect(Screen.width/2+205, Screen.height/2-30, 150,30), "");
						GUI.Label(new Rect(Screen.width/2+208, Screen.height/2-30,150,30), "" +lang_src.labMail);
						mailTextfield = GUI.TextField(new Rect(Screen.width/2-200, Screen.height/2-30,400,40), mailTextfield);
						
						
						GUI.Box(new Rect(Screen.width/2+205, Screen.height/2-0, 150,30), "");
						GUI.Label(new Rect(Screen.width/2+208, Screen.height/2-0,150,30), "" +lang_src.labKey);
						regTextfield = GUI.TextField(new Rect(Screen.width/2-200, Screen.height/2-0,400,40), regTextfield);
						
						
						
						if(GUI.Button(new Rect(Screen.width/2+100,Screen.height/2+30,100,30), "Register"))
						{
							StartCoroutine(Registration.registration(vornameTextfield, nachnameTextfield, mailTextfield, regTextfield)); // checks if email, vorname und nachname alle eingegeben sind
						}
		
				}	
				}
				
				
				
				// OptionsMenu Buttons for Start, Open, Beenden
					Color guiColor = GUI.color;
					// Draws message with the fading alpha, then restores full opacity so the
					// controls drawn after it are not faded.
					guiColor.a = alpha;
					GUI.color = guiColor;
					
					GUI.Label(new Rect(500,20,500,90), message);
					
					guiColor = GUI.color;
					guiColor.a = 1f;
					GUI.color = guiColor;
		
					// The file list is rebuilt from disk on every GUI event: filesList is replaced
					// with an empty array here and ReadDirectory refills it before the scroll view
					// draws it.
					if (!editorOpen && !playModeOn) {
						Store_src.filesList = new UnityScript.Lang.Array();
						GUI.Box(new Rect(180,40,705,30),"" + lang_src.tiUebungen);
						
						// create a new Exercise 
						// Datei laden
						if (GUI.Button(new Rect(25,40,145,30),lang_src.buLadeDatei)){ // Hole gespeicherte Datein vom Computer
							// The file window is reset to the documents folder each time it opens.
							SendMessage("SetPath", Store_src.userChar);
							SendMessage("OpenFileWindow");
							WebDatabase.wwwOff();
						}		
				
				
						// neues Übungsfile
						if (GUI.Button(new Rect(25,65,145,30), lang_src.emptyFile)){
							OpenEmptyExercise();
						}
			
					
						// load Exercise from Website
						if (GUI.Button(new Rect(25,90,145,30), lang_src.buLadeWwwDatei)){
							// The store build requires registeredAppStore and otherwise starts its
							// own registration; other builds require registeredOK and otherwise
							// show an alert.
							if (VersionAppStore){
								if (Store_src.registeredAppStore){
									WebDatabase.SearchWindow();   // will exercises from website	
								}else
									WebDatabase.RegistrationFromAS(); 
							}else{
								if ( Store_src.registeredOK){
									WebDatabase.SearchWindow();   // will exercises from website
								}else
									Alert.alert(lang_src.regNeeded);
							}
						}	
							
						
						ReadDirectory();
			

						// The content height comes from scrollViewHeight, which the loop below
						// updates, so a change in file count shows in the scroll range from the
						// next GUI event.
						scrollViewVectorOverview = GUI.BeginScrollView (new Rect (130, 75, Screen.width-300, Screen.height-400), scrollViewVectorOverview, new Rect (0, 0, 760, scrollViewHeight),false,false);
						
						// x counts drawn rows and allows at most 21 (0 to 20); i becomes false if
						// the first list entry comes round again, which stops further rows. Only
						// entries containing ".txt" are shown, and the log file is excluded.
						bool i = true;
						int x = 0;
						
						foreach (string fileName in Store_src.filesList){		// lade gespeicherte Übungen als Button)
							scrollViewHeight = Store_src.filesList.length * 30;
							if (fileName.Equals(Store_src.filesList[0]) && x != 0)
								i = false;
							if ( x <= 20 && i == true && fileName.Contains(".txt") && fileName != "" + Store_src.pathChar + "output_log.txt") {
								// The label drops the extension and separators, e.g.
								// "/Spanish.txt" is shown as "Spanish".
								string n = fileName.Replace(".txt", String.Empty);
								n = n.Replace("/", String.Empty);
								n = n.Replace("\\", String.Empty);

								// Playing reads the text and progress with OpenFileAndPlay,
								// rewrites the file to 50 rows with
								// ImportAndParseDataFromDirectory, then loads level 1;
								// DontDestroyOnLoad keeps this component running there.
								if (GUI.Button(new Rect(50,x*26,400,30),"" + n) ){			//	Button lädt Exercise 
									OpenFileAndPlay(fileName);
									
									ImportAndParseDataFromDirectory(fileName);
		
									Application.LoadLevel (1);										// go to Game
									editorOpen = false;
									playModeOn = true;
									
									WebDatabase.wwwOff();
									
								}
								

								// löschen
								if (GUI.Button(new Rect(666, x*26, 90,30), lang_src.buEntferne) ){

									// Removes the exercise together with its progress file and its
									// audio folder.
									DeleteFile(fileName, true, true);
									
									i = true;										// alle Einträge auf das Anfangssignal setzen
									x = 0;
									
									WebDatabase.wwwOff();
								}
								
								// edit
								if (GUI.Button(new Rect(452, x*26, 90,30), lang_src.buEditiere) ){

									String aktPath = Store_src.fileDataPath;
							
									// Entries from ReadDirectory start with the separator, so
									// appending them to fileDataPath gives the full path that
									// OpenFile expects.
									OpenFile(aktPath + fileName); 	// edit own file
									
									i = true;										// alle Einträge auf das Anfangssignal setzen
									x = 0;
									
									WebDatabase.wwwOff();
								}
								
								
								// send file
								if (GUI.Button(new Rect(544, x*26, 120,30), lang_src.buSende) ){
									if (VersionAppStore){
										if (Store_src.registeredAppStore){
											WebDatabase.SendWindow(fileName);
										}else
											WebDatabase.RegistrationFromAS(); 
									}else{
										if ( Store_src.registeredOK){
											WebDatabase.SendWindow(fileName);
										}else
											Alert.alert(lang_src.regNeeded);
									}
								}																
								x++;																					// jeder Durchlauf um 1 zusätzlich nach unten verschoben, 
							}
						 }	
						GUI.EndScrollView();	 
					}
					 
			
			
					
					if (editorOpen == true && !playModeOn){
						// The inner area is 1350 pixels high because the last of the 50 rows
						// starts at (49+1)*25+65 = 1315 and is 25 pixels tall.
						scrollViewVector = GUI.BeginScrollView (new Rect (25, 70, 600, Screen.height-100), scrollViewVector, new Rect (0, 0, 580, 1350),false,false);						
						
			
						
						// title
						GUI.SetNextControlName("Store_src.titelDerUebung");
						Store_src.titelDerUebung = GUI.TextField(new Rect(35, 0, 248, 30), Store_src.titelDerUebung); // vocworld
						GUI.Box(new Rect(0,0,33,30),"Ex:");
						
						
						// speichern
						if(GUI.Button(new Rect(285, 2, 122, 30), lang_src.buImport)){
			
							
							// Only rows whose foreign word is neither empty nor a single space are
							// saved, each as "word\ttranslation\r"; for example the rows ("casa",
							// "house") and (" ", " ") produce just "casa\thouse\r". Group values
							// are not written by this save.
							for(int x = 0; x<50 ; x++ ){
								if (!String.Empty.Equals(Store_src.editA[x]) && !" ".Equals(Store_src.editA[x])){
								editedText = editedText + Store_src.editA[x] + "\t" + Store_src.editB[x] + "\r";
								}
							}	
							
							// vocworld
							SaveFile(editedText, Store_src.titelDerUebung.Replace(".txt", String.Empty), false);
							
							
							// Closing the editor and raising the parse flag makes the next opened
							// file be parsed afresh.
							editorOpen = false;

							initialLoadFileGeladen = true;
		
						}
						
						
						
						// abbrechen
						if(GUI.Button(new Rect(408, 2, 122, 30), lang_src.buabort)){
							// Discards the edit and the title without writing anything.
							editedText = String.Empty;
							Store_src.titelDerUebung = String.Empty;
							editorOpen = false;
							initialLoadFileGeladen = true;
						}
						
						GUI.Box(new Rect(35,60,248,30),"" + lang_src.tiFremdsprache);
						GUI.Box(new Rect(285,60,248,30),"" + lang_src.tiMuttersprache);
						// Swaps the two language columns in all 50 rows; the group column in editC
						// stays where it was.
						if (GUI.Button(new Rect(160,30,248,30),lang_src.swapLang)){
							for(int c = 0 ; c<50 ; c++ ){
								
								object swap = Store_src.editA[c];
								Store_src.editA[c] = Store_src.editB[c];
								Store_src.editB[c] = swap;
							}
						}
						

		
					// Die zu übenden Wörter in das Edit-Feld laden und in edit abgleichen	
						if (initialLoadFileGeladen){						// fileReload wird nur true beim ersten Laden einer Datei
							// All 50 rows are cleared first so no row from an earlier file
							// survives.
							for(int x = 0 ; x<50 ; x++ ){
								Store_src.editA[x] = String.Empty;
								Store_src.editB[x] = String.Empty;
								Store_src.editC[x] = 0;  
							}																	// hier wird gelöscht
							int z = 0;
							int y = 0; int c = 0;
							string[] lines = null;
							string[] parts = null;
								// "\n\r" and "\r\n" are turned into "\r" before lone "\n", so each
								// pair becomes one break; e.g. "a\tb\r\nc\td" becomes "a\tb\rc\td"
								// and splits into two rows.
								fileContents = fileContents.Replace("\n\r", "\r");
								fileContents = fileContents.Replace("\r\n", "\r");
								fileContents = fileContents.Replace("\n", "\r");
								lines = fileContents.Split("\r"[0]);
								foreach (string line in lines){
									if (!String.IsNullOrEmpty(line) && z < 50){
										parts = line.Split("\t"[0]);
								
										if (parts[0] != String.Empty || parts[0] != " "){
											Store_src.editA[z] = parts[0];
											// A line without a tab gets an empty second column; the
											// third column, if present, is the group, otherwise group 0.
											Store_src.editB[z] = parts.GetLength(0) > 1 ? parts[1].Replace("\r", String.Empty) : String.Empty;
								
											if (parts.GetLength(0) > 2){
												Store_src.editC[z] = parts[2].Replace("\r", String.Empty);
											}else {												// if group is missing all entries get group0
												Store_src.editC[z] = 0;
												// Tells the file window to close once the loaded
												// text has been taken into the edit rows.
												SendMessage("CloseFileWindow");
											}
											z++;
										}
										else{
											z--;
										}
										
										
										// The vocabulary count is set from the rows read only when
										// no progress file exists for this title; otherwise the
										// count loaded from that file stays.
										if (!File.Exists(Store_src.fileDataPath + Store_src.pathChar + "Prefs" + Store_src.titelDerUebung)){
											Store_src.endOfVocables = z;
										}
						
								}
							}

		
							// Fewer than 25 rows are padded by repeating the list from row 0. With
							// 3 rows, rows 3 to 24 receive rows 0 to 21, which cycle through the
							// three words; the z-- leaves z at 24, so the next loop fills rows 24
							// to 49 from rows 0 to 25.
							if ( z < 25){
								for (int g = z ; g < 25 ; g++ ){
									Store_src.editA[z] = Store_src.editA[y];
									Store_src.editB[z] = Store_src.editB[y];
									if (parts.GetLength(0) > 2){
										Store_src.editC[z] = Store_src.editC[y];
									}else Store_src.editC[z] = 0;
									z++;
									y++;
									

							}
							z--;
							}
							
							// Any remaining rows up to 50 are filled by copying from row 0 onward,
							// e.g. with 30 rows read, rows 30 to 49 receive rows 0 to 19.
							if ( z < 50){
								for (int h = z ; h < 50 ; h++ ){
									Store_src.editA[z] = Store_src.editA[c];
									Store_src.editB[z] = Store_src.editB[c];
									if (parts.GetLength(0) > 2){
										Store_src.editC[z] = Store_src.editC[c];
									}else Store_src.editC[z] = 0;
									z++;
									c++;
									

							}
							z--;
							}
							z = 0;
							y = 0;
							c = 0;
							initialLoadFileGeladen = false;
							editedText = String.Empty;
						}
						
						// Row x is drawn at y = (x+1)*25+65, so row 0 sits at 90, just below the
						// column headers at 60; the numbers shown start at 1.
						for (int x = 0; x<50; x++){
							GUI.Box(new Rect(0, (x+1)*25 + 65, 30, 25), "" + (x+1));
							Store_src.editA[x] = GUI.TextField(new Rect(35, (x+1)*25 + 65, 248, 25), (string)Store_src.editA[x]); // vocworld Edit-Field
							Store_src.editB[x] = GUI.TextField(new Rect(285, (x+1)*25 + 65, 248, 25), (string)Store_src.editB[x]);
						}
						
						GUI.EndScrollView();	
						
					}
					
				// Die Fenstergröße variiert je nach Bildschirmauflösung - Besonderheit bei mehreren Screens
				
					if (GUI.Button(new Rect(Screen.width/2 + 350,Screen.height-65,120,30), lang_src.buBeenden)){ // Ende-Button
					// hier wird beendet und noch die letzen Prefferences gespeichert
						if (Application.loadedLevel != 0){
							// Outside the menu level the current progress is written before
							// quitting, and the title is cleared so saveGameParametersInPrefs does
							// nothing if it is called again.
							saveGameParametersInPrefs(Store_src.titelDerUebung);					// PlayerPrefs sind nur im Spiel vorhanden
							Store_src.titelDerUebung = String.Empty;
						}
						
						PlayerPrefs.Save();
						Application.Quit();  				// Beenden
					}
						
					
					// das im Spiel oder beenden mit Makierung eintragen
					
					
					if (Application.loadedLevel != 0){
						
						if (GUI.Button(new Rect(Screen.width/2+350,Screen.height-65, 120, 30), lang_src.buBeenden)){
							PlayerPrefs.Save();
							Application.Quit();
						}
						
						if (GUI.Button(new Rect(Screen.width/2+350,Screen.height-90,120,20), "vocab-trainer.example", myLernweltGUI)) {
							Application.OpenURL("http://www.vocab-trainer.example/");
						};
					}
						
					else{
						
						// my Homepage Links
						
						if (GUI.Button(new Rect(Screen.width - 130, 25,120, 20), "vocab-trainer.example", myLernweltGUI)) {
							Application.OpenURL("http://www.vocab-trainer.example/");
						};
						
						
						if (GUI.Button(new Rect(Screen.width - 160, Screen.height - 50,160, 20), "© 2011 A. Author", myLernweltGUI)) {
							Application.OpenURL("http://www.author-site.example/");
						};
						}
			}
		}
	}
	

	public virtual void  Update (){
			
		
		// LÖsche Maus bei jeder Eingabe aus Textfield --> löst anscheinend Eingebe eines temporären Zeichens aus - ändert auch execute on startup im Editor
		if ( Input.anyKeyDown) 
			GUI.FocusControl("mailTextfield");
	
	
		// GetKey stays true while Escape is held, so this block runs on the first frame it is
		// down: progress is saved when in a game level, the option values are stored, and the
		// application quits.
		if (Input.GetKey ("escape")){										// beim Escapen, bzw. beim Beenden werden noch die letzen Prefferences gespeichert
				if (Application.loadedLevel != 0){
					// vocworld
					saveGameParametersInPrefs(Store_src.titelDerUebung);
					Store_src.titelDerUebung = String.Empty;

				}

			PlayerPrefs.SetInt("maxTest",Store_src.maxTestTries);
			PlayerPrefs.SetInt("maxEnergy",Store_src.maxEnergyCount);
			PlayerPrefs.Save();
				
			Application.Quit();
		}
	}
	
	
	
	
	
	
	// use this method to create the new Exercise
	public virtual void  ImportAndParseDataFromDirectory ( String fileName  ){
		for(int x = 0 ; x<50 ; x++ ){
			Store_src.editA[x] = String.Empty;
			Store_src.editB[x] = String.Empty;
			Store_src.editC[x] = 0;  
		}																				// hier wird gelöscht
		
		int z = 0;
		int y = 0; int i = 0;
		string[] lines = null;
		string[] parts = null;
			
			fileContents = fileContents.Replace("\n\r", "\r");
			fileContents = fileContents.Replace("\r\n", "\r");
			fileContents = fileContents.Replace("\n", "\r");
			lines = fileContents.Split("\r"[0]);
			
			foreach (string line in lines){
				if (!String.IsNullOrEmpty(line) && z < 50){
					parts = line.Split("\t"[0]);
					
					// Unlike the editor, only a truly empty first column or a missing tab skips a
					// line; a single space counts as a word.
					if (parts[0] != String.Empty && parts.GetLength(0) > 1){
						Store_src.editA[z] = parts[0];
						Store_src.editB[z] = parts[1].Replace("\r", String.Empty);

						if (parts.GetLength(0) > 2)
							Store_src.editC[z] = parts[2].Replace("\r", String.Empty);
						else Store_src.editC[z] = 0; 
						
						z++;
					}
					// Runs for each non-empty line, so without a progress file endOfVocables ends
					// up as the number of rows taken; with one, the value read by OpenFileAndPlay
					// is kept.
					if (!File.Exists(Store_src.fileDataPath + Store_src.pathChar + "Prefs" + Store_src.titelDerUebung)){
						Store_src.endOfVocables = z;
					}
				}
			}

			if ( z < 25){
				for (int u = z ; u < 25 ; u++ ){
					Store_src.editA[z] = Store_src.editA[y];    					// nochmals ein EditArray in das Hauptarray schieben
					Store_src.editB[z] = Store_src.editB[y];
					if (parts.GetLength(0) > 2)
						Store_src.editC[z] = Store_src.editC[y];
					else Store_src.editC[z] = 0; 
					z++;
					y++;
					}
			z--;											// zähler um 1 korrigieren, nicht korrigiert im vorhergehenden for-loop, da for die Wörter übernimmt und dann erhöht wird
			}
			
			if ( z < 50){
				for (int u = z ; u < 50 ; u++ ){
					Store_src.editA[z] = Store_src.editA[i];    					// nochmals ein EditArray in das Hauptarray schieben
					Store_src.editB[z] = Store_src.editB[i];
					if (parts.GetLength(0) > 2)
						Store_src.editC[z] = Store_src.editC[i];
					else Store_src.editC[z] = 0; 
					z++;
					i++;
					}
			z--;											// zähler um 1 korrigieren, nicht korrigiert im vorhergehenden for-loop, da for die Wörter übernimmt und dann erhöht wird
			}
		
		
		z = 0;
		y = 0;
		i = 0;
		editedText = String.Empty;
		
		
		for (int x = 0; x<50; x++){
			editedText = editedText + Store_src.editA[x] + "\t" + Store_src.editB[x] + "\t" + Store_src.editC[x] + "\r";
		}
		
		// withPrefs is false, so replacing the old file keeps its progress file.
		SaveFile(editedText, fileName.Replace(".txt", String.Empty), false);

	}
	

	// use this methode to open a File and put it into the buffer
	public virtual void  OpenFile ( String pathToFile  ){
		int i = pathToFile.LastIndexOf((char)Store_src.pathChar);
	    Store_src.titelDerUebung = "" + pathToFile.Substring(i+1, pathToFile.Length - i - 5) ;
		
		StreamReader sr = new StreamReader(pathToFile,Encoding.UTF8);
		fileContents = sr.ReadToEnd();
		sr.Close();
		
		editorOpen = true;
		initialLoadFileGeladen = true;			// read the file to store
    }




	// use this method to create a new folder
	public virtual void  OpenFolder ( String pathToFolder  ){
		PlayerPrefs.SetString("VocworldDataFolder", pathToFolder);
		Store_src.fileDataPath = pathToFolder;
		
		if(!Store_src.folderPathIsSet){
			setDataFolder(pathToFolder);
			Store_src.folderPathIsSet = true;
		}
		PlayerPrefs.Save();
		
	}
	
	
	
	/// <summary>
	/// Opens the editor with 24 rows of " \t ", four literals of six rows each; the single spaces
	/// are skipped on save, so untouched rows are not written.
	/// </summary>
	public virtual void  OpenEmptyExercise (){
		fileContents = " \t \r \t \r \t \r \t \r \t \r \t \r" +
					   " \t \r \t \r \t \r \t \r \t \r \t \r" +
					   " \t \r \t \r \t \r \t \r \t \r \t \r" +
					   " \t \r \t \r \t \r \t \r \t \r \t \r";
	
	
		Store_src.titelDerUebung = "Title";
		editorOpen = true;
		initialLoadFileGeladen = true;			// read the file to store
	}
	
	
	
	
	/// <summary>
	/// Static so web download code can hand over a downloaded exercise and its title; it opens the
	/// editor and requests a parse just as OpenFile does.
	/// </summary>
	public static void  SetFileImportFromWWW ( String wwwFile,   String wwwTitelfile  ){
		fileContents = wwwFile;
		Store_src.titelDerUebung = wwwTitelfile;
		editorOpen = true;
		initialLoadFileGeladen = true;			// read the file to store;
	}
	
	
	
	// öffnet das file für das Spiel
	public virtual String OpenFileAndPlay ( String fileName  ){ //vocworld
			String result = null;
			String t= null;
			
			result = fileName.Replace(" ", String.Empty);
			t = result.Replace("\r", String.Empty);
			Store_src.prefName = t;
			
			Store_src.titelDerUebung = fileName;

			String aktPath = Store_src.fileDataPath + fileName;
			StreamReader sr = new StreamReader(aktPath,Encoding.UTF8);
			fileContents = sr.ReadToEnd();
			sr.Close();
			
			
			// vocworld
			aktPath = Store_src.fileDataPath;

			String eCA = fileName.Replace(".txt", String.Empty);
			Store_src.dirAudio = "file://" + aktPath + eCA + Store_src.pathChar;
			
			if(Directory.Exists(aktPath + eCA))
			    Store_src.audioActiv = true;
			else 
				Store_src.audioActiv = false;
			
		// Prefs
		
			aktPath = Store_src.fileDataPath;
		
			
			aktPath = aktPath + Store_src.pathChar + "Prefs" + Store_src.titelDerUebung;
			if(File.Exists(aktPath)){
				StreamReader stReader = new StreamReader(aktPath,Encoding.UTF8);
				String lineSt = null;
				lineSt = stReader.ReadToEnd();
				stReader.Close();
			
				// The progress file holds CR-separated values in the order
				// saveGameParametersInPrefs writes them: vocabulary count, position x, y and z,
				// cocos, energy, time, area, doors and, when present, finished games.
				String[] m = lineSt.Split("\r"[0]);
				Store_src.endOfVocables = Convert.ToInt32(m[0]);		// ...setze position, lader die file entweder von Hand oder per PlayerPrefs
				Store_src.wo.x = UnityScript.Lang.UnityBuiltins.parseFloat(m[1]);
				Store_src.wo.y = UnityScript.Lang.UnityBuiltins.parseFloat(m[2]);
				Store_src.wo.z = UnityScript.Lang.UnityBuiltins.parseFloat(m[3]);
				Store_src.cocosCount = Convert.ToInt32(m[4]);
				Store_src.energyCount = Convert.ToInt32(m[5]);
				Store_src.timeCount = Convert.ToInt32(m[6]);
				Store_src.actArea = Convert.ToInt32(m[7]);
				Store_src.openDoors = Convert.ToInt32(m[8]);
				if (m.Length > 9)
					Store_src.finishedGames = Convert.ToInt32(m[9]);
			
			}else {
				// Without a progress file the game starts from these fixed start values.
				Store_src.wo.x = 308f;
				Store_src.wo.y = 52f;
				Store_src.wo.z = 349.5f;
				Store_src.cocosCount = 4;
				Store_src.energyCount = 2;
				Store_src.timeCount = 0;
				Store_src.actArea = 0;
				Store_src.openDoors = 0;
				Store_src.finishedGames = 0;
				
			}

		
		return null;

	}
	
	
	
	
	// save File Organisation Script use this Methode to save a new exercise to the harddrive
	public static void SaveFile( String importText,	 String fileName, bool withPrefs  ){
	
		fileName = fileName.Replace("" + Store_src.pathChar, String.Empty);	
		fileName = fileName.Replace(".txt", String.Empty);
		
		if (fileName == String.Empty)
			fileName = "untitled";
		
		
		if (importText == String.Empty)
			importText = "?\t?\n?\t?\n?\t?\n?\t?";
		


		
		//if fileName is an update, first the old file has to be deleted
		if (checkSimilarEntries(Store_src.filesList, fileName))
		DeleteFile(fileName, withPrefs, false);
		
		fileName =  Store_src.pathChar + fileName + ".txt";

		String aktPath = Store_src.fileDataPath + fileName;
		StreamWriter stWriter = new StreamWriter(aktPath);
		
		stWriter.WriteLine(importText);
		
		stWriter.Flush();
		stWriter.Close();
	}
		
	
	
	
	// use this to check if vocable name already exists
	public static bool checkSimilarEntries ( UnityScript.Lang.Array listing,  String searchString  ){
		// Contains is a substring test, so searching "Spanish" matches "/Spanish.txt" and also
		// "/OldSpanish.txt".
		foreach (string i in listing){
			if(i.Contains(searchString + ".txt")){
			return true;
			}
		}
		return false;
	}
	
	
	// use this method to read all the filenames into an array
	public virtual void  ReadDirectory (){
	bool entsperren = true;
	
	String aktPath = Store_src.fileDataPath;
	DirectoryInfo di = new DirectoryInfo(aktPath);
	FileInfo[] rgFiles = di.GetFiles();
	int x = 0;
	
	    foreach(FileInfo fi in rgFiles){
				String n = fi.ToString();
				n = n.Replace("" + Store_src.fileDataPath, String.Empty);
			if (x <= 1)
				Store_src.filesList.Push(n);
			else 
				if (x > 1 && Store_src.registeredOK == entsperren)  // this will end the registration bypassing
					Store_src.filesList.Push(n);
				
			x++;
	
		}
	}
	
	
	/// <summary>
	/// Deletes "name.txt" from the data folder after reducing the name to its bare form, so
	/// "/Spanish.txt", "Spanish.txt" and "Spanish" all address the same file.
	/// </summary>
	public static void  DeleteFile ( String filename,  bool withPrefs,  bool withAudio  ){
		String aktPath = Store_src.fileDataPath + Store_src.pathChar;
		
		filename = filename.Replace("" + Store_src.pathChar, String.Empty);
		filename = filename.Replace(".txt", String.Empty);
		filename = filename + ".txt";
		
		
		// An empty name reduces to ".txt"; then nothing is deleted and the audio and progress
		// steps are switched off too.
		if (filename != ".txt")
		File.Delete(aktPath + filename);
		else {
			withAudio = false;
			withPrefs = false;
		}
		
		
		// The audio folder carries the exercise name and is removed with everything inside it.
		if (withAudio){	
			String aktPath2 = filename.Replace(".txt", String.Empty);
			if (Directory.Exists(aktPath + aktPath2))
			Directory.Delete(aktPath + aktPath2, true);
		}
		
		// Removes the progress file from the Prefs subfolder, the path that
		// saveGameParametersInPrefs writes to.
		if (withPrefs){ 
		aktPath = aktPath + Store_src.pathChar + "Prefs" + Store_src.pathChar;
		File.Delete(aktPath + filename);
		}
		
	}
	
	
	
	/// <summary>
	/// Every "VocworldData" is removed from the path before it is appended once, so both "/data/"
	/// and "/data/VocworldData" give "/data/VocworldData". A new folder also gets a Prefs subfolder
	/// and a template exercise file; in every case fileDataPath is set to the result, which is also
	/// returned.
	/// </summary>
	public virtual System.String setDataFolder ( String path  ){				// läuft nach neustart nochmal durch
		path = path.Replace("" + "VocworldData", String.Empty);
		String aktPath = path + "VocworldData";
		if (!Directory.Exists(aktPath)){
			Directory.CreateDirectory(aktPath);
			Directory.CreateDirectory(aktPath + Store_src.pathChar + "Prefs");
			String i = "zero\t0\rone\t1\rtwo\t2\rthree\t3\rfour\t4\rfive\t5\rsix\t6\rseven\t7\reight\t8\rnine\t9\rten\t10\releven\t11\rtwelve\t12\rthirteen\t13\rfourteen\t14\rfifteen\t15\rsixteen\t16\rseventeen\t17\reighteen\t18\rnineteen\t19\rtwenty\t20\rtwenty one\t21\rtwenty two\t22\rtwenty three\t23\rtwenty four\t24\rtwenty five\t25\rtwenty six\t26\rtwenty seven\t27\rtwenty eight\t28\rtwenty nine\t29\rthirty\t30\rthirty one\t31\rthirty two\t32\rthirty three\t33\rthirty four\t34\rthirty five\t35\rthirty six\t36\rthirty seven\t37\rthirty eight\t38\rthirty nine\t39\rforty\t40\rforty one\t41\rforty two\t42\rforty three\t43\rforty four\t44\rforty five\t45";
				
			String x = aktPath + Store_src.pathChar + "Template Numbers EN.txt";
			StreamWriter stWriter = new StreamWriter(x);
			stWriter.WriteLine(i, Encoding.UTF8);
			stWriter.Flush();
			stWriter.Close();
		}
		
		
		Store_src.fileDataPath = aktPath;
		return aktPath;
	}
	
	
	
	/// <summary>
	/// Writes the current progress under the current title, ignoring the parameter, and does
	/// nothing when the title is empty. The time saved is the stored count plus the seconds since
	/// the level loaded, truncated: 120 and 35.7 give 155.
	/// </summary>
	public static void  saveGameParametersInPrefs ( String uebungsTitel  ){
		if (Store_src.titelDerUebung != String.Empty){
				String i = String.Empty;
				i = i + (Store_src.endOfVocables + "\r");
				// A height of zero or less is replaced by a fixed start position so the next game
				// does not start at an invalid spot.
				if (!(Store_src.wo.y > 0))
					Store_src.wo = new Vector3(308.2f, 52f, 349.6f);
				i = i + (Store_src.wo.x + "\r");
				i = i + (Store_src.wo.y + "\r"); 
				i = i + (Store_src.wo.z + "\r");
				i = i + (Store_src.cocosCount + "\r");
				i = i + (Store_src.energyCount + "\r");
				i = i + ((int)(Store_src.timeCount + Time.timeSinceLevelLoad) + "\r");
				i = i + (Store_src.actArea + "\r");
				i = i + (Store_src.openDoors + "\r");
				i = i + (Store_src.finishedGames);
	
				String aktPath = Store_src.fileDataPath + Store_src.pathChar +"Prefs"+Store_src.titelDerUebung;
	
				StreamWriter stWriter = new StreamWriter(aktPath);
				stWriter.WriteLine(i, Encoding.UTF8);
				stWriter.Flush();
				stWriter.Close();
		}
	}
	

	// import personal language settings
	public virtual void  ImportLanguageData (){
	    // An optional personal language file in Prefs is read as UTF-8 and passed whole to
	    // lang_src; without it the built-in texts stay.
	    String path = Store_src.fileDataPath + Store_src.pathChar + "Prefs" + Store_src.pathChar + "personallanguage.txt";
		if (File.Exists(path)){
			String lingua = null;
			StreamReader sr = new StreamReader(path,Encoding.UTF8);			// use UTF format for Umlaute
			lingua = sr.ReadToEnd();
			sr.Close();

			lang_src.SetLanguageFromExternal(lingua);
		}

	}
	
	
	public virtual void  DoMyHelpWindow (){
		// The five help texts are shown one after another with a blank line between each.
		GUI.Label(new Rect(20,25,860,450),"" + lang_src.help1 + "\n\n" + lang_src.help2 + "\n\n" + lang_src.help3 + "\n\n" + lang_src.help4 + "\n\n" + lang_src.help5);	
			
						
		if (GUI.Button(new Rect(350,380,200,30), "Vocworld support"))
			Application.OpenURL("http://www.vocab-trainer.example/support.html");
						
        // Clearing the flag makes OnGUI stop drawing the window on its next pass.
        if (GUI.Button(new Rect(400,450,100,30), "OK"))
			helpwindowopen = false;
	}
	
	
	/// <summary>
	/// Stopping by name before starting restarts the fade from full opacity when Fade is called
	/// again during a fade.
	/// </summary>
	public virtual void  Fade (){
		StopCoroutine ("FadeAlpha");
		StartCoroutine ("FadeAlpha");
	}
	
	
	
	/// <summary>
	/// Keeps the message fully visible for 5 seconds, then lowers alpha by deltaTime/4 each frame,
	/// so it fades out over about 4 seconds before the text is cleared.
	/// </summary>
	public virtual IEnumerator FadeAlpha (){
		alpha = 1.0f;
		yield return new WaitForSeconds (5); 
		alpha = 1.0f;
		while (alpha > 0){
		    yield return null;
			alpha -= Time.deltaTime / 4;
		}
		message = String.Empty;
	}
	
	
}
