/// <summary>
/// Runs a level whose scene objects share this script, each taking a role from NesneKimligi. The
/// "YOK" controller shows the shared static rock count and, at 50, saves the score and shows
/// victory. "Algilayici" sensors count entering "Rocklar" objects, which remove themselves a second
/// later. After 1500 seconds counting stops and the "Tren" object starts moving. Train hits,
/// "Yasak" zones and OnChunkDetach each bring up the failure dialog and freeze time.
/// </summary>
[System.Serializable]
public class Seviye7 : UnityEngine.MonoBehaviour
{
    // Info text
    public UnityEngine.GUIText BilgiYazisi;

    // A pause button
    public UnityEngine.GUITexture PauseButonu;

    // Victory dialog
    public UnityEngine.GUITexture TebriklerDialog;

    // A button that dismisses the victory dialog
    public UnityEngine.GUITexture TebriklerOK;

    // Flag, because dialog should appear only once!
    public bool TebrikIzni = true;

    // This object's ID for which action corresponds it
    public string NesneKimligi = "YOK";

    // This object's sounds
    public UnityEngine.AudioClip Kirilma1;
    public UnityEngine.AudioClip Kirilma2;
    public UnityEngine.AudioClip Kirilma3;
    public UnityEngine.AudioClip Kirilma4;
    public UnityEngine.AudioClip Kirilma5;
    public UnityEngine.AudioClip Kirilma6;
    public UnityEngine.AudioClip Kirilma7;
    /// <summary>
    /// Played with each breaking sound, on train impacts and when a rock reaches a sensor.
    /// </summary>
    public UnityEngine.AudioClip KepceSesi;

    // A dialog for failure
    public UnityEngine.GUITexture OyunBittiDLG;

    // A button to dismiss above dialog
    public UnityEngine.GUITexture OyunBittiExit;

    public UnityEngine.GUITexture Kontak;

    // Success sound
    public UnityEngine.AudioClip BasariSesi;

    // Removed rocks count
    [System.NonSerialized]
    public static int TemizlenenKaya;

    void Start()
    {
        // The count is static and shared by every instance, so only the controller resets it, at
        // each level start.
        if (NesneKimligi == "YOK") TemizlenenKaya = 0;
    }

    void FixedUpdate()
    {
        if (NesneKimligi == "YOK")
        {
            BilgiYazisi.text = "Removed Rocks: " + TemizlenenKaya + "/50";
            // Above 49 means the 50th rock; TebrikIzni limits score saving and the dialog to one
            // time.
            if (TebrikIzni && TemizlenenKaya > 49)
            {
                UnityEngine.PlayerPrefs.SetInt("ExcavatorSimulatorScore", AnaMenu.Skor); // SAVE SCORE
                TebriklerDialog.enabled = true;
                TebriklerOK.enabled = true;
                PauseButonu.enabled = false;
                TebrikIzni = false;
                UnityEngine.Time.timeScale = 0.0f; // Stop all time!
            }
        }

        // The 1500 second mark is the same one after which sensors stop counting rocks.
        if (NesneKimligi == "Tren") if (UnityEngine.Time.timeSinceLevelLoad > 1500)
        {
            if (!audio.isPlaying) audio.Play();
            UnityEngine.Vector3 konum = transform.position;
            // One unit per physics step; at the default 0.02 s fixed step that is 50 units a
            // second toward negative z.
            konum.z = konum.z - 1;
            transform.position = konum; // Apply changes
        }
    }

    System.Collections.IEnumerator OnCollisionEnter(UnityEngine.Collision Nesne)
    {
        if (NesneKimligi == "Tren") if (Nesne.collider.name == "Govde" || Nesne.collider.name == "TrackDis" || Nesne.collider.name == "TrackDis1" || Nesne.collider.name == "Kepce")
        {
            audio.PlayOneShot(KepceSesi);
            // Waits two seconds of scaled time so the impact sound plays before time is frozen.
            yield return new UnityEngine.WaitForSeconds(2);
            OyunBittiDLG.enabled = true;
            OyunBittiExit.enabled = true;
            Kontak.enabled = true;
            UnityEngine.Time.timeScale = 0.0f; // Stop all time!
        }
    }

    System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider Nesne)
    {
        if (NesneKimligi == "Algilayici" && Nesne.collider.name == "Rocklar" && UnityEngine.Time.timeSinceLevelLoad < 1500)
        {
            audio.PlayOneShot(BasariSesi);
            TemizlenenKaya = TemizlenenKaya + 1;
        }
        // This is the rock's side of the sensor contact; the sensor instance does the counting,
        // and the rock destroys itself after one second.
        if (NesneKimligi == "Rocklar" && Nesne.collider.name == "Algilayici")
        {
            audio.PlayOneShot(KepceSesi);
            yield return new UnityEngine.WaitForSeconds(1);
            Destroy(gameObject);
        }

        // Failure here is immediate, with no sound or delay.
        if (NesneKimligi == "Yasak") if (Nesne.collider.name == "Govde" || Nesne.collider.name == "TrackDis" || Nesne.collider.name == "TrackDis1" || Nesne.collider.name == "Kepce")
        {
            OyunBittiDLG.enabled = true;
            OyunBittiExit.enabled = true;
            Kontak.enabled = true;
            UnityEngine.Time.timeScale = 0.0f; // Stop all time!
        }
    }

    /// <summary>
    /// This runs whatever the NesneKimligi: with or without sound, any instance receiving it ends
    /// the game a second later.
    /// </summary>
    System.Collections.IEnumerator OnChunkDetach()
    {
        if (AnaMenu.SesVarmi == 1)
        {
            // The int overload of Random.Range excludes 7, giving 0 to 6, so each of the seven
            // cases is reachable; for example 3 plays Kirilma4.
            int Sanslar = (int)UnityEngine.Mathf.Round(UnityEngine.Random.Range(0, 7));
            switch (Sanslar)
            {
                case 0:
                    audio.PlayOneShot(Kirilma1);
                    break;
                case 1:
                    audio.PlayOneShot(Kirilma2);
                    break;
                case 2:
                    audio.PlayOneShot(Kirilma3);
                    break;
                case 3:
                    audio.PlayOneShot(Kirilma4);
                    break;
                case 4:
                    audio.PlayOneShot(Kirilma5);
                    break;
                case 5:
                    audio.PlayOneShot(Kirilma6);
                    break;
                case 6:
                    audio.PlayOneShot(Kirilma7);
                    break;
            }
            audio.PlayOneShot(KepceSesi);
        }
        yield return new UnityEngine.WaitForSeconds(1);
        OyunBittiDLG.enabled = true;
        OyunBittiExit.enabled = true;
        Kontak.enabled = true;
        UnityEngine.Time.timeScale = 0.0f; // Stop all time!
    }
}
