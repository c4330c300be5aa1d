[System.Serializable]
public class Seviye8 : UnityEngine.MonoBehaviour
{
    // Info text
    public UnityEngine.GUIText BilgiYazisi;

    // Game pause button
    public UnityEngine.GUITexture PauseButonu;

    // Victory dialog
    public UnityEngine.GUITexture TebriklerDialog;

    // Dismiss above
    public UnityEngine.GUITexture TebriklerOK;

    // This object's ID for which action corresponds it
    public string NesneKimligi = "YOK";

    // This object's sounds
    public UnityEngine.AudioClip KepceSesi;

    // Dialog for failure
    public UnityEngine.GUITexture OyunBittiDLG;

    // Button to dismiss above dialog
    public UnityEngine.GUITexture OyunBittiExit;

    public UnityEngine.GUITexture Kontak;

    /// <summary>
    /// This level has no counter; the controller only shows a warning.
    /// </summary>
    void Start()
    {
        if (NesneKimligi == "YOK") BilgiYazisi.text = "Be Careful!";
    }

    System.Collections.IEnumerator OnCollisionEnter(UnityEngine.Collision Nesne)
    {
        // Any container collision other than with "Duvar" loses the level after 2 seconds.
        if (Nesne.collider.name != "Duvar" && NesneKimligi == "Konteynir")
        {
            audio.PlayOneShot(KepceSesi);
            yield return new UnityEngine.WaitForSeconds(2);
            OyunBittiDLG.enabled = true;
            OyunBittiExit.enabled = true;
            Kontak.enabled = true;
            UnityEngine.Time.timeScale = 0.0f; // Stop all time!
        }
        // The finish wins on any collision, with no check on what touched it.
        if (NesneKimligi == "Finish")
        {
            UnityEngine.PlayerPrefs.SetInt("ExcavatorSimulatorScore", AnaMenu.Skor); // SAVE SCORE
            TebriklerDialog.enabled = true;
            TebriklerOK.enabled = true;
            PauseButonu.enabled = false;
            UnityEngine.Time.timeScale = 0.0f; // Stop all time!
        }
    }
}
