/*
 * An in-game panel for exchanging vocabulary lists with a web server: uploading the current list,
 * searching the server, downloading, rating or reporting a result, and a two-stage registration
 * form. Static flags pick which panel OnGUI draws each frame, and the static text fields are
 * shared between the panels and the coroutines that post them. Uploading runs SendWindow, then
 * CheckFields, then CheckFilenameInDatabase, then SendDataToDatabase. Searching runs
 * CheckSearchFields, then SearchFilesInDatabase, which fills wwwOverview and switches to the
 * result list, where each row can start GetFileFromDatabase, RateFileFromDatabase or
 * AlertBadFileFromDatabase. wwwOff closes the panels and empties the shared state.
 */
using System;
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Most state is static, so every instance of the component shares the open panel, the field texts
/// and the search results, while the coroutines run on the instance whose OnGUI started them.
/// </summary>
[Serializable]
public class WebDatabase : MonoBehaviour {
	
	/// <summary>
	/// Die WWW Fenster
	/// </summary>
	public static bool sendWindow = false;
	/// <summary>
	/// sendWindow, searchWindow and choseWindow are set as a group, so OnGUI's if/else chain draws
	/// at most one of them; registerWindow is drawn only while all three are false.
	/// </summary>
	public static bool searchWindow = false;
	public static bool choseWindow = false;
	public static bool registerWindow = false;
	public static bool registerHalf = false;
	/// <summary>
	/// Set when the server answered that the built title already exists; the next send attempt then
	/// skips that answer and uploads anyway.
	/// </summary>
	public static bool titelExists = false;
	/// <summary>
	/// Output of CheckFields and CheckSearchFields, read right after the call to decide whether to
	/// start a request.
	/// </summary>
	public static bool fieldsFull = false;
	/// <summary>
	/// Path passed to SendWindow, relative to Store_src.fileDataPath.
	/// </summary>
	public static string sendFileName;
	/// <summary>
	/// Tab-separated word pairs built by PrepareToSendFile when the send panel opens, so the upload
	/// holds the file's content as it was at that moment.
	/// </summary>
	public static string sendFile;
	public GUISkin metalSkin;
	public static string alertText = "";
	public static string titelTextfield = "";
	public static string niveauTextfield = "";
	public static string lang1Textfield = "";
	public static string lang2Textfield = "";
	public static string vornameTextfield = "";
	public static string nachnameTextfield = "";
	public static string mailTextfield = "";
	public static string mail2Textfield = "";
	public static string regTextfield ="";
	public Vector2 scrollViewVec = Vector2.zero ; // Vektor zur platzierung der Scroll View
	/// <summary>
	/// Content height of the first scroll view; the send and search panels fix it, and the result
	/// list grows it with the number of results.
	/// </summary>
	public int scrollViewHeight2 = 200	; //Vektor zur Berechnung der Scrollview-Höhe1
	public Vector2 scrollView2Vec = Vector2.zero ; // Vektor zur platzierung der Scroll View2
	/// <summary>
	/// Holds result titles without ".txt"; it is cleared at the start of every search and by
	/// wwwOff.
	/// </summary>
	public static UnityScript.Lang.Array wwwOverview = new UnityScript.Lang.Array(); //Für die Suchantwort
	public int fehlermeldung; //Counter für die Fehlermeldung, damit sie nur 1x ausgelöst wird pro Spielstart
	/// <summary>
	/// Reference table of language names and two-letter codes, each line name, tab and code, shown
	/// beside the panels to help fill in the language fields.
	/// </summary>
	public static string ISOKurzzeichen =	"(Afan) Oromo	  OM" +"\n" +
											"Abkhazian	  AB" +"\n" +
											"Afar	  AA" +"\n" +
											"Afrikaans	  AF" +"\n" +
											"Albanian	  SQ" +"\n" +
											"Amharic	  AM" +"\n" +
											"Arabic	  AR" +"\n" +
											"Armenian	  HY" +"\n" +
											"Assamese	  AS" +"\n" +
											"Aymara	  AY" +"\n" +
											"Azerbaijani	  AZ" +"\n" +
											"Bashkir	  BA" +"\n" +
											"Basque	  EU" +"\n" +
											"Bengali	  BN" +"\n" +
											"Bhutani	  DZ" +"\n" +
											"Bihari	  BH" +"\n" +
											"Bislama	  BI" +"\n" +
											"Breton	  BR" +"\n" +
											"Bulgarian	  BG" +"\n" +
											"Burmese	  MY" +"\n" +
											"Byelorussian	  BE" +"\n" +
											"Cambodian	  KM" +"\n" +
											"Catalan	  CA" +"\n" +
											"Chinese	  ZH" +"\n" +
											"Corsican	  CO" +"\n" +
											"Croatian	  HR" +"\n" +
											"Czech	  CS" +"\n" +
											"Danish	  DA" +"\n" +
											"Dutch	  NL" +"\n" +
											"English	  EN" +"\n" +
											"Esperanto	  EO" +"\n" +
											"Estonian	  ET" +"\n" +
											"Faeroese	  FO" +"\n" +
											"Fiji	  FJ" +"\n" +
											"Finnish	  FI" +"\n" +
											"French	  FR" +"\n" +
											"Frisian	  FY" +"\n" +
											"Galician	  GL" +"\n" +
											"Georgian	  KA" +"\n" +
											"German	  DE" +"\n" +
											"Greek	  EL" +"\n" +
											"Greenlandic	  KL" +"\n" +
											"Guarani	  GN" +"\n" +
											"Gujarati	  GU" +"\n" +
											"Hausa	  HA" +"\n" +
											"Hebrew (former iw)	  HE" +"\n" +
											"Hindi	  HI" +"\n" +
											"Hungarian	  HU" +"\n" +
											"Icelandic	  IS" +"\n" +
											"Indonesian (former in)	  ID" +"\n" +
											"Interlingua	  IA" +"\n" +
											"Interlingue	  IE" +"\n" +
											"Inupiak	  IK" +"\n" +
											"Inuktitut (Eskimo)	  IU" +"\n" +
											"Irish	  GA" +"\n" +
											"Italian	  IT" +"\n" +
											"Japanese	  JA" +"\n" +
											"Javanese	  JW" +"\n" +
											"Kannada	  KN" +"\n" +
											"Kashmiri	  KS" +"\n" +
											"Kazakh	  KK" +"\n" +
											"Kinyarwanda	  RW" +"\n" +
											"Kirghiz	  KY" +"\n" +
											"Kirundi	  RN" +"\n" +
											"Korean	  KO" +"\n" +
											"Kurdish	  KU" +"\n" +
											"Laothian	  LO" +"\n" +
											"Latin	  LA" +"\n" +
											"Latvian, Lettish	  LV" +"\n" +
											"Lingala	  LN" +"\n" +
											"Lithuanian	  LT" +"\n" +
											"Macedonian	  MK" +"\n" +
											"Malagasy	  MG" +"\n" +
											"Malay	  MS" +"\n" +
											"Malayalam	  ML" +"\n" +
											"Maltese	  MT" +"\n" +
											"Maori	  MI" +"\n" +
											"Marathi	  MR" +"\n" +
											"Moldavian	  MO" +"\n" +
											"Mongolian	  MN" +"\n" +
											"Nauru	  NA" +"\n" +
											"Nepali	  NE" +"\n" +
											"Norwegian	  NO" +"\n" +
											"Occitan	  OC" +"\n" +
											"Oriya	  OR" +"\n" +
											"Pashto, Pushto	  PS" +"\n" +
											"Persian	  FA" +"\n" +
											"Polish	  PL" +"\n" +
											"Portuguese	  PT" +"\n" +
											"Punjabi	  PA" +"\n" +
											"Quechua	  QU" +"\n" +
											"Rhaeto-Romance	  RM" +"\n" +
											"Romanian	  RO" +"\n" +
											"Russian	  RU" +"\n" +
											"Samoan	  SM" +"\n" +
											"Sangro	  SG" +"\n" +
											"Sanskrit	  SA" +"\n" +
											"Scots Gaelic	  GD" +"\n" +
											"Serbian	  SR" +"\n" +
											"Serbo-Croatian	  SH" +"\n" +
											"Sesotho	  ST" +"\n" +
											"Setswana	  TN" +"\n" +
											"Shona	  SN" +"\n" +
											"Sindhi	  SD" +"\n" +
											"Singhalese	  SI" +"\n" +
											"Siswati	  SS" +"\n" +
											"Slovak	  SK" +"\n" +
											"Slovenian	  SL" +"\n" +
											"Somali	  SO" +"\n" +
											"Spanish	  ES" +"\n" +
											"Sudanese	  SU" +"\n" +
											"Swahili	  SW" +"\n" +
											"Swedish	  SV" +"\n" +
											"Tagalog	  TL" +"\n" +
											"Tajik	  TG" +"\n" +
											"Tamil	  TA" +"\n" +
											"Tatar	  TT" +"\n" +
											"Tegulu	  TE" +"\n" +
											"Thai	  TH" +"\n" +
											"Tibetan	  BO" +"\n" +
											"Tigrinya	  TI" +"\n" +
											"Tonga	  TO" +"\n" +
											"Tsonga	  TS" +"\n" +
											"Turkish	  TR" +"\n" +
											"Turkmen	  TK" +"\n" +
											"Twi	  TW" +"\n" +
											"Uigur	  UG" +"\n" +
											"Ukrainian	  UK" +"\n" +
											"Urdu	  UR" +"\n" +
											"Uzbek	  UZ" +"\n" +
											"Vietnamese	  VI" +"\n" +
											"Volapuk	  VO" +"\n" +
											"Welch	  CY" +"\n" +
											"Wolof	  WO" +"\n" +
											"Xhosa	  XH" +"\n" +
											"Yiddish (former ji)	  YI" +"\n" +
											"Yoruba	  YO" +"\n" +
											"Zhuang	  ZA" +"\n" +
											"Zulu	  ZU" +"\n";
	
	
	public virtual void OnGUI ()
	{
		// OnGUI runs several times per frame in immediate mode, so every field is redrawn from the
		// static strings and a button returns true only in the event where it was clicked.
		GUI.skin = metalSkin;
		//Die Scroll Views
		if(WebDatabase.sendWindow || WebDatabase.searchWindow || WebDatabase.choseWindow)
		{
		// The scroll view is placed 25 px from the left and 300 px above the bottom, with a width
		// of the screen minus 195 and a height of 225; its content height is read here, before the
		// branch below sets it, so a new height shows on the next call.
		this.scrollViewVec = GUI.BeginScrollView(new Rect (25, Screen.height - 300,Screen.width - 195,225),this.scrollViewVec,new Rect (0, 0, 870, this.scrollViewHeight2));	
		if (WebDatabase.sendWindow)
		{
			this.scrollViewHeight2 = 200;
			GUI.Box (new Rect (0,0,860,210),"");
			GUI.Box (new Rect (0,0,860,30),lang_src.tiNameSave);
			WebDatabase.titelTextfield = GUI.TextField (new Rect (5,35,200,30),WebDatabase.titelTextfield);
			GUI.Label (new Rect (210,35,655,30),lang_src.tiNameIntroduction);
			WebDatabase.niveauTextfield = GUI.TextField (new Rect (5,65,200,30),WebDatabase.niveauTextfield);
			GUI.Label (new Rect (210,65,655,30),lang_src.tiNiveau);
			WebDatabase.lang1Textfield = GUI.TextField (new Rect (5,95,30,30),WebDatabase.lang1Textfield);
			// Codes are normalized on every redraw, so typing "de x" becomes "DE X", then "DEX",
			// then "DE".
			WebDatabase.lang1Textfield = WebDatabase.lang1Textfield.ToUpper();
			WebDatabase.lang1Textfield = WebDatabase.lang1Textfield.Replace(" ","");
			if(WebDatabase.lang1Textfield.Length > 2) WebDatabase.lang1Textfield = WebDatabase.lang1Textfield.Substring(0,2);
			GUI.Label (new Rect (40,95,825,30),lang_src.tiSprache1);
			WebDatabase.lang2Textfield = GUI.TextField (new Rect (5,125,30,30),WebDatabase.lang2Textfield);
			WebDatabase.lang2Textfield = WebDatabase.lang2Textfield.ToUpper();
			WebDatabase.lang2Textfield = WebDatabase.lang2Textfield.Replace(" ","");
			if(WebDatabase.lang2Textfield.Length > 2) WebDatabase.lang2Textfield = WebDatabase.lang2Textfield.Substring(0,2);
			GUI.Label (new Rect (40,125,825,30),lang_src.tiSprache2);
			if(GUI.Button (new Rect (735,180,120,30),lang_src.buSende))
			{
				// Only a complete form starts the title check; otherwise CheckFields shows the
				// empty-field alert.
				WebDatabase.CheckFields();
				if(WebDatabase.fieldsFull)
				StartCoroutine(CheckFilenameInDatabase(WebDatabase.titelTextfield,WebDatabase.sendFile));
			}
			if (GUI.Button (new Rect (613,180,120,30),lang_src.buChancel))
			WebDatabase.wwwOff();
		}
		else
		if(WebDatabase.searchWindow)
		{
			this.scrollViewHeight2 = 210;
			GUI.Box (new Rect (0,0,860,210),"");
			GUI.Box (new Rect (0,0,860,30),lang_src.tiNameSearch);
			WebDatabase.titelTextfield = GUI.TextField (new Rect (5,35,200,30),WebDatabase.titelTextfield);
			GUI.Label (new Rect (210,35,655,30),lang_src.tiSearch);
			WebDatabase.lang1Textfield = GUI.TextField (new Rect (5,65,30,30),WebDatabase.lang1Textfield);
			WebDatabase.lang1Textfield = WebDatabase.lang1Textfield.ToUpper();
			WebDatabase.lang1Textfield = WebDatabase.lang1Textfield.Replace(" ","");
			if(WebDatabase.lang1Textfield.Length > 2) WebDatabase.lang1Textfield = WebDatabase.lang1Textfield.Substring(0,2);
			GUI.Label (new Rect (40,65,825,30),lang_src.tiSprache1);
			if(GUI.Button (new Rect (735,180,120,30),lang_src.buSende))
			{
				// For a search, one non-empty field is enough.
				CheckSearchFields();
				if(WebDatabase.fieldsFull)
				StartCoroutine(SearchFilesInDatabase());
			}
			if (GUI.Button (new Rect (613,180,120,30),lang_src.buChancel))
			WebDatabase.wwwOff();
		}
		else
		if(WebDatabase.choseWindow)
		{
			// The result panel gets at least 210 px before the box is drawn; the loop below then
			// sets the height that is used from the next call on.
			if(this.scrollViewHeight2 < 210) this.scrollViewHeight2 = 210;
			GUI.Box (new Rect (0,0,900,this.scrollViewHeight2),"");
			GUI.Box (new Rect (0,0,900,30),lang_src.tisearchResult);
			// Row counter: it starts at 2, so the first row sits at y = 52, below the 30 px
			// header, and rows stop after a = 20, so at most 19 results are drawn while the loop
			// still runs over the rest.
			var a = 2;
			var i= 0;
			foreach(var x in WebDatabase.wwwOverview)
			{
				// Each result counts 40 px: 8 results give 320, which is used, while 4 give 160,
				// which is raised to 200.
				i = WebDatabase.wwwOverview.length * 40;
				if(i > 200) this.scrollViewHeight2 = i;	else this.scrollViewHeight2 = 200;
				if(a <= 20)
				{
					if(GUI.Button (new Rect (50, a*26,400,30), (String) x))
					{
					StartCoroutine(GetFileFromDatabase((String) x));
					// Closing the window clears wwwOverview, so the loop stops here. The coroutine
					// already holds its own copy of the title.
					WebDatabase.wwwOff();
					break;
					}
					if(GUI.Button (new Rect (452, a*26,120,30),lang_src.buRateEx))
					{
						// The rating request is not awaited, so the alert appears at once,
						// whatever the server answers.
						RateFileFromDatabase((String) x);
						Alert.alert (lang_src.filegesendet);
					}
					// After one report the report buttons disappear from every row, for as long as
					// this component instance lives.
					if(fehlermeldung == 0) //Wenn die Fehlermeldung noch nicht aufgegangen ist, Bzw. 0 ist
					{
						if(GUI.Button (new Rect (574, a*26,180,30),lang_src.buBadEx))
						{
							AlertBadFileFromDatabase(x);
							Alert.alert (lang_src.filegesendet);
							fehlermeldung += 1; //Sagen, dass die Fehlermeldung nun gesendet wurde
						}
					}
					a+=1;
				}	
			}
			if (GUI.Button (new Rect (756,180,120,30),lang_src.buChancel))
			WebDatabase.wwwOff();
		}
		GUI.EndScrollView();
		// Second scroll view at the right edge, 150 by 225 px, over 3000 px of content, with the
		// vertical scrollbar always shown and the horizontal one only when needed.
		this.scrollView2Vec = GUI.BeginScrollView( new Rect ( (Screen.width - 170), (Screen.height - 300), 150, 225 ), this.scrollView2Vec, new Rect( 0, 0, 200, 3000 ), false, true );
		// The text area's result is written back, so edits to the table stay in the static string
		// for the session.
		WebDatabase.ISOKurzzeichen = GUI.TextArea(new Rect (0, 0, 200, 3000),WebDatabase.ISOKurzzeichen);
		GUI.EndScrollView();
		}
		else
		if(WebDatabase.registerWindow)
		{
			// Centred 600 by 350 window with id 0; its contents come from DoMyRegisterWindow on
			// each redraw.
			var windowRect = GUI.Window (0, new Rect (Screen.width/2-300, Screen.height/2-200, 600, 350), id => DoMyRegisterWindow(), ".");
		}
	}
	
	
	//Bei Klick auf "SEND", Sende das aktuelle File!
	public static void SendWindow(string i)
	{	
		WebDatabase.searchWindow = false;
		WebDatabase.sendWindow = true;
		WebDatabase.choseWindow = false;
		// The raw path is stored before it is reduced to a title, because PrepareToSendFile needs
		// it to open the file.
		WebDatabase.sendFileName = i;
		// The proposed title is the path without ".txt" or separators: "/Lists/Animals.txt"
		// becomes "ListsAnimals".
		i = i.Replace(".txt","");
		i = i.Replace("/","");
		i = i.Replace("\\","");
		titelTextfield = i;
		sendFile = WebDatabase.PrepareToSendFile(WebDatabase.sendFileName);
	}
	
