/*
 * Orbits the camera around target at a fixed distance. Yaw is kept in x and pitch in y, and the
 * pose is rebuilt from them in Start and whenever a touch moves while exactly three fingers are
 * down.
 */
using UnityEngine;
using System;

[Serializable][AddComponentMenu("Camera-Control/Mouse Orbit")] public class Kamera : MonoBehaviour {

 public  Transform target;
 public float distance = 10.0f;
 public float xSpeed = 250.0f;
 public float ySpeed = 120.0f;
 public static string Mode = "Parmak";
 private float x;
 private float y;
 public int xsign = 1;

public virtual void Start ()
{
var ANGLES  =  transform.eulerAngles;
x = ANGLES.y;
y = ANGLES.x;
var ROTASYON  =  Quaternion.Euler(y, x, 0);
var POZISYON  =  ROTASYON * new Vector3(0.0f, 0.0f, -distance) + target.position;
transform.rotation = ROTASYON;
transform.position = POZISYON;
}

public void FixedUpdate ()
{
if (Input.touchCount == 3) {

var XDOTSIGN  =  transform.TransformDirection(Vector3.up);
var TARGDOTSIGN  =  target.transform.TransformDirection(Vector3.up);

// When the camera's up points against the target's up, xsign flips so that horizontal drags
// reverse their yaw direction.
if (Vector3.Dot(XDOTSIGN, TARGDOTSIGN) >= 0) {
xsign = 1;
} else {
xsign = -1;
}

foreach( UnityEngine.Touch PARMAK in UnityEngine.Input.touches ) {
if (PARMAK.phase == TouchPhase.Moved) {
// A 10-pixel drag adds 10 × 250 × 0.02 = 50 degrees of yaw, applied once for each moving finger.
x += xsign * PARMAK.deltaPosition.x * xSpeed * 0.02f;

if (y > 5) {
y -= PARMAK.deltaPosition.y * ySpeed * 0.02f;
} else {
y = 5.5f;
}

var ROTASYON  =  Quaternion.Euler(y, x, 0);
var POZISYON  =  ROTASYON * new Vector3(0.0f, 0.0f, -distance) + target.position;
transform.rotation = ROTASYON;
transform.position = POZISYON;
}
}
}
}

}
