using UnityEngine;

/// <summary>
/// Pointer helpers that every button and drag goes through. The mouse button 0 and touch 0 are the
/// same pointer, so one code path serves the editor and the device.
/// </summary>
public class Utility {

	/// <summary>
	/// True in the frame the pointer goes down when the topmost collider under it is c.
	/// </summary>
	public static bool isClicked_2D(Collider2D c)
	{
		return c != null && isTouchedDown() && Physics2D.OverlapPoint(getPositionVector2()) == c;
	}

	/// <summary>
	/// The same press, counting c anywhere under the pointer; dialogue and tool buttons lie over
	/// other colliders.
	/// </summary>
	public static bool isClicked_2D(Collider2D c, bool anyDepth)
	{
		if (c == null || !isTouchedDown())
			return false;
		foreach (Collider2D hit in Physics2D.OverlapPointAll(getPositionVector2())) {
			if (hit == c)
				return true;
		}
		return false;
	}

	public static bool isClicked_2Dlayer(Collider2D c, LayerMask mask)
	{
		return c != null && isTouchedDown() && Physics2D.OverlapPoint(getPositionVector2(), mask) == c;
	}

	/// <summary>
	/// A pointer is down in this frame, the frame it goes up included, so callers can read the
	/// Ended phase.
	/// </summary>
	public static bool isTouched()
	{
		return Input.touchCount > 0;
	}

	public static bool isTouchedDown()
	{
		return Input.GetMouseButtonDown(0);
	}

	/// <summary>
	/// The phase of touch i; with no such touch, Stationary, which no caller acts on.
	/// </summary>
	public static TouchPhase getTouched_Phase2D(int i)
	{
		if (Input.touchCount > i)
			return Input.GetTouch(i).phase;
		return TouchPhase.Stationary;
	}

	/// <summary>
	/// The pointer's point in the world.
	/// </summary>
	public static Vector2 getPositionVector2()
	{
		Vector3 wp = Camera.main.ScreenToWorldPoint(getPositionVector3(0));
		return new Vector2(wp.x, wp.y);
	}

	/// <summary>
	/// The pointer in screen pixels. The pan scripts pass 0 at touch-down and 1 while a finger
	/// drags; both read the one pointer.
	/// </summary>
	public static Vector3 getPositionVector3(int state)
	{
		if (Input.touchCount > 0)
			return Input.GetTouch(0).position;
		return Input.mousePosition;
	}

	/// <summary>
	/// The click sound, played by the sound pool of the Android activity.
	/// </summary>
	public static void SoundPollInitCall()
	{
		SoundPoolInit.activity.Call<int>("playSound", 0, false);
	}
}
