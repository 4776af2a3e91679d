/*
 * Stops the shared GamePlayM music on load. When music is turned off, it also silences this
 * object's own audio source.
 */
using UnityEngine;

public class spabgmusicactivation : MonoBehaviour
{
    private GameObject GamePlayM;

    void Awake()
    {
        GamePlayM = GameObject.Find("GamePlayM");
        if (GamePlayM)
        {
            GamePlayM.GetComponent<AudioSource>().Stop();
        }
        if (!AppController.isMusic)
        {
            this.audio.Stop();
        }
    }

    void Start()
    {
    }

    void Update()
    {
    }
}