	//Bei Klick auf "Search Vocabulary", öffne search-Fenster
	public static void SearchWindow()
	{		
	WebDatabase.searchWindow = true;
	WebDatabase.sendWindow = false;
	WebDatabase.choseWindow = false;
	}
	
	//Schliesst die WWW-Fenster und leert die Felder
	public static void wwwOff()
	{
	// registerWindow, fehlermeldung and titelExists are left as they are; only the three WWW
	// panels, their fields and the result list are reset.
	WebDatabase.searchWindow = false;
	WebDatabase.sendWindow = false;
	WebDatabase.choseWindow = false;
	WebDatabase.sendFileName = "";
	WebDatabase.sendFile = "";
	WebDatabase.titelTextfield = "";
	WebDatabase.niveauTextfield = "";
	WebDatabase.lang1Textfield = "";
	WebDatabase.lang2Textfield = "";
	WebDatabase.wwwOverview.Clear();
	}
	
	//Bevor gesendet wird
	public static void CheckFields ()
	{	
	// All six values must be non-empty, including the prepared file content, so an empty
	// vocabulary file is rejected here too.
	if(WebDatabase.sendFileName != "" && WebDatabase.sendFile != "" && WebDatabase.titelTextfield != "" && WebDatabase.niveauTextfield != "" && WebDatabase.lang1Textfield != "" && WebDatabase.lang2Textfield != "") WebDatabase.fieldsFull = true;
	else
	{
		WebDatabase.fieldsFull = false;
		Alert.alert(lang_src.alfieldempty);
	}
	}
	
