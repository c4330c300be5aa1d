using UnityEngine;
using System;

/// <summary>
/// The script of each on-screen drive button. Kimlik names the static drive flag that the button
/// holds from press to release, and Palet reads the four flags.
/// </summary>
[Serializable] public class Kepce : MonoBehaviour {


 public static bool Ileri;
 public static bool Geri;
 public static bool Sol;
 public static bool Sag;
 public  string Kimlik = "YOK";

public virtual void OnMouseDown ()
{
Surus(true);
}

public virtual void OnMouseUp ()
{
Surus(false);
}

void Surus (bool Basili)
{
switch (Kimlik) {

case "Ileri":
Ileri = Basili;
break;

case "Geri":
Geri = Basili;
break;

case "Sol":
Sol = Basili;
break;

case "Sag":
Sag = Basili;
break;
}
}

}
