/*
 * Starts one looping music source at volume 0.8 that survives scene loads, provided music is on.
 * The static AudioBegin flag stops a second copy from starting when this script loads again.
 * Audio.Awake clears the flag.
 */
using UnityEngine;

public class SoundInit : MonoBehaviour
{
    public static bool AudioBegin = false;

    public AudioClip SoundClip;

    private AudioSource SoundSource;

    void Awake()
    {
        if(AppController.isMusic && !AudioBegin )
        {
        DontDestroyOnLoad(gameObject);
        SoundSource = gameObject.AddComponent<AudioSource>();
        SoundSource.loop = true;
        SoundSource.clip = SoundClip;

        SoundSource.volume = 0.8f;
        SoundSource.Play();
        AudioBegin = true;
        }
    }

    void Start()
    {
    }

    void Update()
    {
    }
}
