/*
 * Returns to the scene with build index sceneNumber when Escape, the Android back key, is pressed,
 * unless a dialogue is open.
 */
using UnityEngine;

public class backkey : MonoBehaviour
{
    public GameObject loadingbg;

    public int sceneNumber;

    void Start()
    {
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && !AppController.isDialogue)
        {
            // Shows the loading background and puts the camera at (0,0,−10) before loading. It
            // also clears the event, competition, dialogue and app flags so the next scene starts
            // with none set. Setting isceneChanged hides the text boxes until a scene script
            // clears it.
            Instantiate(loadingbg, new Vector3(0f, 0f, 0f), Quaternion.identity);
            Camera.main.transform.position = new Vector3(0, 0, -10);
            AppController.isDesignComplete = false;
            AppController.isEventCompleted = false;
            AppController.isceneChanged = true;
            AppController.isEventPlaying = false;
            AppController.isCompetitionCompleted = false;
            AppController.isCompetitionPlaying = false;
            AppController.isDialogue = false;
            AppController.isApp = false;
            Application.LoadLevel(sceneNumber);
        }
    }
}