	public static void CheckSearchFields ()
	{	
	if(WebDatabase.titelTextfield != "" || WebDatabase.niveauTextfield != ""  || WebDatabase.lang1Textfield != "" || WebDatabase.lang2Textfield != "") WebDatabase.fieldsFull = true;
	else
	{
		WebDatabase.fieldsFull = false;
		Alert.alert(lang_src.alfieldempty);
	}
	}
	
	//File umwandeln in csv
	public static string PrepareToSendFile(string filename)
	{
		// The relative name is appended directly to the data path, so it must carry its own
		// leading separator if one is needed.
		var text = Store_src.fileDataPath;
		text = text + filename;
		var sr = new StreamReader(text ,Encoding.UTF8);
		string fileContents = sr.ReadToEnd();
		sr.Dispose();
		sr.Close();
		// Every line ending becomes "\r"; "\r\n" is replaced before a lone "\n" so that Windows
		// endings do not become "\r\r".
		fileContents = fileContents.Replace("\n\r","\r");
		fileContents = fileContents.Replace("\r\n","\r");
		fileContents = fileContents.Replace("\n","\r");
		var lines = fileContents.Split("\r"[0]);
		fileContents = "";
		var lang1 = new UnityScript.Lang.Array();
		var lang2 = new UnityScript.Lang.Array();
			// Pre-filling 50 empty slots lets the output loop read indexes 0 to 49 without a
			// missing entry.
			for(var i = 0 ; i <= 49 ; ++i) ////Max - 50 Wörter
			{
			lang1[i] = "";lang2[i] = "";
			}
		var vozCount = 0;
		var breaker = false;
		var testn = 0;
		foreach (var line in lines)	////Die Lines der TXT-Datei abarbeiten
		{
			var lineContents = line.Split("\t"[0]);
			// Only lines with a non-empty first column and at least one tab count as word pairs;
			// all others are skipped without taking a slot.
			if(lineContents[0] != "" && lineContents.Length > 1)
			{
				// Once the breaker has tripped, no more pairs are stored, though vozCount still
				// advances.
				if(!breaker)
				{
					lang1[vozCount] = lineContents[0];
					lang2[vozCount] = lineContents[1];
				}
				// testn counts the repeats of the lines in a row and is reset by a line that repeats
				// no earlier word, so only a run of repeats, such as the padding, trips the breaker.
				var repeats = testn;
				// For lines A, B, C, A, B, C: the second A matches once (testn 1), B raises it to
				// 2 and C to 3, which trips the breaker and clears slots 3 to 5, leaving A, B, C.
				for(var n = 0 ; n < vozCount ; ++n) //Check_Doublevalues
				{
					if((string) lang1[n] == lineContents[0]) testn +=1; //Doppelter Eintrag ist entdeckt?
					//Falls ja, merken!
				}
				if(testn == repeats) testn = 0;
				//Überflüssige (doppelte Einträge entfernen!)
				if(testn >= 3) 
				{
					breaker = true;
					lang1[vozCount] = "";lang2[vozCount] = "";
					lang1[vozCount-1] = "";lang2[vozCount-1] = "";
					lang1[vozCount-2] = "";lang2[vozCount-2] = "";
				}
			vozCount+=1;
			}
		}
		//Die gefundenen Daten (50) umformatieren in einen String!
		//Übertrag der Daten von Array zu String, mit den entsprechenden Speicherzeichen, damit sie im db.Speicher auch in con den Arrays eingetragen wird.
		for(var n2u = 0 ; n2u <= 49 ; ++n2u)
		{
			if((string) lang1[n2u] != "")
			{
			// Output format is first word, tab, second word, "\r" for each pair.
			fileContents += lang1[n2u] +"\t"+ lang2[n2u] +"\r";
			}
		}
		return fileContents;
	}

	
	//////REGISTRIEREN BEGINNT HIER/////
	public static void RegistrationFromAS()
	{
	WebDatabase.registerWindow = true;
	}
	
