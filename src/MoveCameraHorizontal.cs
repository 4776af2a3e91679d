/*
 * Drags this object along the world x axis while a touch is held, keeping x inside minpos..maxpos.
 * Awake also sets AppController.isceneChanged.
 */
using UnityEngine;

public class MoveCameraHorizontal : MonoBehaviour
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
        AppController.isceneChanged = true;
    }

    void Update()
    {
        if (Utility.isTouchedDown())
        {
            mouseOrigin = Utility.getPositionVector3(0);
            isPanning = true;
        }

        if (!Utility.isTouched())
            isPanning = false;

        if (isPanning && !AppController.isApp && !AppController.isDialogue)
        {
            // The offset is measured from the press point, not from the last frame. Each frame
            // therefore moves by the whole drag so far, and the speed grows the further the finger
            // is from where it went down.
            Vector3 pos = Camera.main.ScreenToViewportPoint(Utility.getPositionVector3(1) - mouseOrigin);
            if (transform.position.x >= minpos && transform.position.x <= maxpos)
            {
                // The value is negated so the content follows the finger, then clamped below. At x
                // = 10 with maxpos 12, a step of +5 is cut to +2. If x is already outside the
                // range, the outer test blocks all movement.
                Vector3 direction = -new Vector3(pos.x * panSpeed,0,0);

                if (transform.position.x + direction.x > maxpos)
                    direction.x = maxpos - transform.position.x;

                if (transform.position.x + direction.x < minpos)
                    direction.x = minpos - transform.position.x;

                transform.Translate(direction, Space.World);
            }
        }
    }
}
