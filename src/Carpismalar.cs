/*
 * Handles the contacts of the excavator attachment. Start removes this object unless its Kimlik
 * matches the tool chosen in AnaMenu.Aparat, so only the selected attachment stays. Collisions
 * then set the shared static Engel flag, play sounds and dust, and end the game on a wall when
 * OyunBitir is set. A rock contact enables the breaker pile jitter, which FixedUpdate drives until
 * OnCollisionExit clears it.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable] public class Carpismalar : MonoBehaviour {


 public static bool Engel;
 public  string Kimlik = "YOK";
 public  AudioClip Kepce1;
 public  AudioClip Kepce2;
 public  AudioClip Kepce3;
 public  AudioClip KirmaSesi;
 public  GUITexture OyunBittiDLG;
 public  GUITexture OyunBittiExit;
 public  GUITexture Kontak;
 public  GUITexture GorevBn;
 public bool OyunBitir;
 public  GameObject KiriciKazik;
 public bool Yon = true;
 public bool KirIzni;
 public  ParticleEmitter Toz;

public virtual void Start ()
{
if (Kimlik  ==  "Kepce") {
if (AnaMenu.Aparat  ==  "Kirici" || AnaMenu.Aparat  ==  "Makas") {
// Destroy takes effect later in the frame, so the return is what stops the rest of Start from
// running.
Destroy(gameObject);
return;
}
}

if (Kimlik  ==  "Kirici") {
if (AnaMenu.Aparat  ==  "Kepce" || AnaMenu.Aparat  ==  "Makas") {
Destroy(gameObject);
return;
}
}

if (Kimlik  ==  "Makas") {
if (AnaMenu.Aparat  ==  "Kirici" || AnaMenu.Aparat  ==  "Kepce") {
Destroy(gameObject);
return;
}
}
}

public virtual IEnumerator OnCollisionEnter (Collision Nesne)
{

if (Nesne.collider.tag  ==  "Zemin" || Nesne.collider.name  ==  "Duvar" || Nesne.collider.name  ==  "Topraklar" || Nesne.collider.tag  ==  "Kaya") {
Engel = true;

if (Nesne.collider.tag  !=  "Kaya") {
var SIRALAMA  =  Mathf.Round(UnityEngine.Random.Range(0,3));

if (SIRALAMA  ==  0 && AnaMenu.SesVarmi  ==  1) {
audio.PlayOneShot(Kepce1);
} else if (SIRALAMA  ==  1 && AnaMenu.SesVarmi  ==  1) {
audio.PlayOneShot(Kepce2);
} else if (SIRALAMA  ==  2 && AnaMenu.SesVarmi  ==  1) {
audio.PlayOneShot(Kepce3);
}
}

Toz.emit = true;
// Because this is a coroutine, the wall and rock checks below run only after this one-second dust
// wait whenever a ground, wall, soil or rock contact started it.
yield return new WaitForSeconds(1);
Toz.emit = false;
}

if (Nesne.collider.name  ==  "Duvar" && OyunBitir) {
Time.timeScale  =  0;
OyunBittiDLG.enabled = true;
OyunBittiExit.enabled = true;
Kontak.enabled = false;
GorevBn.enabled = false;
}

if (Nesne.collider.tag  ==  "Kaya" || Nesne.collider.name  ==  "Split shard") {
KirIzni = true;

if (AnaMenu.SesVarmi  ==  1) {
audio.Play();
}
}
}

public void FixedUpdate ()
{

if (Kimlik  ==  "Kirici" && KirIzni) {

// Yon flips every step, moving the pile 0.005 up and then 0.005 down, so it vibrates in place
// without drifting.
if (Yon) {
var KONUM  =  KiriciKazik.transform.localPosition;
KONUM.y += 0.005f;
KiriciKazik.transform.localPosition = KONUM;
Yon = false;
} else {
var KONUM  =  KiriciKazik.transform.localPosition;
KONUM.y -= 0.005f;
KiriciKazik.transform.localPosition = KONUM;
Yon = true;
}
}
}

public virtual void OnCollisionExit (Collision Nesne)
{
try {

if (Nesne.collider.name  ==  "Plane" || Nesne.collider.name  ==  "Duvar" || Nesne.collider.name  ==  "Topraklar") {
Engel = false;
}

if (Nesne.collider.tag  ==  "Kaya" || Nesne.collider.name  ==  "Split shard") {
KirIzni = false;
Engel = false;
audio.Stop();
}
} catch(System.Exception) {

}
}

}
