/*
 * Builds the settings screen, with a toggle button and a slider for each of sound and music. When
 * the GUI is set up, each control is set from the current global volumes. Each control's handler
 * then writes its new value to the application profile and to the live volume. It also keeps the
 * matching partner control in step. The back button and the scene's back action both load the Menu
 * level.
 */
using UnityEngine;

public class Settings : MScene {
    protected override void InitGui() {
        base.InitGui();

        MButton sbtn = getButton("SoundBtn");
        MButton mbtn = getButton("MusicBtn");
        MSlider mslider = getSlider("MusicSlider");
        MSlider sslider = getSlider("SoundSlider");

        // A button is drawn at half alpha while its channel is at zero volume, and at full alpha
        // otherwise.
        sbtn.alpha = (MSound.volume == 0) ? 0.5f : 1f;
        mbtn.alpha = (MMusic.volume == 0) ? 0.5f : 1f;

        mslider.value = MMusic.volume;
        sslider.value = MSound.volume;

        sbtn.onClick = delegate(MButton a) {
            // Toggling is all-or-nothing: any nonzero volume, such as 0.4, becomes 0, and 0
            // becomes 1; the slider is then moved to match.
            float val = (MSound.volume == 0) ? 1 : 0;
            MApplication.instance.profile.soundVolume = val;
            MSound.volume = val;
            sbtn.alpha = (MSound.volume == 0) ? 0.5f : 1f;
            sslider.value = MSound.volume;
            getSound("UpSnd").play();
        };
        sbtn.onDown = delegate(MButton a) {
            getSound("DownSnd").play();
        };
        mbtn.onClick = delegate(MButton a) {
            float val = (MMusic.volume == 0) ? 1 : 0;
            MApplication.instance.profile.musicVolume = val;
            MMusic.volume = val;
            mbtn.alpha = (MMusic.volume == 0) ? 0.5f : 1f;
            mslider.value = MMusic.volume;
            getSound("UpSnd").play();
        };
        mbtn.onDown = delegate(MButton a) {
            getSound("DownSnd").play();
        };
        getButton("BackBtn").onClick = delegate(MButton a) {
            getSound("UpSnd").play();
            Application.LoadLevel("Menu");
        };
        getButton("BackBtn").onDown = delegate(MButton a) {
            getSound("DownSnd").play();
        };

        // Dragging a slider sets the profile and live volume directly; the button only updates its
        // dimming.
        mslider.onUpdate = delegate(MSlider a) {
            float val = mslider.value;
            MApplication.instance.profile.musicVolume = val;
            MMusic.volume = val;
            mbtn.alpha = (MMusic.volume == 0) ? 0.5f : 1f;
        };
        sslider.onUpdate = delegate(MSlider a) {
            float val = sslider.value;
            MApplication.instance.profile.soundVolume = val;
            MSound.volume = val;
            sbtn.alpha = (MSound.volume == 0) ? 0.5f : 1f;
        };

        Title.GetComponent<MLabel>().text = Localization.getText("setting");

        distribToLayer();
    }

    /// <summary>
    /// The back action loads Menu like BackBtn, but plays no sound.
    /// </summary>
    protected override void OnBackClick() {
        base.OnBackClick();
        
        Application.LoadLevel("Menu");
    }

    public GameObject Title;
}
