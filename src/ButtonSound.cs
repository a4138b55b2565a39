/*
 * Plays the clip whose name matches the requested SoundType through one AudioSource reached via
 * the static instance.
 */
using UnityEngine;

public class ButtonSound : MonoBehaviour {
    public static ButtonSound instance;

    private SoundType soundType;
    public AudioClip[] sounds;
    AudioSource soundPlayer;


    private void Awake()
    {
        instance = this;
        soundPlayer = GetComponent<AudioSource>();
    }

    public  void PlaySound(SoundType soundType)
    {
        foreach(AudioClip clip in sounds)
        {
            // If several clips share the name, each restarts the source, so the last match is the
            // one heard.
            if(soundType.ToString() == clip.name)
            {
                soundPlayer.clip = clip;
                soundPlayer.Play();
            }

        }
    }

   
}
