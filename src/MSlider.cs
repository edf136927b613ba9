using System;
using UnityEngine;

// A slider: its track is localScale.x long about the object's position, and the thumb moves along it.
public class MSlider : MonoBehaviour {
    public Transform thumb;
    public Action<MSlider> onUpdate;
    private float sliderValue;

    public float value {
        get { return sliderValue; }
        set {
            sliderValue = value;
            Vector3 track = transform.position;
            thumb.position = new Vector3(track.x + (value - 0.5f) * transform.localScale.x, track.y, track.z);
        }
    }

    void OnMouseDrag() {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        value = Mathf.Clamp01((point.x - transform.position.x) / transform.localScale.x + 0.5f);
        if (onUpdate != null) onUpdate(this);
    }
}
