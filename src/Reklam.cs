using System;
using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
public class Reklam : MonoBehaviour
{
void Start ()
{
     YeniReklamAl(null, null);
}
public void YeniReklamAl(object sender, EventArgs args)
{
}
}
