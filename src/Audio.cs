/*
 * Destroys any object named GamePlayM on load and clears SoundInit.AudioBegin, so a later
 * SoundInit can start music again.
 */
using UnityEngine;

public class Audio : MonoBehaviour
{
    void Awake()
    {
        GameObject audioObject = GameObject.Find("GamePlayM");

        if(audioObject)
        {
            SoundInit.AudioBegin = false;
            Destroy(audioObject);
        }
    }
    void Start()
    {
    }

    void Update()
    {
    }
}
