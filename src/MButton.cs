/*
 * Passes press and click messages to onDown and onClick when set, and exposes the sprite's opacity
 * as alpha.
 */
using System;
using UnityEngine;

public class MButton : MonoBehaviour {
    public Action<MButton> onClick;
    public Action<MButton> onDown;

    public float alpha {
        get { return GetComponent<SpriteRenderer>().color.a; }
        set {
            SpriteRenderer sprite = GetComponent<SpriteRenderer>();
            // Color is a struct: copy, change, write back.
            Color color = sprite.color;
            color.a = value;
            sprite.color = color;
        }
    }

    void OnMouseDown() {
        if (onDown != null) onDown(this);
    }

    void OnMouseUpAsButton() {
        if (onClick != null) onClick(this);
    }
}