	public virtual void DoMyRegisterWindow ()
	{
	// Stage one asks for the first name, last name and the mail address twice; while registerHalf
	// is true, a key field is added and the same button finishes the registration instead.
	GUI.Box (new Rect(20,28,558,50),"" +lang_src.regASTitel);
	GUI.Label (new Rect(322,80,200,30),""+lang_src.labVorname);
	vornameTextfield = GUI.TextField(new Rect(20,80,300,40),vornameTextfield);
	GUI.Label (new Rect(322,110,200,30),""+lang_src.labNachname);
	nachnameTextfield = GUI.TextField(new Rect(20,110,300,40),nachnameTextfield);
	GUI.Label (new Rect(322,140,200,30),""+lang_src.labMail);
	mailTextfield = GUI.TextField(new Rect(20,140,300,40),mailTextfield);
	GUI.Label (new Rect(322,170,200,30),""+lang_src.labMail2);
	mail2Textfield = GUI.TextField(new Rect(20,170,300,40),mail2Textfield);
	GUI.Box (new Rect(20,210,558,50),"");
	GUI.Label (new Rect(22,210,555,50),WebDatabase.alertText);
	if(registerHalf)
	{
		GUI.Label (new Rect(322,270,300,40),""+lang_src.labKey);
		regTextfield = GUI.TextField(new Rect(20,270,300,40),regTextfield);
	}
	// Abort closes the window and returns to stage one, but the typed names and addresses stay in
	// the static fields.
	if(GUI.Button (new Rect(333,300,120,30),lang_src.buabort))
		{
			registerWindow = false;
			registerHalf = false;
		}
		
	if(registerHalf)
	{
		if(GUI.Button (new Rect(455,300,120,30),""+lang_src.regASBu))
		{
			// The window closes as soon as the final request is started; the result is handled
			// inside Registration.
			StartCoroutine(Registration.ASregistrationFinal(vornameTextfield,nachnameTextfield,mailTextfield,regTextfield));
			registerWindow = false;
		}
	}
	else
	{
		if(GUI.Button (new Rect(455,300,120,30),""+lang_src.regASBu))
		{
			var i = mailTextfield;
			var c = mail2Textfield;
			// The first stage is started only if both addresses are identical and both names are
			// filled in; otherwise the alert line shows the empty-fields text.
			if(i == c && vornameTextfield != "" && nachnameTextfield != "")
			{
				StartCoroutine(Registration.ASregistrationStart(vornameTextfield,nachnameTextfield,mailTextfield));
				alertText = "Connecting to database …";
			}
			else alertText = lang_src.regEmptyFields;
		}
	}
}
	/////REGISTRIEREN ENDET HIER///////







	
	///HAUPTVERSION////
	//Composer
	public virtual IEnumerator CheckFilenameInDatabase( string filename, string fileData)
	{	
		//Dateiname wieder in seine Richtung drehen… wird vielleicht nochmals verwendet
		filename = filename.Replace(""+Store_src.pathChar,"" );
		// The stored name is built as lang1-lang2-level-title.txt, for example
		// "DE-EN-A1-Animals.txt"; GetFileFromDatabase relies on this layout when it cuts off the
		// prefix.
		var filenamefinal = WebDatabase.lang1Textfield + "-" + WebDatabase.lang2Textfield + "-" + WebDatabase.niveauTextfield +"-"+WebDatabase.titelTextfield + ".txt";
		var form = new WWWForm();
			form.AddField("titel", filenamefinal);
		
		var url = "http://www.wordlist-server.example/checkfiletitel.php";
		var ww  = new WWW(url, form);
		// Yielding the WWW object suspends the coroutine until the request is finished.
		yield return ww;
		if (ww.error != null)
        Alert.alert("Sending: Connection failed.\nPlease check your internet connection.");
		else{
			var regReturn = ww.text.ToString();
			// A second send after an "exists" answer treats the title as accepted, so clicking
			// Send again confirms overwriting; the flag is cleared once the upload is started.
			if(WebDatabase.titelExists) regReturn = "OK";
			//check and connect!
			if (regReturn == "OK")
			{
			StartCoroutine(SendDataToDatabase(filenamefinal,fileData));
			WebDatabase.titelExists = false;
			}
			else
			{
			Alert.alert(lang_src.alFileExists);
			WebDatabase.titelExists = true;
			}
		}
	}
	
