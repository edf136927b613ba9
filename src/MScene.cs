using UnityEngine;

// Base of a screen: builds its controls at Start and answers the device's back key.
public class MScene : MonoBehaviour {
    protected void Start() {
        InitGui();
    }

    protected void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) OnBackClick();
    }

    protected virtual void InitGui() {
    }

    protected virtual void OnBackClick() {
    }

    protected MButton getButton(string name) {
        return GameObject.Find(name).GetComponent<MButton>();
    }

    protected MSlider getSlider(string name) {
        return GameObject.Find(name).GetComponent<MSlider>();
    }

    protected MSound getSound(string name) {
        return GameObject.Find(name).GetComponent<MSound>();
    }

    // Puts every object under the scene on the scene object's layer.
    protected void distribToLayer(Transform parent = null) {
        foreach (Transform child in parent ?? transform) {
            child.gameObject.layer = gameObject.layer;
            distribToLayer(child);
        }
    }
}
