using UnityEngine;

public class activemusic : MonoBehaviour
{
    private GameObject GamePlayM;

    void Awake()
    {
        GamePlayM = GameObject.Find("GamePlayM");
        // Needs an object named "GamePlayM" with an AudioSource, from this scene or a persistent
        // one.
        GamePlayM.GetComponent<AudioSource>().Play();
    }

    void Start()
    {
    }

    void Update()
    {
    }
}