	//Composer
	public virtual IEnumerator SendDataToDatabase(string filename, string fileData)
	{
		// GetString returns an empty string when no address is stored, and the upload is still
		// sent with that.
		var prefMail = PlayerPrefs.GetString("mailadresse");
		var sendForm = new WWWForm();
			sendForm.AddField("mail", prefMail);
			sendForm.AddField("titel", filename);
			sendForm.AddField("level", WebDatabase.niveauTextfield);
			sendForm.AddField("lang1", WebDatabase.lang1Textfield);
			sendForm.AddField("lang2", WebDatabase.lang2Textfield);
			sendForm.AddField("data", fileData);
			
		var url2 = "http://www.wordlist-server.example/vocfiles/savevocfile.php";
		var ww2  = new WWW(url2, sendForm);
		// The form already holds the field values, so the panels are closed and cleared while the
		// upload runs.
		WebDatabase.wwwOff();
		yield return ww2;
		if (ww2.error != null)
        Alert.alert("Sending: Connection failed.\nPlease check your internet connection.");
		else{
			var regReturn = ww2.text.ToString();
			// Only the exact answer "OK" gives a success alert; any other answer is ignored
			// without a message.
			if(regReturn == "OK") Alert.alert (lang_src.filegesendet);
		}
	}
	
