// The player's settings.
public class Profile {
    public float soundVolume = 1;
    public float musicVolume = 1;
}
