/*
 * Runs the main menu: each menu object carries this script, and NesneGorevi selects its role. The
 * object whose role is "YOK" loads saved preferences from PlayerPrefs into the static fields in
 * Start, applies the screen resolution, and toggles the exit dialog on Escape. Objects with other
 * roles act as buttons in OnMouseDown, loading scenes or showing and hiding the GUITexture groups.
 * The static fields are shared by every instance and keep their values across level loads.
 */
using UnityEngine; 
 
[System.Serializable]
public class AnaMenu : MonoBehaviour {
  
  /// <summary>
  /// Role selector matched against string literals in Start, OnMouseDown and Update; a value
  /// matching no case makes clicks do nothing.
  /// </summary>
  public string NesneGorevi = "YOK";
  
  [System.NonSerialized]
  public static bool CozunurlugeBak;
  
  [System.NonSerialized]
  public static int CozW;
  
  [System.NonSerialized]
  public static int CozH;
  
  [System.NonSerialized]
  public static int Moloz;
  
  [System.NonSerialized]
  public static int MolozKamyondaki;
  
  [System.NonSerialized]
  public static int Skor;
  
  [System.NonSerialized]
  public static string Tema = "NoLogo";
  
  [System.NonSerialized]
  public static string Detail = "Siyah";
  
  [System.NonSerialized]
  public static string Body = "Sari";
  
  [System.NonSerialized]
  public static string Boom = "Sari";
  
  [System.NonSerialized]
  public static string Stick = "Sari";
  
  [System.NonSerialized]
  public static string Bucket = "Sari";
  
  [System.NonSerialized]
  public static string KontrolTipi = "SAE";
  
  [System.NonSerialized]
  public static string CozunurlukTipi = "HD";
  
  [System.NonSerialized]
  public static string Aparat = "Kepce";
  
  [System.NonSerialized]
  public static int MotorGucu = 2;
  
  [System.NonSerialized]
  public static float Yakit = 100;
  
  [System.NonSerialized]
  public static bool OyunModu = true;
  