	//Searcher
	public virtual IEnumerator SearchFilesInDatabase()
	{		
		WebDatabase.wwwOverview.Clear();//Neue Suche = alten Index löschen
		
		var sendSearch = new WWWForm();
			sendSearch.AddField("titel", WebDatabase.titelTextfield);
			sendSearch.AddField("lang1", WebDatabase.lang1Textfield);
			
		var url3 = "http://www.wordlist-server.example/vocfiles/searchvocfile.php";
		var ww3  = new WWW(url3, sendSearch);
		yield return ww3;
		if (ww3.error != null)
        Alert.alert("Sending: Connection failed.\nPlease check your internet connection.");
		else{
			var regReturn = ww3.text.ToString();
			if(regReturn == "") Alert.alert(lang_src.alempty);
			//Ausweten der Daten, oft mehrere Files
			var lines = regReturn.Split("\r"[0]);
			
			for(var n = 0 ; n < lines.Length ; ++n)	////Die Lines der TXT-Datei abarbeiten
			{
				lines[n] = lines[n].Replace("\r","");
				// Titles are kept without the extension for display, and GetFileFromDatabase and
				// the other handlers add it back.
				lines[n] = lines[n].Replace(".txt","");
				if(lines[n] != "") WebDatabase.wwwOverview.Push(lines[n]);
			}
			// The result panel opens even when nothing was found, after the empty-answer alert.
			WebDatabase.searchWindow = false;
			WebDatabase.sendWindow = false;
			WebDatabase.choseWindow = true;
		}
	}
	
