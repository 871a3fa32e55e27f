/*
 * Static coroutines that post a WWWForm to a registration server and act on its short text reply.
 * Each suspends at its yield until the WWW request finishes, so it must be run with
 * StartCoroutine. registration and ASregistrationFinal record a successful reply in PlayerPrefs
 * and a Store_src flag. deregistration clears registeredOK. ASregistrationStart leaves its outcome
 * in WebDatabase for a caller to read, and checkRegistrationChange only reports the reply.
 * schluesselGenerieren and Md5Sum derive a 20-character code from an MD5 hex digest.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Registration : MonoBehaviour {

    public static IEnumerator registration (String field1, String field2, String field3, String field4) {

        // The double version becomes text by concatenation with the empty string, and is sent with
        // every registration request.
        String field5 = String.Empty + Store_src.version;
        String field6 = SystemInfo.processorType;
        String field7 = SystemInfo.deviceUniqueIdentifier;

        // Only empty strings are rejected; a null argument is not equal to String.Empty and passes
        // on into the form.
        if (field1 == String.Empty || field2 == String.Empty || field3 == String.Empty || field4 == String.Empty)
                Alert.alert(lang_src.regEmptyFields);
            else {
                WWWForm form = new WWWForm();
                form.AddField("vorname", field1);
                form.AddField("nachname", field2);
                form.AddField("mailadresse", field3);
                form.AddField("registrationscode", field4);
                form.AddField("version", field5);
                form.AddField("processortype", field6);
                form.AddField("deviceUniqueIdentifier", field7);

                String url = "http://www.vocworld.example/vocworld/registration.php";

                WWW w = new WWW(url, form);
                // Suspends the coroutine until the request completes; error and text are only
                // meaningful after this point.
                yield return w;

                // A connection failure shows an alert and stores nothing.
                if (w.error != null)
                    Alert.alert("Registration: Connection failed.\nPlease check your internet connection.");
                else {
                    // Replies are compared exactly, so a difference in case or a trailing newline
                    // leaves a code unmatched, and any unmatched non-empty reply ends the
                    // coroutine with no message and no change.
                    String regReturn = w.text.ToString();
                    // Any of the four success codes saves the three entered fields and sets
                    // registeredOK. The UnityGraphicsIO key takes 2 here, 8 in ASregistrationFinal
                    // and 1 in deregistration.
                    if (regReturn == "reg1" || regReturn == "reg2" || regReturn == "reg3" || regReturn == "regX") {
                        PlayerPrefs.SetString("vorname", field1);
                        PlayerPrefs.SetString("nachname", field2);
                        PlayerPrefs.SetString("mailadresse", field3);
                        PlayerPrefs.SetInt("UnityGraphicsIO", 2);

                        Store_src.registeredOK = true;
          
                        Alert.alert(lang_src.regReturnReg);
                    }
                    else if (regReturn == "RegFull") Alert.alert(lang_src.regReturnFull);
                    else if (regReturn == "KeyWrong") Alert.alert(lang_src.regReturnWrong);
                    else if (regReturn == "noMatch") Alert.alert(lang_src.regReturnMatch);
                    else if (regReturn == String.Empty) Alert.alert(lang_src.regReturnWrong);
                }
            }
    }

	/// <summary>
	/// Unlike registration, no empty-field check is made, and results are written to
	/// WebDatabase.alertText instead of raising an alert.
	/// </summary>
	public static IEnumerator ASregistrationStart (String field1, String field2, String field3) {
		
        String fieldV = String.Empty + Store_src.version;
		
		WWWForm form = new WWWForm();
        form.AddField("vorname", field1);
        form.AddField("nachname", field2);
        form.AddField("mail", field3);
		form.AddField("version", fieldV);
		
        String url = "http://www.vocworld.example/vocworld/asregstart.php";

        WWW w = new WWW(url, form);
        yield return w;
		
        // registerHalf is set only when a reply arrives, whatever its text; after a connection
        // failure it keeps its previous value.
        if (w.error != null)
            WebDatabase.alertText = "Registration: Connection failed.\nPlease check your internet connection.";
        else {
			
          String regReturn = w.text.ToString();
			
		  // "mail" selects the mail-exists message and every other reply the continue message.
		  if (regReturn == "mail") {
			  WebDatabase.alertText = lang_src.regASMailExists;
			  WebDatabase.registerHalf = true;
		  }
		  else {
			  WebDatabase.alertText = lang_src.regASWeiter;
			  WebDatabase.registerHalf = true;
		  }
		}
    }
	
	 /// <summary>
	 /// Posts the same fields to the same endpoint as registration. Empty fields are reported
	 /// through WebDatabase.alertText, while connection errors and reply codes still go through
	 /// Alert.alert.
	 /// </summary>
	 public static IEnumerator ASregistrationFinal (String field1, String field2, String field3, String field4) {

        String field5 = String.Empty + Store_src.version;
        String field6 = SystemInfo.processorType;
        String field7 = SystemInfo.deviceUniqueIdentifier;

        if (field1 == String.Empty || field2 == String.Empty || field3 == String.Empty || field4 == String.Empty)
                WebDatabase.alertText = lang_src.regEmptyFields;
            else {
                WWWForm form = new WWWForm();
                form.AddField("vorname", field1);
                form.AddField("nachname", field2);
                form.AddField("mailadresse", field3);
                form.AddField("registrationscode", field4);
                form.AddField("version", field5);
                form.AddField("processortype", field6);
                form.AddField("deviceUniqueIdentifier", field7);

                String url = "http://www.vocworld.example/vocworld/registration.php";

                WWW w = new WWW(url, form);
                yield return w;

                if (w.error != null)
                    Alert.alert("Registration: Connection failed.\nPlease check your internet connection.");
                else {
                    String regReturn = w.text.ToString();
                    // Success writes 8 under UnityGraphicsIO and sets registeredAppStore instead
                    // of registeredOK.
                    if (regReturn == "reg1" || regReturn == "reg2" || regReturn == "reg3" || regReturn == "regX") {
                        PlayerPrefs.SetString("vorname", field1);
                        PlayerPrefs.SetString("nachname", field2);
                        PlayerPrefs.SetString("mailadresse", field3);
                        PlayerPrefs.SetInt("UnityGraphicsIO", 8);

                        Store_src.registeredAppStore = true;
          
                        Alert.alert(lang_src.regReturnReg);
                    }
                    else if (regReturn == "RegFull") Alert.alert(lang_src.regReturnFull);
                    else if (regReturn == "KeyWrong") Alert.alert(lang_src.regReturnWrong);
                    else if (regReturn == "noMatch") Alert.alert(lang_src.regReturnMatch);
                    else if (regReturn == String.Empty) Alert.alert(lang_src.regReturnWrong);
                }
            }
    }
	
	
    /// <summary>
    /// Sends the registration fields except the device identifier, to the deregistration endpoint.
    /// </summary>
    public static IEnumerator deregistration (String field1, String field2, String field3, String field4) {

        String field5 = String.Empty + Store_src.version;
        String field6 = SystemInfo.processorType;

        if (field1 == String.Empty || field2 == String.Empty || field3 == String.Empty || field4 == String.Empty) Alert.alert(lang_src.regEmptyFields);
            else {
                WWWForm form = new WWWForm();
                form.AddField("vorname", field1);
                form.AddField("nachname", field2);
                form.AddField("mailadresse", field3);
                form.AddField("registrationscode", field4);
                form.AddField("version", field5);
                form.AddField("processortype", field6);

                String url = "http://www.vocworld.example/vocworld/deregistration.php";

                WWW w = new WWW(url, form);
                yield return w;

                if (w.error != null)
                    Alert.alert("Deactivation: Connection failed.\nPlease check your internet connection.");
                else {
                    String regReturn = w.text.ToString();
                    // Success clears registeredOK but leaves the stored name and mail entries in
                    // PlayerPrefs untouched.
                    if (regReturn == "reg1" || regReturn == "reg2" || regReturn == "reg3" || regReturn == "regX") {
                        PlayerPrefs.SetInt("UnityGraphicsIO", 1);

                        Store_src.registeredOK = false;

                        Alert.alert(lang_src.regReturnDereg);
                    }
                    else if (regReturn == "RegFull") Alert.alert(lang_src.regReturnFull);
                    else if (regReturn == "KeyWrong") Alert.alert(lang_src.regReturnWrong);
                    else if (regReturn == "noMatch") Alert.alert(lang_src.regReturnMatch);
                    else if (regReturn == String.Empty) Alert.alert(lang_src.regReturnWrong);
                }
            }
    }

    /// <summary>
    /// Posts only the mail address and processor type and changes no stored state. An exact "OK"
    /// reply shows the changed-activation message, and any other reply shows a fixed fallback text.
    /// </summary>
    public static IEnumerator checkRegistrationChange (String mailAdresse, String prozessorCode) {

        WWWForm form = new WWWForm();
        form.AddField("mailadresse", mailAdresse);
        form.AddField("processortype", prozessorCode);

        String url = "http://www.vocworld.example/vocworld/registrationchange.php";

        WWW w = new WWW(url, form);
        yield return w;

        if (w.error != null)
            Alert.alert("Activation: Connection failed");
        else {
            String regReturn = w.text.ToString();
            if (regReturn == "OK"){
				bool rrr = Alert.alert("Activation changed to this computer");
            }
            else Alert.alert("Nix los");
        }
    }
	
	/// <summary>
	/// The concatenated input has all spaces removed and is hashed with Md5Sum. The digest is cut
	/// to its first 20 characters, then the digits 0, 1, 2, 5, 6 and 7 are swapped for Y, L, X, P,
	/// K and H.
	/// </summary>
	public static String schluesselGenerieren (String strMail, String strName) {
	
      String buchstaben = String.Empty;
      String zahlen = String.Empty;
      String md5_soll = String.Empty;
      String reg_code = null;

      md5_soll = buchstaben + zahlen;

      md5_soll = md5_soll.Replace(" ", String.Empty); // Saemtliche Leerzeichen muessen weg

      md5_soll = Md5Sum(md5_soll);

      // Remove(20) drops everything from index 20 on; the 32-character digest is always long
      // enough for this.
      reg_code = md5_soll.Remove(20); // Schlüssel ist 20 Zeichen lang
          
      // Md5Sum yields lowercase hex, so the uppercase replacement letters never collide with
      // existing letters, and each Replace affects only its own digit, while 3, 4, 8 and 9 stay as
      // they are. Example: "a0f1b7" becomes "aYfLbH".
      reg_code = reg_code.Replace("0", "Y");
      reg_code = reg_code.Replace("1", "L");
      reg_code = reg_code.Replace("2", "X");
      reg_code = reg_code.Replace("5", "P");
      reg_code = reg_code.Replace("6", "K");
      reg_code = reg_code.Replace("7", "H");

      return reg_code;
	}
	
	/// <summary>
	/// Returns the MD5 hash of the string's UTF-8 bytes as 32 lowercase hex characters.
	/// </summary>
	public static String Md5Sum (String strToEncrypt) {

        System.Text.UTF8Encoding ue = new System.Text.UTF8Encoding();
        byte[] bytes = ue.GetBytes(strToEncrypt);

        // hash bytes
        System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
        byte[] hashBytes = md5.ComputeHash(bytes);
		
		// Each of the 16 hash bytes is appended as two hex digits. PadLeft keeps the leading zero,
		// so byte 0x0F gives "0f" rather than "f" and every byte takes exactly two characters.
		String md5_string = String.Empty;

        // Convert the hash bytes to a string (base 16)
        for (int i = 0; i < hashBytes.Length; i++) md5_string += Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
		
		return md5_string;
    }	
}
