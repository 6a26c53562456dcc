// Stand-in for the two NGUI widgets the scripts use. It draws nothing; it writes one console line
// for what a player would see.
using System;
using UnityEngine;

public class UITexture : MonoBehaviour
{
    public Rect uvRect;

    public Texture2D mainTexture
    {
        get;
        set { field = value; Console.WriteLine($"{name} shows {value.name}"); }
    }
}

public class UILabel : MonoBehaviour
{
    public string text
    {
        get;
        set { field = value; Console.WriteLine($"{name} reads {value}"); }
    }
}
