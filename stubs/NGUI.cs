// Stand-in for NGUI's UILabel: it keeps its text; the renderer's part is a printed line.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    string _text;

    public string text
    {
        get { return _text; }
        set { _text = value; System.Console.WriteLine("[label] " + gameObject.name + ": " + value); }
    }
}
