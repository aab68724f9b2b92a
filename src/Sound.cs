using UnityEngine;

/// <summary>
/// Plays the UI sounds. It lives from the first scene on, and its Awake loads the shared config
/// once for the whole game.
/// </summary>
public class Sound : MonoBehaviour
{
    public enum Button
    {
        Default
    }

    public static Sound instance;

    public AudioClip buttonClip;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
        if (!popStar.Config.SharedConfig.IsLoaded())
        {
            popStar.Config.SharedConfig.LoadAll();
        }
    }

    public void PlayButton(Button button)
    {
        if (popStar.Config.SharedConfig.AudioOn)
        {
            GetComponent<AudioSource>().PlayOneShot(buttonClip);
        }
    }
}
