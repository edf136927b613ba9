using UnityEngine;

// A sound effect; all effects play at one volume.
public class MSound : MonoBehaviour {
    public static float volume = 1;

    public void play() {
        AudioSource source = GetComponent<AudioSource>();
        source.volume = volume;
        source.Play();
    }
}
