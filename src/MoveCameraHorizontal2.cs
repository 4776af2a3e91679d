/*
 * Uses the same drag panning as MoveCameraHorizontal, with three differences. The right limit
 * comes from the number of cabinets bought. A drag starts only while no app view, delete mode or
 * dialogue is active. Nothing moves until the PlayerPrefs key handHoldingTutorial exists.
 */
using UnityEngine;

public class MoveCameraHorizontal2 : MonoBehaviour
{
    private Vector3 mouseOrigin;

    private bool isPanning;

    public float panSpeed = 4f;

    public float minpos;

    public float maxpos;

    public float LampSpeed = 0.1f;

    public float WindowBgSpeed = 0.05f;

    void Awake()
    {
        // Clears isceneChanged so the OnGUI text boxes in this scene draw.
        AppController.isceneChanged = false;
        // Each cabinet adds 12.8 units: 1 cabinet gives maxpos 0 and 3 give 25.6. The count is
        // read only here, so a purchase is not picked up until Awake runs again.
        maxpos = (12.8f * (AppController.all_Cabinets_Purchased)) - 12.8f;
    }

    void Update()
    {

        if (Utility.isTouchedDown() && !AppController.isApp && !AppController.readyToDel && !AppController.isDialogue)
        {
            mouseOrigin = Utility.getPositionVector3(0);
            isPanning = true;
        }

        if (!Utility.isTouched())
            isPanning = false;

        if (isPanning && (PlayerPrefs.HasKey("handHoldingTutorial")))
        {
            Vector3 pos = Camera.main.ScreenToViewportPoint(Utility.getPositionVector3(1) - mouseOrigin);
            if (transform.position.x >= minpos && transform.position.x <= maxpos)
            {
                Vector3 direction = -new Vector3(pos.x * panSpeed, 0, 0);

                if (transform.position.x + direction.x > maxpos)
                    direction.x = maxpos - transform.position.x;

                if (transform.position.x + direction.x < minpos)
                    direction.x = minpos - transform.position.x;

                transform.Translate(direction, Space.World);
            }
        }

    }
}
