using UnityEngine;

public class activemusic : MonoBehaviour
{
    private GameObject GamePlayM;

    void Awake()
    {
        GamePlayM = GameObject.Find("GamePlayM");
        // Plays the object named "GamePlayM" with an AudioSource, from this scene or a persistent
        // one, when it is there: with music off there is none.
        if (GamePlayM)
        {
            GamePlayM.GetComponent<AudioSource>().Play();
        }
    }

    void Start()
    {
    }

    void Update()
    {
    }
}
