using UnityEngine;

public class musicon : MonoBehaviour {

	private SpriteRenderer spritechange;
	public GameObject off;
	// Use this for initialization
	void Awake () {

		// The music state is applied in Awake so the icon and the audio match the saved flag
		// before the first frame.
		spritechange = GetComponent<SpriteRenderer>();
		if(AppController.isMusic)
		{
			off.SetActive(false);
			spritechange.enabled=true;
			audio.Play();
		}else{
			off.SetActive(true);
			audio.Stop();
		}
	}


	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
		// A tap toggles the shared music flag; other scripts that read AppController.isMusic see
		// the change at once.
		if(Utility.isClicked_2D(collider2D)&& !AppController.isDialogue){
			
			if(AppController.isSound && !AppController.isMusic)
			{
				SoundPoolInit.activity.Call<int>("playSound", 0, false);
			}

			// The click sound plays once: above when music is turned on, here when it is turned
			// off.
			if(AppController.isMusic){
				
				if(AppController.isSound)
				{
					SoundPoolInit.activity.Call<int>("playSound", 0, false);
				}
				off.SetActive(true);
				audio.Stop();
				AppController.isMusic=false;
			}else{
				off.SetActive(false);
				spritechange.enabled=true;
				audio.Play();


				AppController.isMusic=true;
			}
		}
	}
}
