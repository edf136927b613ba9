using UnityEngine;

public class FrogScript : MonoBehaviour {
    public int stone; // the number of the stone it sits on
    public bool frogType = true; // true: green, false: orange
}