  [System.NonSerialized]
  public static int SesVarmi = 1;
        public GUITexture PlayBn;
	public GUITexture AboutBn;
	public GUITexture ShareBn;
	public GUITexture ScoreBn;
	public GUITexture SettingsBn;
	public GUITexture ExitBn;
	public GUITexture AboutDlg;
	public GUITexture AboutOK;
	public GUITexture KapatDlg;
	public GUITexture KapatYes;
	public GUITexture KapatNo;
	public GUITexture SesVar;
	public GUITexture SesYok;
  void  Start (){
    if (NesneGorevi == "YOK") {
      // Resets Time.timeScale to 1 so the menu runs at normal speed whatever value it had before.
      Time.timeScale = 1;
      Skor = PlayerPrefs.GetInt("ExcavatorSimulatorScore", 0);
      SesVarmi = PlayerPrefs.GetInt("ExcavatorSimulatorSes", 1);
      Aparat = PlayerPrefs.GetString("ExcavatorSimulatorUc", "Kepce");
      KontrolTipi = PlayerPrefs.GetString("ExcavatorSimulatorKontrolTipi", "SAE");
      CozunurlukTipi = PlayerPrefs.GetString("ExcavatorSimulatorCozunurlukTipi", "HD");
      Tema = PlayerPrefs.GetString("ExcavatorSimulatorTema", "NoLogo");
      Detail = PlayerPrefs.GetString("ExcavatorSimulatorDetail", "Siyah");
      Body = PlayerPrefs.GetString("ExcavatorSimulatorBody", "Sari");
      Boom = PlayerPrefs.GetString("ExcavatorSimulatorBoom", "Sari");
      Stick = PlayerPrefs.GetString("ExcavatorSimulatorStick", "Sari");
      Bucket = PlayerPrefs.GetString("ExcavatorSimulatorBucket", "Sari");
      // Only a saved value other than 1 changes the textures; with 1, their inspector state is
      // kept.
      if (SesVarmi != 1) {
		 SesVar.enabled = false;
         SesYok.enabled = true;
      }
      if (!CozunurlugeBak) {
        CozW = Screen.width;
        CozH = Screen.height;
        CozunurlugeBak = true;
      }
      // "SD" scales each side to three quarters, dividing first in integers: 1920x1080 becomes
      // 1440x810, and a width of 1366 becomes 341*3 = 1023.
      if (CozunurlukTipi == "SD") Screen.SetResolution(CozW / 4 * 3, CozH / 4 * 3, true); else Screen.SetResolution(CozW, CozH, true);
    }
  }
  void  OnMouseDown (){
    switch (NesneGorevi) {
      case "Play":
        Time.timeScale = 1;
        OyunModu = true;
        Application.LoadLevel(4);
        break;
      case "Ses":
        // Flips SesVarmi between 1 and 0, swaps which texture is visible, and saves the new value
        // so the next Start restores it.
        if (SesVarmi == 1) {
          SesVarmi = 0;
          SesYok.enabled = true;
          SesVar.enabled = false;
        }
        else {
          SesVarmi = 1;
          SesYok.enabled = false;
		  SesVar.enabled = true;
        }
        PlayerPrefs.SetInt("ExcavatorSimulatorSes", SesVarmi);
        break;
              case "FB":
	    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.loadersimulatorpro");
		break;
      case "About":
      Application.LoadLevel(11);
      break;
      case "Settings":
      Application.LoadLevel(2);
      break;
      case "Exit":
      // Hides the main buttons and shows the confirmation dialog; ExitYES and ExitNO close it
      // again.
      PlayBn.enabled = false;
      AboutBn.enabled = false;
      ShareBn.enabled = false;
      ScoreBn.enabled = false;
      ExitBn.enabled = false;
      SettingsBn.enabled = false;
      KapatDlg.enabled = true;
      KapatYes.enabled = true;
      KapatNo.enabled = true;
      break;
      case "AboutOK":
      PlayBn.enabled = true;
      AboutBn.enabled = true;
      ShareBn.enabled = true;
      ScoreBn.enabled = true;
      SettingsBn.enabled = true;
      AboutDlg.enabled = false;
      AboutOK.enabled = false;
      break;
      case "ExitYES":
      KapatDlg.enabled = false;
      KapatYes.enabled = false;
      KapatNo.enabled = false;
      Application.Quit();
      break;
      case "ExitNO":
      PlayBn.enabled = true;
      AboutBn.enabled = true;
      ShareBn.enabled = true;
      SettingsBn.enabled = true;
      ScoreBn.enabled = true;
      ExitBn.enabled = true;
      KapatDlg.enabled = false;
      KapatYes.enabled = false;
      KapatNo.enabled = false;
      break;
    }
  }
  void  Main (){}
  
  void  Update (){
    // The else binds to the inner if, so Escape on the "YOK" object toggles the dialog: it opens
    // when hidden and restores the buttons when shown.
    if (Input.GetKeyDown("escape") && NesneGorevi == "YOK") if (KapatDlg.enabled == false) {
      PlayBn.enabled = false;
      AboutBn.enabled = false;
      ShareBn.enabled = false;
      ScoreBn.enabled = false;
      ExitBn.enabled = false;
      SettingsBn.enabled = false;
      KapatDlg.enabled = true;
      KapatYes.enabled = true;
      KapatNo.enabled = true;
    } else {
      PlayBn.enabled = true;
      AboutBn.enabled = true;
      ShareBn.enabled = true;
      ScoreBn.enabled = true;
      SettingsBn.enabled = true;
      ExitBn.enabled = true;
      KapatDlg.enabled = false;
      KapatYes.enabled = false;
      KapatNo.enabled = false;
    }
  }
}
