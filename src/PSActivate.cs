/*
 * Makes Google Play Games the active Social platform in Awake, so it is in place before Start's
 * Social calls. Start then asks the local user to sign in if not yet authenticated, and only logs
 * the result.
 */
using UnityEngine;
using System;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class PSActivate : MonoBehaviour {

	void Awake (){
	
		PlayGamesPlatform.Activate ();
	
		}
		
		// Use this for initialization
		void Start () {
			Debug.Log ("IsSignIn "+Social.localUser.authenticated);
			if (!Social.localUser.authenticated) {
				Debug.Log("in SignIN");
				Social.localUser.Authenticate ((bool success) => {
			
					Debug.Log ("Authenticated " + success);

				}
			);
		}
				}

	private static Action<bool> cb ; 

		// Update is called once per frame
		void Update () {
		
		}
	}
