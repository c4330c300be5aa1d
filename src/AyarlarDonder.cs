/*
 * Turns this object about its local Y axis in 10-degree steps when a single finger swipes
 * sideways. The check runs each physics step, but only while the assigned camera is enabled.
 * DokunmaSistemi keeps the last touch position between steps, so each Moved step is measured
 * against the previous sample. Moves that are mostly vertical rotate nothing.
 */
using UnityEngine;
using System;

[Serializable] public class AyarlarDonder : MonoBehaviour {


 private Vector2 ParmakPozisyonu;
 private Vector2 ParmakSonPozisyonu;
 private Vector2 ParmakHareketEderken;
 public float HareketYonuX;
 public float HareketYonuY;


 /// <summary>
 /// Must be assigned, because FixedUpdate reads its enabled flag every step and all touch handling
 /// depends on it.
 /// </summary>
 public  Camera DisKamera;






 public void FixedUpdate () 
{
if (DisKamera.enabled  ==  true) {
DokunmaSistemi();
}
}

public virtual void DokunmaSistemi ()
{
	if (Input.touchCount == 1) {
		
		Touch Parmak = Input.GetTouch(0);
		
		if (Parmak.phase ==TouchPhase.Began) {
			ParmakPozisyonu = Vector2.zero;
			ParmakSonPozisyonu = Vector2.zero;
			ParmakHareketEderken = Vector2.zero;
			HareketYonuX = 0;
			HareketYonuY = 0;
			ParmakPozisyonu = Parmak.position;
		}else if (Parmak.phase == TouchPhase.Moved) {
			ParmakHareketEderken = Parmak.position - ParmakPozisyonu;
			ParmakSonPozisyonu = ParmakPozisyonu;
			ParmakPozisyonu = Parmak.position;
			// Scaled by screen size: a 30-pixel move on a 1000-pixel-wide screen gives 0.03. Only
			// the sign is used below, and both values are cleared before the step ends.
			HareketYonuX = ParmakHareketEderken.x / Screen.width;
			HareketYonuY = ParmakHareketEderken.y / Screen.height;
	
if (Mathf.Abs(ParmakHareketEderken.x) > Mathf.Abs(ParmakHareketEderken.y)) {
				if (HareketYonuX > 0) {
					var Aci = transform.localEulerAngles;
					Aci.y = transform.localEulerAngles.y - 10;
					transform.localEulerAngles = Aci;
					HareketYonuX = 0;
					HareketYonuY = 0;
				}else {
					var Aci = transform.localEulerAngles;
					Aci.y = transform.localEulerAngles.y + 10;
					transform.localEulerAngles = Aci;
					HareketYonuX = 0;
					HareketYonuY = 0;
				}
			}else {
				if (HareketYonuY < 0) {
					HareketYonuX = 0;
					HareketYonuY = 0;
				}else {
					HareketYonuX = 0;
					HareketYonuY = 0;
				}
			}
		}else if (Parmak.phase ==TouchPhase.Stationary) {
			ParmakSonPozisyonu = ParmakPozisyonu;
			ParmakPozisyonu = Parmak.position;
			HareketYonuX = 0;
			HareketYonuY = 0;
		}else if (Parmak.phase == TouchPhase.Ended || Parmak.phase == TouchPhase.Canceled) {
			HareketYonuX = 0;
			HareketYonuY = 0;
		}
	}
}

}
