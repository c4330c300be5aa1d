[System.Serializable]
public class Taslar : UnityEngine.MonoBehaviour
{
    // Set once the piece is on the truck, where it has already left the debris count.
    bool Yuklendi;

    void Start()
    {
        // Every debris piece counts itself; past 200 it removes itself at once, and otherwise it
        // lives 30 seconds.
        AnaMenu.Moloz = AnaMenu.Moloz + 1;
        if (AnaMenu.Moloz > 200) Destroy(gameObject);
        Destroy(gameObject, 30);
    }

    void OnTriggerEnter(UnityEngine.Collider Nesne)
    {
        if (Nesne.collider.name == "Tamper" && !Yuklendi)
        {
            Yuklendi = true;
            AnaMenu.Moloz = AnaMenu.Moloz - 1; // Remove overload
            AnaMenu.MolozKamyondaki = AnaMenu.MolozKamyondaki + 1; // Add on truck
            if (AnaMenu.SesVarmi == 1) audio.Play();
            // The 2-second delay lets the drop sound play.
            Destroy(gameObject, 2);
        }
    }

    void OnDestroy() { if (!Yuklendi) AnaMenu.Moloz = AnaMenu.Moloz - 1; }
}
