/*
 * Holds the game's on-screen texts as public static strings, so any script can read the current
 * wording without a reference to an instance. The fields start out in English. Awake switches them
 * to German through setSprache when the operating system reports German. SetLanguageFromExternal
 * can overwrite single fields from tab-separated text keyed by short names. Because the strings
 * are static, each call changes the text for the whole program at once, and whichever call runs
 * last decides each field it touches.
 */
using System;

[System.Serializable]
public class lang_src : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Language code of the loaded texts, starting as "en". Only the "language" key in
	/// SetLanguageFromExternal assigns it; setSprache switches the other texts to German but leaves
	/// this field as it is.
	/// </summary>
	[NonSerialized]
	static public string sprache = "en";

	/// <summary>
	/// Quit button label, overwritten by the "quit" key in external data and by "Beenden" in
	/// setSprache.
	/// </summary>
	[NonSerialized]
	static public string buBeenden = "Quit";
	
	[NonSerialized]
	static public string buzurUebersicht = "Overview";

	[NonSerialized]
	static public string buEntferne = "Remove";

	[NonSerialized]
	static public string buEditiere = "Edit";

	[NonSerialized]
	static public string buLadeDatei = "Open File";

	/// <summary>
	/// Despite the field name, this holds the Save label and is set by the "save" key. The next
	/// field, buExport, holds "Save as file" and is set by "saveasfile".
	/// </summary>
	[NonSerialized]
	static public string buImport = "Save";

	[NonSerialized]
	static public string buExport = "Save as file";

	[NonSerialized]
	static public string swapLang = "Swap Language";

	/// <summary>
	/// Reads "HUD" in both English and German; only the "hud" key in external data changes it.
	/// </summary>
	[NonSerialized]
	static public string buBig = "HUD";
	
	[NonSerialized]
	static public string emptyFile = "Empty file";
	
	[NonSerialized]
	static public string buabort = "abort";
	
	/// <summary>
	/// No key in SetLanguageFromExternal assigns this field, so only setSprache changes it.
	/// </summary>
	[NonSerialized]
	static public string buaccept = "I accept";
	
	[NonSerialized]
	static public string tiDatei = "File";
	

	[NonSerialized]
	static public string tiUebungen = "Exercises";
	
	[NonSerialized]
	static public string tiMuttersprache = "Mother tongue";
	
	[NonSerialized]
	static public string tiFremdsprache = "Foreign language";
	
	/// <summary>
	/// The English text ends in a space and the German one ("Punkte:") in a colon, so whatever is
	/// shown after it follows directly with no added separator. energie below follows the same
	/// pattern.
	/// </summary>
	[NonSerialized]
	static public string kokosnuesse = "Points ";
	
	[NonSerialized]
	static public string energie = "Energy ";
	
	/// <summary>
	/// Reads "min 21" in both languages. Its external key is "min21", not "min", which belongs to
	/// timeCountText.
	/// </summary>
	[NonSerialized]
	static public string minKokosnuesse = "min 21";

	[NonSerialized]
	static public string tiSonderzeichen = "Spec. Character";
	
	/// <summary>
	/// Set by the key "min". German replaces it with the longer "Training (Min):", so a layout
	/// sized for the short English text may need room.
	/// </summary>
	[NonSerialized]
	static public string timeCountText = "Min. ";
	
	[NonSerialized]
	static public string tivon = "from";
	
	[NonSerialized]
	static public string tiAbfragen = "queries";
	
	[NonSerialized]
	static public string explanations = "Explanations";
	
	[NonSerialized]
	static public string mouseInGui = "The mouse is in the input area, you can not throw.";

	
	/// <summary>
	/// The three pieces 01a, 01b and 01c form one sentence only when something is placed between
	/// them. That is why 01a ends with a space and 01b and 01c begin with one; translations must
	/// keep those spaces. The keys are "introduction01a" to "introduction01c".
	/// </summary>
	[NonSerialized]
	static public string einfuehrung01a = "Collect at least ";
	
	[NonSerialized]
	static public string einfuehrung01b = " Points by shooting on the asked words.\nAccumulate  ";

	[NonSerialized]
	static public string einfuehrung01c = " units of energy by typing the asked words.\nBelow you find all the information and the possibility to display special characters. ";
	
	[NonSerialized]
	static public string einfuehrung02 = "Words are displayed on the stone. Type their translation into the gap.\nPress Enter.";

	[NonSerialized]
	static public string einfuehrung07 = "You are facing the final exam.\nWhen the gate opens, go to the glider, jump over the ramp and enjoy your flight.";
	
	[NonSerialized]
	static public string alarmKokosnuesse = "Not enough points. Go back and collect more points.";
	
	[NonSerialized]
	static public string alarmEnergie = "Not enough energy. Go back and type the  translated words to collect energy.";

	[NonSerialized]
	static public string einfuehrungEnde = "Bravo! Your learning sequence is completed. Remove the exercise from the list and start new tasks.";

	[NonSerialized]
	static public string gliderLoesen = "There is an up-wind along the side of the mountain.\nThe Seagull will show it to you.\nRelease the Glider with the jump-/space- key.";
	
	[NonSerialized]
	static public string wirf = "Racoons are terrorizing you and steal your points.\nIf one is approaching throw a coconut.";
	
	/// <summary>
	/// The external keys for this field and the next two are "infoFlipper", "infoRinnen" and
	/// "infoWindrad", spelled exactly like the fields and compared case-sensitively.
	/// </summary>
	[NonSerialized]
	static public string infoFlipper = "You have 5 attempts. If a coconut leaves the box on a door, you gain 4 coconuts plus.";
	
	[NonSerialized]
	static public string infoRinnen = "You have 5 attempts. If a coconut finds the path through the channel, you gain 4 coconuts plus.";
	
	[NonSerialized]
	static public string infoWindrad = "You have 5 attempts. If a coconut hits the plank, you gain 4 coconuts plus.";

	
	
	// regist
	
		
	[NonSerialized]
	static public string regNeeded = "To get full access, please buy the full version of Vocworld at langgame.example.";
	
	/// <summary>
	/// Set by the key "regtitel"; the registration labels that follow use "regfirstname",
	/// "reglastname", "regmail" and "regkey".
	/// </summary>
	[NonSerialized]
	static public string labRegTitel = "Activation\nUse the registration information from the registration mail.";
	
	[NonSerialized]
	static public string labVorname = "First name";

	[NonSerialized]
	static public string labNachname = "Family name";

	[NonSerialized]
	static public string labMail = "Mail address";

	/// <summary>
	/// Neither setSprache nor SetLanguageFromExternal assigns this field, so it keeps its English
	/// text in every language.
	/// </summary>
	[NonSerialized]
	static public string labMail2 = "Confirm mail address";

	[NonSerialized]
	static public string labKey = "Key";

			
	[NonSerialized]
	static public string regEmptyFields = "Please check the entered information.";

	[NonSerialized]
	static public string regOK = "Registration OK.\nThank you for using Vocworld.";

	[NonSerialized]
	static public string regFailed = "Registration failed\n1.) Please check the internet connection.\n2.) Do the entered data match with those of the registration mail?";

	[NonSerialized]
	static public string regReturnReg = "Activation OK.";

	/// <summary>
	/// Set by the key "regfull". The German version in setSprache carries extra lines, so the two
	/// languages do not hold the same number of lines here.
	/// </summary>
	[NonSerialized]
	static public string regReturnFull = "This license key has already been used two times.\nStart your old installation of Vocworld, klick on - \nand unregister the old version.";

	[NonSerialized]
	static public string regReturnWrong = "The registration data don't match.\nOpen the registration mail and compare your entries.\nTry once more.";

	[NonSerialized]
	static public string regReturnMatch = "Cant find email address!\nHave you registered the copy with a different email address?\nPlease check your email from registration@langgame.example.";

	[NonSerialized]
	static public string regReturnDereg = "This copy of Vocworld is deactivated.\nYou can now activate Vocworld on another computer.";

	[NonSerialized]
	static public string regASBu = "Register";

	[NonSerialized]
	static public string regASTitel = "Please register to get access the Vocworld web database. If you are \nalready registered, press \"Register\". The key field will then appear.";

	[NonSerialized]
	static public string regASMailExists = "This Email address is already registered. Please search the existing registration mail.";

	[NonSerialized]
	static public string regASWeiter = "An e mail with the registration key was sent to the address above.";

	// end regist


	// option
	
	[NonSerialized]
	static public string optTitel = "Options!";
	
	[NonSerialized]
	static public string optDelete = "Check stored data!";
	
	[NonSerialized]
	static public string optUnreg = "Unregister this copy.";
	
	[NonSerialized]
	static public string newDataFolder = "Set new data folder.";
	
	[NonSerialized]
	static public string restart = "Please quit and restart Vocworld to set the new data folder.\nYou may delete the old \"VocworldData\" folder.";
	
	[NonSerialized]
	static public string setStrength = "Exercise intensity";
	
	[NonSerialized]
	static public string setWriting = "Intensity writing";
	
	// end option


	// send file
	
	[NonSerialized]
	static public string buSende = "Send to web";
	
	/// <summary>
	/// Cancel button label; its external key is "chancel", spelled the same way as the field.
	/// </summary>
	[NonSerialized]
	static public string buChancel = "Chancel";
	
	[NonSerialized]
	static public string alFileExists = "An exercise with that name already exists.\nChange your title or click \"send\" to replace the file.";
	
	[NonSerialized]
	static public string alempty = "No match.";
	
	[NonSerialized]
	static public string tiNameSave = "Send your File to share it with other friends of Vocworld.";
	
	[NonSerialized]
	static public string tiNameIntroduction = "Please choose a unique name for your file.";
	
	[NonSerialized]
	static public string tiSprache1 = "Language 1 in ISO Shortcuts: EN, DE, FR, AR, SV…. Note the list in the right window.";
	
	[NonSerialized]
	static public string tiSprache2 = "Language 2 ";
	
	[NonSerialized]
	static public string tiNiveau = "Teaching resources and level: Ex.:TOEFL Beginner, Advanced, Expert, …";
	
	[NonSerialized]
	static public string filegesendet = "Thank you for your contribution.";
	
	[NonSerialized]
	static public string alfieldempty = "Please enter the required information.";
	
	[NonSerialized]
	static public string buLadeWwwDatei = "Web database";
	
	[NonSerialized]
	static public string tiSearch = "Search the Vocworld web database.";
	
	[NonSerialized]
	static public string tiNameSearch = "Enter a search criteria and click on \"send\".";
	
	[NonSerialized]
	static public string alsearchfieldempty = "Please enter a search criteria.";
	
	[NonSerialized]
	static public string buRateEx = "I like it.";
	
	[NonSerialized]
	static public string buBadEx = "Report abuse.";
	
	[NonSerialized]
	static public string tisearchResult = "Click on a exercise to import it.";
	
	// end send file

	[NonSerialized]
	static public string help1 = "Drag a (UTF-8 encoded) text file into the \"VocworldData\" folder in your \"Documents\" folder, use the \"Open File\" button to import the file or start with an empty list in Vocworld by clicking on \"Empty file\". Enter up to 50 words. Vocworld will complement the empty fields during the gameplay.";
	
	[NonSerialized]
	static public string help2 = "Click on the button with the name of the text file to start the game.";

	[NonSerialized]
	static public string help3 = "As an extension, you can complete your list with speaker - data.";
	
	[NonSerialized]
	static public string help4 = "Share your lists online with other users by clicking \"Send to web\" or search lists by clicking \"Web database\".";
	
	[NonSerialized]
	static public string help5 = "For more information please visit the Vocworld support page.";

	/// <summary>
	/// Unity calls Update once per frame; the body is empty, so this component does no per-frame
	/// work.
	/// </summary>
	public virtual void Update () 
	{
	}

	/// <summary>
	/// Runs once when the component loads. It picks German from the operating system language and
	/// keeps the object alive across scene changes; English needs no step because the field
	/// defaults already hold it.
	/// </summary>
	public virtual void Awake () 
	{
		// Application.systemLanguage is an enum, and ToString yields its member name, so the
		// comparison is against "German". Every other system language keeps the English defaults.
		if( UnityEngine.Application.systemLanguage.ToString() == "German") setSprache("de");
				
		// Marks the object to survive scene loads, so it is not destroyed each time a new scene
		// loads.
		UnityEngine.Object.DontDestroyOnLoad (this);
	}



	/// <summary>
	/// Replaces the English defaults with fixed German texts. Only the exact, case-sensitive code
	/// "de" does anything; "DE", "en" or null leave every field as it is. Nothing here restores
	/// English, so once German is set, only SetLanguageFromExternal can change the texts again.
	/// </summary>
	public virtual void setSprache(string lang) {
		if(lang == "de")
		{
		buBeenden="Beenden";
		buzurUebersicht="Zur Übersicht";
		buEntferne="Entfernen";
		buEditiere="Editieren";
		buLadeDatei="Datei öffnen";
		buImport="Speichern";
		buExport="Exportieren";
		swapLang="Sprache tauschen";
		// Assigned the same "HUD" it already holds, so German leaves this label unchanged.
		buBig="HUD";
		emptyFile="Leere Datei";
		buabort="Abbrechen";
		buaccept="Ich akzeptiere";
		explanations="Erklärungen";
		
		tiDatei="Datei";
		tiUebungen="Aktuelle Übungen";
		tiMuttersprache="Muttersprache";
		tiFremdsprache="Fremdsprache";
		kokosnuesse="Punkte:";
		energie="Energie:";
		// Same text as the English default; this assignment changes nothing visible.
		minKokosnuesse="min 21";
		tiSonderzeichen="Sonderzeichen";
		timeCountText="Training (Min):";
		tivon="von";
		tiAbfragen="Abfragen";

		mouseInGui="Die Maus befindet sich im Eingabebereich, du kannst nicht werfen.";

		einfuehrung01a="Sammle mindestens ";
		einfuehrung01b=" Punkte indem du auf das gefragte Wort schiesst.\nReichere ";
		einfuehrung01c=" Einheiten Energie an indem du die gefragten Wörter abtippst.\nUnten findest du alle Angaben und die Möglichkeit, Sonderzeichen anzeigen zu lassen.";
		einfuehrung02="Auf dem Stein werden Wörter angezeigt. Schreibe jedes Wort in der Fremdsprache ins Eingabefeld und drücke zur Überprüfung die Enter- Taste.";
		einfuehrung07="Du stehst vor deiner letzten Prüfung.\nWenn das Tor sich öffnet, springe über die Rampe und geniesse den Flug.";
		
		infoFlipper="Du hast 5 Versuche. Wenn eine Kokosnuss die Box durch eine Türe verlässt, gewinnst du 4 Kokosnüsse.";
		infoRinnen="Du hast 5 Versuche. Wenn eine Kokosnuss den Weg durch die Rinnen findet, gewinnst du 4 Kokosnüsse.";
		infoWindrad="Du hast 5 Versuche. Wenn eine Kokosnuss das drehende Brett trifft, gewinnst du 4 Kokosnüsse.";

		alarmKokosnuesse="Zuwenig Punkte. Gehe zurück und sammle weitere.";
		alarmEnergie="Nicht genug Energie. Gehe zurück und schreibe die gefragten Wörter ab.";
		
		einfuehrungEnde="Bravo! Deine Lernsequenz ist abgeschlossen.\nEntferne die Übung aus der Liste und wende dich neuen Aufgaben zu.";

		gliderLoesen="An der Bergfront herrscht ein kräftiger Aufwind. Nutze ihn, um in die Höhe zu kommen\nAbsprung vom Glider mit der Jump-/Leerschlagtaste";
		wirf="Waschbären treiben ihr Unwesen und stehlen dir Punkte.\nWenn sich dir einer nähert, wirf eine Kokosnuss nach ihm!";
		
		// The German text starts a new line before the web address; the English default keeps it
		// on one line.
		regNeeded="Um alle optionen nutzen zu können, kaufe bitte die Vollversion\n bei www.langgame.example";
		labRegTitel="Aktivierung\nVerwende die Registrationsdaten der Registrationsmail.";
		labVorname="Vorname";
		labNachname="Nachname";
		labMail="Mailadresse";
		// After this label, German skips straight to the messages, so labMail2 keeps its English
		// text.
		labKey="Registrationscode";
		
		regEmptyFields="Bitte überprüfe die eingegebenen Informationen.";
		regOK="Registration OK\ndanke, dass du Vocworld benutzst. Viel Spass!";
		regFailed="Die Reigstartion ist nicht möglich\n 1) Überprüfe die Internetverbindung\n2.) Stimmen die eingegebenen Daten mit denjenigen der Registrationsmail überein?";
		
		regReturnReg="Die Aktivierung war erfolgreich!";
		regReturnFull="Diese Lizenz wurde bereits zwei Mal registriert.\nStarte eine alte Installation von Vocworld, klicke auf \"Options\" und dann auf \"Deactivate Vocworld\".\nHilft nichts, kontaktiere bitte registration@langgame.example.";
		regReturnWrong="Die Registrationsdaten stimmen nicht überein.\nÖffne die Registrationsmail und vergleiche deine Eingaben.\nVersuche es nochmals. Wenn nichts hilft kontaktiere registration@langgame.example.";
		regReturnMatch="Die eingegebene Mailadresse ist nicht registriert.\nHast du deine Kopie von Vocworld mit einer anderen Mailadresse registriert?\nÜberprüfe die Mail von registration@langgame.example.";
		regReturnDereg="Diese Kopie von Vocworld wurde abgemolden.\nDu kannst Vocworld auf einem anderen Gerät wieder freischalten.";
		
		// Holds the button caption "Registration", while regASTitel below tells the user to click
		// "Registrieren". The button caption and the text that refers to it differ in German.
		regASBu="Registration";
		regASTitel="Gib deine Registrationsdaten ein und klicke auf \"Registrieren\" um Zugang\nzur Webdatenbank zu erhalten oder das Key-Eingabefeld zu öffnen.";
		regASMailExists="Diese Mailadresse wurde bereits angemolden. Suche die alte Registrationsmail.";
		regASWeiter="Eine E-mail mit dem Registrationsschlüssel wurde an die obige Adresse versandt.";
		
		optTitel="Optionen!";
		optDelete="Bereinige gespeicherte Daten!";
		optUnreg="Diese Kopie abmelden!";

		newDataFolder="Datenordner neu anlegen.";
		restart="Bitte beende und starte Vocworld um den Datenordner neu anzulegen.\nDu kannst den alten \"VocworldData\" Ordner nun löschen.";

		setStrength="Übungsintensität";
		setWriting="Schriftlichkeit";
		
		buSende="Senden-Web";
		buChancel="Abbrechen";
		alFileExists="Eine Übung mit diesem Namen existiert bereits!\nÄndere den Titel oder klicke auf \"Senden\" um sie zu ersetzen.";
		alempty="Kein Suchresultat.";
		tiNameSave="Sende deine Datei, um sie mit anderen Vocworld Freunden zu teilen.";
		tiNameIntroduction="Bitte wähle einen eindeutigen Namen für deine Datei.";
		tiNiveau="Lehrmittel und Niveau: Bsp.:TOEFL Beginner, Advanced, Expert, ….";
		// The German hint lists DE first while the English default lists EN first; both point to
		// the list in the right-hand window.
		tiSprache1="Sprache 1 Benutze ISO Kurzzeichen: DE, EN, AR, …. Beachte die Liste im rechten Scrollfenster.";
		tiSprache2="Sprache 2";
		
		filegesendet="Vielen Dank für deinen Beitrag.";
		alfieldempty="Bitte fülle alle Felder aus.";
		buLadeWwwDatei="Webdatenbank";
		tiSearch="Suche in der Vocworld Webdatenbank.";
		tiNameSearch="Gib ein Suchkriterium ein und klicke auf \"Senden\".";
		alsearchfieldempty="Gib ein Suchkriterium ein.";
		buRateEx="Gefällt mir";
		buBadEx="Missbrauch melden.";
		tisearchResult="Klicke auf eine Übung um sie in deine Übungsliste zu importieren.";

		// The German help text stops after the file options and leaves out the English sentence
		// about the 50-word limit and auto-filled fields.
		help1="Speichere eine (UTF-8 enkodierte) Testdatei in den \"VocworldData\" Ordner in deinem \"Dokumente\" Ordner, öffne eine Datei mit dem \"Datei öffnen\" Button oder beginne mit einer leeren Liste in Vocworld indem du auf \"Leere Datei\" klickst.";
		help2="Klicke auf den Button mit dem Namen der Trainingsdatei um das Spiel zu beginnen.";
		help3="Du kannst deine Trainingsdatei mit Tondateien ergänzen.";
		help4="Teile deine Trainingsdateien mit anderen Vocworld Benutzern indem du auf \"Web-senden\" klickst oder suche Trainigslisten indem du auf \"Webdatenbank\" klickst.";
		help5="Für weitere Informationen besuche bitte Vocworlds Support - Seite.";

		}
}//set

	
	/// <summary>
	/// Overwrites single texts from a string with one "key&lt;TAB&gt;text" pair per line. Lines
	/// whose key is unknown, and empty lines, are ignored, and fields with no key here keep their
	/// current text. It is static, so it can run without an instance and before or after
	/// setSprache; whichever runs last wins for the fields both touch.
	/// </summary>
	public static void  SetLanguageFromExternal (string languageData)
	{
		
		string[] lines = null;
		
		// Converts every line-break style to a single "\r" so one Split call can handle them. The
		// two-character pairs are replaced before the lone "\n" so that each break becomes one
		// separator, not two. For example, "quit\tExit\r\nedit\tChange" becomes
		// "quit\tExit\redit\tChange" and splits into two lines.
		languageData = languageData.Replace("\n\r", "\r");
		languageData = languageData.Replace("\r\n", "\r");
		languageData = languageData.Replace("\n", "\r");
		// "\r"[0] is the char '\r'. No escape sequences are translated afterwards, so a value can
		// never contain a real line break; a literal backslash-n in the data stays as two
		// characters.
		lines = languageData.Split(new char[]{"\r"[0]});

		foreach (string line in lines) {
			// parts[0] is the key and parts[1] the text. If a line holds more than one tab, only
			// the text up to the second tab is used. Leading or trailing spaces in the key are not
			// trimmed, so " quit" does not match "quit".
			string[] parts = line.Split('\t');




			// None of the ifs uses else, so every line is compared against all keys; the keys are
			// distinct, so at most one matches. A recognised key must be followed by a tab and a
			// text, or reading parts[1] throws. When a key appears twice, the later line wins,
			// because it is applied after the earlier one.
			if(parts[0] == "language")
			{
				// This key is the only place in this file where sprache is assigned; it stores the
				// code exactly as written in the data.
				sprache = parts[1];
			}

			if(parts[0] == "quit")
			{
				buBeenden = parts[1];
			}

			if(parts[0] == "overview")
			{
				buzurUebersicht = parts[1];
			}

			if(parts[0] == "remove")
			{
				buEntferne = parts[1];
			}
			
			if(parts[0] == "edit")
			{
				buEditiere = parts[1];
			}
			
			if(parts[0] == "openfile")
			{
				buLadeDatei = parts[1];
			}
			
			// The key "save" feeds buImport; the next key, "saveasfile", feeds buExport.
			if(parts[0] == "save")
			{
				buImport = parts[1];
			}
			
			if(parts[0] == "saveasfile")
			{
				buExport = parts[1];
			}
			
			if(parts[0] == "swaplanguage")
			{
				swapLang = parts[1];
			}
			
			if(parts[0] == "hud")
			{
				buBig = parts[1];
			}
			
			if(parts[0] == "emptyfile")
			{
				emptyFile = parts[1];
			}
			
			if(parts[0] == "abort")
			{
				buabort = parts[1];
			}
			
			if(parts[0] == "explanations")
			{
				explanations = parts[1];
			}
						
			if(parts[0] == "file")
			{
				tiDatei = parts[1];
			}

			if(parts[0] == "exercises")
			{
				tiUebungen = parts[1];
			}
			
			if(parts[0] == "mothertongue")
			{
				tiMuttersprache = parts[1];
			}
			
			if(parts[0] == "foreignlanguage")
			{
				tiFremdsprache = parts[1];
			}
			
			if(parts[0] == "points")
			{
				kokosnuesse = parts[1];
			}
			
			if(parts[0] == "energy")
			{
				energie = parts[1];
			}
			
			// "min21" and the later "min" are separate keys, because == compares whole strings:
			// "min21" sets minKokosnuesse and "min" sets timeCountText.
			if(parts[0] == "min21")
			{
				minKokosnuesse = parts[1];
			}
			
			if(parts[0] == "speccharacter")
			{
				tiSonderzeichen = parts[1];
			}
						
			if(parts[0] == "min")
			{
				timeCountText = parts[1];
			}
			
			if(parts[0] == "from")
			{
				tivon = parts[1];
			}
			
			if(parts[0] == "queries")
			{
				tiAbfragen = parts[1];
			}
			
			if(parts[0] == "mouseingui")
			{
				mouseInGui = parts[1];
			}

			// The key "introduction01a" does not also match "introduction", which sets
			// tiNameIntroduction; each key must match in full.
			if(parts[0] == "introduction01a")
			{
				einfuehrung01a = parts[1];
			}
			
			if(parts[0] == "introduction01b")
			{
				einfuehrung01b = parts[1];
			}
			
			if(parts[0] == "introduction01c")
			{
				einfuehrung01c = parts[1];
			}
			
			if(parts[0] == "introduction02")
			{
				einfuehrung02 = parts[1];
			}
			
			if(parts[0] == "introduction07")
			{
				einfuehrung07 = parts[1];
			}
						
			if(parts[0] == "infoFlipper")
			{
				infoFlipper = parts[1];
			}
			
			if(parts[0] == "infoRinnen")
			{
				infoRinnen = parts[1];
			}
			
			if(parts[0] == "infoWindrad")
			{
				infoWindrad = parts[1];
			}
			
			// The keys "alertkokos" and "alertenergy" feed the two warnings shown when points or
			// energy fall short.
			if(parts[0] == "alertkokos")
			{
				alarmKokosnuesse = parts[1];
			}
			
			if(parts[0] == "alertenergy")
			{
				alarmEnergie = parts[1];
			}
						
			if(parts[0] == "glider")
			{
				gliderLoesen = parts[1];
			}
			
			if(parts[0] == "racoons")
			{
				wirf = parts[1];
			}
			
			// The key here is the German-derived word "einfuehrungende", not an English name like
			// most other keys.
			if(parts[0] == "einfuehrungende")
			{
				einfuehrungEnde = parts[1];
			}
			
			
			
			if(parts[0] == "regneeded")
			{
				regNeeded = parts[1];
			}
			
			if(parts[0] == "regtitel")
			{
				labRegTitel = parts[1];
			}
			
			if(parts[0] == "regfirstname")
			{
				labVorname = parts[1];
			}
			
			if(parts[0] == "reglastname")
			{
				labNachname = parts[1];
			}
			
			if(parts[0] == "regmail")
			{
				labMail = parts[1];
			}
			
			if(parts[0] == "regkey")
			{
				labKey = parts[1];
			}


			
			if(parts[0] == "regempty")
			{
				regEmptyFields = parts[1];
			}
			
			if(parts[0] == "regok")
			{
				regOK = parts[1];
			}
			
			if(parts[0] == "regfailed")
			{
				regFailed = parts[1];
			}
			
			// The key "regactok" feeds regReturnReg, the activation-success message, not regOK,
			// which uses "regok".
			if(parts[0] == "regactok")
			{
				regReturnReg = parts[1];
			}
			
			if(parts[0] == "regfull")
			{
				regReturnFull = parts[1];
			}
			
			if(parts[0] == "regwrong")
			{
				regReturnWrong = parts[1];
			}
			
			if(parts[0] == "regmatch")
			{
				regReturnMatch = parts[1];
			}
			
			if(parts[0] == "regdereg")
			{
				regReturnDereg = parts[1];
			}
			
			// The keys "regASBu", "regASTitel", "regASMailExists" and "regASWeiter" keep their
			// mixed case. A lowercased key in the data, such as "regasbu", matches nothing and is
			// ignored.
			if(parts[0] == "regASBu")
			{
				regASBu = parts[1];
			}
			
			if(parts[0] == "regASTitel")
			{
				regASTitel = parts[1];
			}
			
			if(parts[0] == "regASMailExists")
			{
				regASMailExists = parts[1];
			}
			
			if(parts[0] == "regASWeiter")
			{
				regASWeiter = parts[1];
			}

			
			//option
			
			if(parts[0] == "opttitel")
			{
				optTitel = parts[1];
			}
			
			if(parts[0] == "optdelete")
			{
				optDelete = parts[1];
			}
			
			if(parts[0] == "optunregister")
			{
				optUnreg = parts[1];
			}
			
			if(parts[0] == "newdatafolder")
			{
				newDataFolder = parts[1];
			}
			
			if(parts[0] == "restart")
			{
				restart = parts[1];
			}
			
			// The keys "setStrength" and "setWriting" use the same camel case as their fields.
			if(parts[0] == "setStrength")
			{
				setStrength = parts[1];
			}
			
			if(parts[0] == "setWriting")
			{
				setWriting = parts[1];
			}

			// The key "wwwsend" feeds the send-to-web button, and the following alert keys
			// "alertexists" and "alertempty" feed the two send-file messages.
			if(parts[0] == "wwwsend")
			{
				buSende = parts[1];
			}
			
			if(parts[0] == "chancel")
			{
				buChancel = parts[1];
			}
			
			if(parts[0] == "alertexists")
			{
				alFileExists = parts[1];
			}
			
			if(parts[0] == "alertempty")
			{
				alempty = parts[1];
			}
			
			if(parts[0] == "sendfiletitel")
			{
				tiNameSave = parts[1];
			}
			
			// The key "introduction" sets tiNameIntroduction, the prompt for a unique file name,
			// not one of the gameplay introduction texts.
			if(parts[0] == "introduction")
			{
				tiNameIntroduction = parts[1];
			}
			
			if(parts[0] == "niveau")
			{
				tiNiveau = parts[1];
			}
			
			if(parts[0] == "language1")
			{
				tiSprache1 = parts[1];
			}
			
			if(parts[0] == "language2")
			{
				tiSprache2 = parts[1];
			}
			
			if(parts[0] == "fileissend")
			{
				filegesendet = parts[1];
			}
			
			if(parts[0] == "fieldcheck")
			{
				alfieldempty = parts[1];
			}
			
			// The key "loadwebtitle" feeds buLadeWwwDatei, the button caption for the web
			// database, while "searchwebtitle" feeds the search window title.
			if(parts[0] == "loadwebtitle")
			{
				buLadeWwwDatei = parts[1];
			}
			
			if(parts[0] == "searchwebtitle")
			{
				tiSearch = parts[1];
			}
			
			if(parts[0] == "searchwebintro")
			{
				tiNameSearch = parts[1];
			}
			
			if(parts[0] == "searchfieldempty")
			{
				alsearchfieldempty = parts[1];
			}
			
			if(parts[0] == "rate")
			{
				buRateEx = parts[1];
			}
			
			if(parts[0] == "badex")
			{
				buBadEx = parts[1];
			}
			
			if(parts[0] == "searchresult")
			{
				tisearchResult = parts[1];
			}

			// The keys "help1" to "help5" each replace one whole help paragraph; a paragraph
			// cannot span several lines in the data, for the reason given at the split above.
			if(parts[0] == "help1")
			{
				help1 = parts[1];
			}
						
			if(parts[0] == "help2")
			{
				help2 = parts[1];
			}
			
			if(parts[0] == "help3")
			{
				help3 = parts[1];
			}

			if(parts[0] == "help4")
			{
				help4 = parts[1];
			}

			if(parts[0] == "help5")
			{
				help5 = parts[1];
			}

}//External


}




	
	/// <summary>
	/// Main has an empty body and is not one of Unity's message methods, so calling it has no
	/// effect.
	/// </summary>
	public virtual void  Main ()
	{
	}
}
