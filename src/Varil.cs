/// <summary>
/// Plays its audio on hitting a collider tagged Zemin, Kepce or Palet while AnaMenu.SesVarmi is 1.
/// </summary>
[System.Serializable]
public class Varil : UnityEngine.MonoBehaviour
{
    void OnCollisionEnter(UnityEngine.Collision Nesne)
    {
        if (Nesne.collider.tag == "Zemin" || Nesne.collider.tag == "Kepce" || Nesne.collider.tag == "Palet") if (AnaMenu.SesVarmi == 1) audio.Play();
    }
}
