using UnityEngine;

// The music: plays from Start, at the music volume as it changes.
public class MMusic : MonoBehaviour {
    private static float musicVolume = 1;
    private static AudioSource playing;

    public static float volume {
        get { return musicVolume; }
        set {
            musicVolume = value;
            if (playing != null) playing.volume = value;
        }
    }

    void Start() {
        playing = GetComponent<AudioSource>();
        playing.volume = musicVolume;
        playing.Play();
    }
}
