/*
 * Reads and writes the text of the object's TextMesh component.
 */
using UnityEngine;

public class MLabel : MonoBehaviour {
    public string text {
        get { return GetComponent<TextMesh>().text; }
        set { GetComponent<TextMesh>().text = value; }
    }
}
