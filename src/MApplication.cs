using UnityEngine;

// The application's state shared by its screens.
public class MApplication {
    public static MApplication instance = new MApplication();

    public int currentLevel;
    public float appWidth = Screen.width; // the field's width on the device, in pixels
    public Profile profile = new Profile();
}
