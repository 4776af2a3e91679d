/*
 * On a mouse press over this collider, logs an analytics touch event and opens the achievements
 * screen, first authenticating the local user when needed.
 */
using UnityEngine;
using System;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GoogleAnalytics;

public class ShowAchievemnt : MonoBehaviour {
	
	
	void Start () {
		
	}
	
	
	void Update () {
		if(Input.GetMouseButtonDown(0) ){
			
			Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			if(collider2D == Physics2D.OverlapPoint(touchPos)){
				GAActivity.Call("generateGAEvent","UX", "touch", "Achievement", null);
				if(!Social.localUser.authenticated) {
				// The achievements UI is requested inside the callback whether or not success is
				// true.
				Social.localUser.Authenticate((bool success) => {
				Debug.Log("Authenticated "+success);
				Social.ShowAchievementsUI();
					
				}
				);
				}
				else {
					Social.ShowAchievementsUI();
				}
			}
		}
		
	}
	
	private static Action<bool> cb;
	
}
