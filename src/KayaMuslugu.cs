/*
 * Spawns rocks on contact with the ground. When this object hits a collider named "Topraklar"
 * while the bucket is tilted only within a narrow band, it waits 0.2 seconds and then clones one
 * of five rock prefabs, picked at random, at its own position and rotation.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class KayaMuslugu : MonoBehaviour
{
    public GameObject Kaya1;
    public GameObject Kaya2;
    public GameObject Kaya3;
    public GameObject Kaya4;
    public GameObject Kaya5;
    public GameObject Kova;
    /// <summary>
    /// Holds the most recently spawned rock; each spawn overwrites it.
    /// </summary>
    public GameObject KopyaNesnem;

    /// <summary>
    /// Unity runs this IEnumerator form as a coroutine, so the wait does not stall physics. The
    /// tilt test reads the quaternion's x component, not degrees: a rock spawns only when it is
    /// above -0.5 and below 0.1, so 0.0 passes and 0.1 fails.
    /// </summary>
    public IEnumerator OnCollisionEnter(Collision Nesne) {
        if( Nesne.collider.name=="Topraklar" )
            if( !(Kova.transform.localRotation.x <= -0.5f) )
                if( !(Kova.transform.localRotation.x >= 0.1f) )
        {
            yield return new UnityEngine.WaitForSeconds(0.2f);
            KayaOlustur();
        }
    }

    public void KayaOlustur() {
        // The int overload of Random.Range excludes its upper bound, so this yields 0 to 4, one
        // per case below; the rounding leaves it unchanged.
        int KayaDegeri = (int)Mathf.Round(UnityEngine.Random.Range(0, 5));
        switch (KayaDegeri) {
            case 0:
                // Every case clones at this object's current pose.
                KopyaNesnem = (GameObject)UnityEngine.Object.Instantiate(Kaya1, transform.position, transform.rotation);
                break;
            case 1:
                KopyaNesnem = (GameObject)UnityEngine.Object.Instantiate(Kaya2, transform.position, transform.rotation);
                break;
            case 2:
                KopyaNesnem = (GameObject)UnityEngine.Object.Instantiate(Kaya3, transform.position, transform.rotation);
                break;
            case 3:
                KopyaNesnem = (GameObject)UnityEngine.Object.Instantiate(Kaya4, transform.position, transform.rotation);
                break;
            case 4:
                KopyaNesnem = (GameObject)UnityEngine.Object.Instantiate(Kaya5, transform.position, transform.rotation);
                break;
        }
    }
}
