/// <summary>
/// One script serves several scene objects; NesneKimligi picks the role, and the "YOK" instance
/// acts as the level controller that shows progress and the victory dialog.
/// </summary>
[System.Serializable]
public class Seviye6 : UnityEngine.MonoBehaviour
{
    // Info text
    public UnityEngine.GUIText BilgiYazisi;

    // A pause button
    public UnityEngine.GUITexture PauseButonu;

    // Victory dialog
    public UnityEngine.GUITexture TebriklerDialog;

    // A Button that dismisses the dialog box with above text
    public UnityEngine.GUITexture TebriklerOK;

    // Flag, because dialog should appear only once!
    public bool TebrikIzni = true;

    // A dialog for failure
    public UnityEngine.GUITexture OyunBittiDLG;

    // A button that dismisses the dialog above
    public UnityEngine.GUITexture OyunBittiExit;

    public UnityEngine.GUITexture Kontak;

    // This object's ID for which action corresponds it
    public string NesneKimligi = "YOK";

    public UnityEngine.AudioClip KepceSesi;

    // Explosion emitter
    public UnityEngine.ParticleEmitter Ates;

    // Keep track of stopped mines
    [System.NonSerialized]
    public static int DurdurulanMayin;

    void Start()
    {
        // The counter is static, so it survives a scene reload; only the controller resets it,
        // which keeps the count from being cleared once per mine.
        if (NesneKimligi == "YOK") DurdurulanMayin = 0;
    }

    void FixedUpdate()
    {
        if (NesneKimligi == "YOK")
        {
            BilgiYazisi.text = "Stopped Green Mine: " + DurdurulanMayin + "/12";
            // More than 11 means all 12 mines are stopped. TebrikIzni keeps the score save and
            // dialog to one time.
            if (TebrikIzni && DurdurulanMayin > 11)
            {
                UnityEngine.PlayerPrefs.SetInt("ExcavatorSimulatorScore", AnaMenu.Skor); // SAVE SCORE
                TebriklerDialog.enabled = true;
                TebriklerOK.enabled = true;
                PauseButonu.enabled = false;
                TebrikIzni = false;
                // With time scale at zero, physics and scaled waits halt until something restores
                // it.
                UnityEngine.Time.timeScale = 0.0f; // Stop all time!
            }
        }
    }

    System.Collections.IEnumerator OnCollisionEnter(UnityEngine.Collision Nesne)
    {
        // The impact sound skips the ground plane and the empty container.
        if (NesneKimligi == "Konteynir" && Nesne.collider.name != "Plane" && Nesne.collider.name != "KonteynirBOS") audio.PlayOneShot(KepceSesi);
        if (NesneKimligi == "MayinDur") if (Nesne.collider.name == "pCylinder1" || Nesne.collider.name == "KiricParca")
        {
            DurdurulanMayin = DurdurulanMayin + 1;
            audio.Play();
            // The half-second wait lets the stop sound play before the mine object is removed.
            yield return new UnityEngine.WaitForSeconds(0.5f);
            Destroy(gameObject);
        }
        if (NesneKimligi == "Mayin") if (Nesne.collider.name == "pCylinder1" || Nesne.collider.name == "KiricParca" || Nesne.collider.name == "TrackDis" || Nesne.collider.name == "TrackDis1" || Nesne.collider.name == "Duvar")
        {
            audio.Play();
            Ates.emit = true;
            // WaitForSeconds runs on scaled time, so the explosion shows for 3 seconds before
            // everything freezes.
            yield return new UnityEngine.WaitForSeconds(3);
            UnityEngine.Time.timeScale = 0.0f; // Stop all time!
            OyunBittiDLG.enabled = true;
            OyunBittiExit.enabled = true;
            Kontak.enabled = false;
        }
    }
}
