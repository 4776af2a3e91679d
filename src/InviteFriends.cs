/*
 * Sends Facebook app-request invitations from a 2D button. Awake starts the SDK. A click logs the
 * player in with friend permissions if needed, and LoginCallback then opens the friend selector,
 * while a player who is already logged in goes straight to it. The selector is limited to friends
 * who are not app users. Its callback parses the returned "to" list and calls GiveLife when at
 * least one friend was invited.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GoogleAnalytics;
using Facebook.MiniJSON;

public class InviteFriends : MonoBehaviour {

	public bool isRunningScene;
	public GameObject chartBostCall,button,parent;
	protected Texture2D lastResponseTexture;
	protected string lastResponse = string.Empty;
	private Texture2D lastResponseTextureAPI = null;
		
	private string FriendSelectorTitle 		= "Timber Jack";
	private string FriendSelectorMessage		= "I challenge you to chop more logs then me!!!";
	private string FriendSelectorFilters		= "[\"app_non_users\"]";
	private string FriendSelectorData 			= "{}";
	private string FriendSelectorExcludeIds 	= string.Empty;
	private string FriendSelectorMax			= string.Empty;
	
	/// <summary>
	/// Filled by CallbackAPI. Being static, it is shared by every instance and outlives scene
	/// loads.
	/// </summary>
	private static List<object> friends = null;



	void Start(){


	
	}




	void Awake(){			
		
		FB.Init(OnInitComplete, OnHideUnity);
		
	}
	
	private void OnInitComplete()
	{
		Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);

		if(FB.IsLoggedIn) {
			
			Debug.Log("Already logged in");
		}
	}

	private void OnHideUnity(bool isGameShown) {
		Debug.Log("Is game showing? " + isGameShown);
	}
	
	private void LoginCallback(FBResult result)
	{
		if (result.Error != null)
			lastResponse = "Error Response:\n" + result.Error;
		else if (!FB.IsLoggedIn)
		{
			lastResponse = "Login cancelled by Player";
			// After a cancelled login the SDK is initialized again, and the player must click
			// again to retry.
			FB.Init(OnInitComplete, OnHideUnity);
		}
		else
		{
			lastResponse = "Login was successful!";
			CallAppRequestAsFriendSelector();
		}
	}





	private void CallFBAPI()
	{
		FB.API("/me/friends",Facebook.HttpMethod.GET,CallbackAPI) ;
	}

	private static List<object> DeserializeJSONFriendList( string response  )
	{
		var responseObject = Json.Deserialize( response ) as Dictionary<string,object>;
		
		Debug.Log("responseObject : "+responseObject.Count); 
		
		// Friends come back under "data". A response that is not a JSON object, or that lacks that
		// key, throws here or on the Count log above.
		List<object> dataListCurrentuserFriends = (List<object>) responseObject["data"];
		int _friendCount = dataListCurrentuserFriends.Count;
		Debug.Log("Found friends on FB, _friendCount ... " + _friendCount);
	
		return dataListCurrentuserFriends;
	}

	private void CallbackAPI(FBResult result)
	{
		Debug.Log("CallbackAPI");		
		if (result.Error != null)
		{
			Debug.Log(result.Error);
			// Let's just try again
			FB.API("/me/friends",Facebook.HttpMethod.GET,CallbackAPI);
			return;
		}
		Debug.Log("result.Text "+result.Text);

		friends=DeserializeJSONFriendList(result.Text);
		Debug.Log("friendssss "+friends.Count);
		
	}

	private void TestFBFriendsPoints()
	{
	}

	private void CallAppRequestAsFriendSelector() {
		
		// FriendSelectorMax is empty, so maxRecipients stays null and no cap is passed. A value
		// like "5" would give 5, and text that fails to parse also leaves null.
		int? maxRecipients = null;
		if(FriendSelectorMax != string.Empty)
		{
			try
			{
				maxRecipients = int.Parse(FriendSelectorMax);
			}
			catch (Exception e)
			{
				// Ignore parse errors
			}
		}
		// An empty exclude string passes null; "a,b" would split into two ids.
		string[] to = FriendSelectorExcludeIds == string.Empty ? null : FriendSelectorExcludeIds.Split(',');
		List<object> filters = null;
		if (FriendSelectorFilters.Length > 0)
		{
			try
			{
				// The filter string parses to a one-element list holding "app_non_users".
				filters = Json.Deserialize(FriendSelectorFilters) as List<object>;
				
			}
			catch
			{
				throw new Exception("JSON Parse error");
			}
		}
		FB.AppRequest(
			FriendSelectorMessage,
			null,
			filters,
			to,
			maxRecipients,
			FriendSelectorData,
			FriendSelectorTitle,
			CallbackFriends
			);

	}

		/// <summary>
		/// GiveLife runs once per sent request when "to" is non-empty, however many friends were
		/// picked.
		/// </summary>
		void DeserializeJSONFriends(string response) {

		var responseObject = Json.Deserialize( response ) as Dictionary<string,object>;
		
		Debug.Log("responseObject : "+responseObject.Count); 
		
		List<object> dataList = (List<object>) responseObject["to"];
		int _friendCount = dataList.Count;
		Debug.Log("_friendCount "+_friendCount); 
		if(_friendCount>0)
			{
		
			GiveLife();
		
			}
		}

	void GiveLife(){

	}


	private void CallbackFriends(FBResult result)
	{
		// Checked in order: error, text, texture, empty. Only the text branch reaches
		// DeserializeJSONFriends.
		if (!string.IsNullOrEmpty(result.Error))
		{

			lastResponse = "Error Response:\n" + result.Error;
			Debug.Log("lastResponse"+lastResponse); 
			
		}
		else if (!string.IsNullOrEmpty(result.Text))
		{
		
			lastResponse = "Success Response:\n" + result.Text;
			Debug.Log("lastResponse"+lastResponse); 
			DeserializeJSONFriends(result.Text);
		}
		else if (result.Texture != null)
		{
			lastResponse = "Success Response: texture\n";
			Debug.Log("lastResponse"+lastResponse); 

		}
		else
		{
			lastResponse = "Empty Response\n";
			Debug.Log("lastResponse"+lastResponse);
		}
	}

	
	
	void Update () {

		if (Utility.isClicked_2D(collider2D)){
			Utility.SoundPollInitCall();
			button.SetActive(false);

		}
		// Shows button again when a lone touch ends; the mouse-up and the touch end must come in
		// the same frame.
		if (Input.GetMouseButtonUp(0) &&  Input.touchCount == 1) {

			if(Input.GetTouch(0).phase == TouchPhase.Ended){
				button.SetActive(true);
			}
		}

		// A click re-shows button and then either starts login or opens the selector directly,
		// depending on login state.
		if (Utility.isClicked_2D(collider2D)) {
			button.SetActive(true);
			if (!FB.IsLoggedIn) {
				FB.Login("public_profile,user_friends,email",LoginCallback );
			}
			else{
				CallAppRequestAsFriendSelector();
			}
		}


	}
			
}	
