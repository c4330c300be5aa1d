/*
 * Holds the four static counters for the first level and writes their sum to a GUIText on every
 * physics step. NesneTaniyici instances update these counters from trigger events.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Seviye1 : MonoBehaviour
{
  [NonSerialized]
  public static int MaviKup;
  [NonSerialized]
  public static int YesilKup;
  [NonSerialized]
  public static int KirmiziKup;
  [NonSerialized]
  public static int Varil;
  public GUIText BilgiYazisi;

  public Seviye1()
  {
  }

  static Seviye1()
  {
  }

  /// <summary>
  /// Static fields keep their values across scene loads, so they are reset here each time the level
  /// starts.
  /// </summary>
  public virtual void Start()
  {
    Seviye1.MaviKup = 0;
    Seviye1.YesilKup = 0;
    Seviye1.KirmiziKup = 0;
    Seviye1.Varil = 0;
  }

  public virtual void FixedUpdate()
  {
    // Shows, for example, "Objects: 7/12" for 3 blue, 2 green, 1 red and 1 barrel.
    int toplam = Seviye1.MaviKup + Seviye1.YesilKup + Seviye1.KirmiziKup + Seviye1.Varil;
    this.BilgiYazisi.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Objects: ", (object) toplam), "/12");
  }
}