	public virtual IEnumerator GetFileFromDatabase(String filetitel)
	{
		//Dateinamen wird hier noch mit .txt erweitert
		filetitel = filetitel + ".txt";
		
		var getForm = new WWWForm();
			getForm.AddField("titel", filetitel);
			
		var url3 = "http://www.wordlist-server.example/vocfiles/getvocfile.php";
		var ww3  = new WWW(url3, getForm);
		yield return ww3;
		if (ww3.error != null)
        Alert.alert("Sending: Connection failed.\nPlease check your internet connection.");
		else{
			var fileData = ww3.text.ToString();
			//Vocfile -> wwwfile
			filetitel = filetitel.Remove(0,6);
			Organisation.SetFileImportFromWWW(fileData,filetitel);
		}
		// The panels are closed again after the download, whether or not the request failed.
		WebDatabase.wwwOff();
	}
	
	public virtual void RateFileFromDatabase(String filetitel)
	{
		//Dateinamen wird hier noch mit .txt erweitert
		filetitel = filetitel + ".txt";
		
		var form = new WWWForm();
			form.AddField("titel", filetitel);
			
		var url = "http://www.wordlist-server.example/vocfiles/ratevocfile.php";
		// A WWW request starts when it is constructed, so this call sends the rating without
		// waiting for or reading any answer.
		var www  = new WWW(url, form);
	}
	
	public virtual void AlertBadFileFromDatabase(object filetitel)
	{
		// Concatenating the object with ".txt" yields a string, which the cast in the next form
		// field relies on.
		filetitel = filetitel + ".txt";
		var fromMail = PlayerPrefs.GetString("mailadresse");
		
		var form = new WWWForm();
			form.AddField("titel", (string) filetitel);
			form.AddField("mail", fromMail);
			
		var url = "http://www.wordlist-server.example/vocfiles/badvocfile.php";
		var www  = new WWW(url, form);
	}

	/// <summary>
	/// Empty; all the work happens in OnGUI and in the coroutines it starts.
	/// </summary>
	public virtual void Update ()
	{
		
	}

	public virtual void Main ()
	{
		
	}
}
