/*
 * Toggles Google Play sign-in from one sprite button. Awake picks the sprite from the current auth
 * state, and a click while no dialogue is open signs in or signs out. The sprite shows the action
 * the next click will take.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GoogleAnalytics;

public class SignInSignOut : MonoBehaviour {

	public Sprite signIn,signOut;
	SpriteRenderer myRenderer;

	void Awake(){
		myRenderer=gameObject.GetComponent<SpriteRenderer> ();
		Debug.Log ("IsSignIn "+Social.localUser.authenticated);
		if (!Social.localUser.authenticated) {
			myRenderer.sprite=signIn;
		}
		else {
			myRenderer.sprite=signOut;
		}
	}
	
	
	void Start () {
		
	}
	
	void Update () {

		if(Utility.isClicked_2D(collider2D) && !AppController.isDialogue ){
		
				if(!Social.localUser.authenticated) {
					Social.localUser.Authenticate((bool success) => {
					// The sprite flips to sign-out, and the analytics login event is sent, only on
					// success.
					if(success){
					GAActivity.Call("generateGAEvent","UX", "touch", "GPLogin", null);
					myRenderer.sprite=signOut;
					}
				}
			
			);

				}else{
				if(Social.localUser.authenticated){
					myRenderer.sprite=signIn;
					((PlayGamesPlatform)Social.Active).SignOut();
				}
				
			}
				
		}
		
	}
	
}
