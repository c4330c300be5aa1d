/*
 * Acts as one on-screen button, with its role chosen by the NesneKimligi string set on each
 * instance. OnMouseDown runs as a coroutine so mission buttons can show the loading image for half
 * a second before loading a scene. They also set AnaMenu.Aparat, which the collision script reads
 * in Start to keep the matching attachment. Other roles toggle the power panel and the lights,
 * sound the horn, or set AnaMenu.MotorGucu.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable] public class GUISistem : MonoBehaviour {


 public  string NesneKimligi = "YOK";
 public  GUITexture GucDugmesi;
 public  GUITexture GucPaneli;
 public  GUITexture Salyangoz;
 public  GUITexture Kaplumbaga;
 public  GUITexture Tavsan;
 public  Texture2D BnKornaA;
 public  Texture2D BnKornaB;
 public  Texture2D BnIsikA;
 public  Texture2D BnIsikB;
 public bool IsikDurumu;
 public  Light SolIsik;
 public  Light SagIsik;
 public  Light BomSolIsik;
 public  Light BomSagIsik;
 public  GUITexture KornaButonu;
 public  GUITexture LoadingResmi;
 public  GUITexture GorevEkraniExit;
 public  GUITexture Gorev01;
 public  GUITexture Gorev02;

public virtual void Update ()
{
// Only the instance acting as the mission-screen exit listens for the Escape key, and it loads
// scene 0 at once, without the half-second wait its click path uses.
if (Input.GetKeyDown(KeyCode.Escape) && NesneKimligi  ==  "GorevEkraniExit") {
LoadingResmi.enabled  =  true;
Application.LoadLevel(0);
}
}

public virtual IEnumerator OnMouseDown ()
{
switch (NesneKimligi) {

case "GucDugmesi":
if (!(GucPaneli.enabled)) {
GucPaneli.enabled = true;
Salyangoz.enabled = true;
Kaplumbaga.enabled = true;
Tavsan.enabled = true;
} else {
GucPaneli.enabled = false;
Salyangoz.enabled = false;
Kaplumbaga.enabled = false;
Tavsan.enabled = false;
}
break;

case "Korna":
// The horn texture stays pressed until OnMouseUp restores BnKornaA on the same instance.
KornaButonu.texture  =  BnKornaB;

if (AnaMenu.SesVarmi  ==  1) {
audio.Play();
}
break;

case "GorevEkraniExit":
LoadingResmi.enabled = true;
yield return new WaitForSeconds(.5f);
Application.LoadLevel(0);
break;

// Mission buttons map to scene indices out of order; for example, Gorev4 loads 6 and Gorev8 loads
// 8. Each one sets the attachment before the load so the new scene can read it.
case "Gorev1":
LoadingResmi.enabled = true;
yield return new WaitForSeconds(.5f);
AnaMenu.Aparat = "Kepce";
Application.LoadLevel(1);
break;

case "Gorev2":
LoadingResmi.enabled = true;
yield return new WaitForSeconds(.5f);
AnaMenu.Aparat = "Kepce";
Application.LoadLevel(3);
break;

case "Gorev3":
LoadingResmi.enabled = true;
yield return new WaitForSeconds(.5f);
AnaMenu.Aparat = "Kirici";
Application.LoadLevel(5);
break;

case "Gorev4":
LoadingResmi.enabled = true;
yield return new WaitForSeconds(.5f);
AnaMenu.Aparat = "Kepce";
Application.LoadLevel(6);
break;

case "Gorev5":
LoadingResmi.enabled = true;
yield return new WaitForSeconds(.5f);
AnaMenu.Aparat = "Makas";
Application.LoadLevel(7);
break;

case "Gorev6":
LoadingResmi.enabled = true;
yield return new WaitForSeconds(.5f);
AnaMenu.Aparat = "Kirici";
Application.LoadLevel(9);
break;

case "Gorev7":
LoadingResmi.enabled = true;
yield return new WaitForSeconds(.5f);
AnaMenu.Aparat = "Kepce";
Application.LoadLevel(10);
break;

case "Gorev8":
LoadingResmi.enabled = true;
yield return new WaitForSeconds(.5f);
AnaMenu.Aparat = "Makas";
Application.LoadLevel(8);
break;

case "Bonus01":
LoadingResmi.enabled = true;
yield return new WaitForSeconds(.5f);
AnaMenu.Aparat = "Kepce";
Application.LoadLevel(12);
break;

case "Bonus02":
LoadingResmi.enabled = true;
yield return new WaitForSeconds(.5f);
AnaMenu.Aparat = "Kepce";
Application.LoadLevel(13);
break;

case "Isik":

if (IsikDurumu  ==  false) {
// The light state shows on whatever GUITexture is assigned to KornaButonu on this instance, using
// the BnIsik textures instead of the horn ones.
KornaButonu.texture = BnIsikB;
IsikDurumu = true;
SolIsik.enabled = true;
SagIsik.enabled = true;
BomSolIsik.enabled = true;
BomSagIsik.enabled = true;
} else {
KornaButonu.texture = BnIsikA;
IsikDurumu = false;
SolIsik.enabled = false;
SagIsik.enabled = false;
BomSolIsik.enabled = false;
BomSagIsik.enabled = false;
}

if (AnaMenu.SesVarmi  ==  1) {
audio.Play();
}
break;

case "Salyangoz":
// Each speed choice sets MotorGucu to a value from 1 to 3, copies its icon onto the power button
// and closes the panel that GucDugmesi opened.
AnaMenu.MotorGucu = 1;
GucDugmesi.texture = Salyangoz.texture;
GucPaneli.enabled = false;
Salyangoz.enabled = false;
Kaplumbaga.enabled = false;
Tavsan.enabled = false;
break;

case "Kaplumbaga":
AnaMenu.MotorGucu = 2;
GucDugmesi.texture = Kaplumbaga.texture;
GucPaneli.enabled = false;
Salyangoz.enabled = false;
Kaplumbaga.enabled = false;
Tavsan.enabled = false;
break;

case "Tavsan":
AnaMenu.MotorGucu = 3;
GucDugmesi.texture = Tavsan.texture;
GucPaneli.enabled = false;
Salyangoz.enabled = false;
Kaplumbaga.enabled = false;
Tavsan.enabled = false;
break;
}
}

public virtual void OnMouseUp ()
{
if (NesneKimligi  ==  "Korna") {
KornaButonu.texture = BnKornaA;
}
}

}
