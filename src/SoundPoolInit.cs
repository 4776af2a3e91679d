using UnityEngine;

/// <summary>
/// The player's current Android activity, which holds the sound pool. It is static so the click
/// sound works on every level without a scene object.
/// </summary>
public static class SoundPoolInit {

	public static AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
}
