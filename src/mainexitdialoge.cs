/*
 * While no dialogue is open, the Escape key (the Android back button) raises the dialogue flag. It
 * opens the rate-us dialogue while RateUs is below 1, and the exit dialogue otherwise.
 */
using UnityEngine;

public class mainexitdialoge : MonoBehaviour
{

    public GameObject rateusDialoge;
    public GameObject exitDialoge;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (!AppController.isDialogue)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {

                AppController.isDialogue = true;

					if(PlayerPrefs.GetInt("RateUs")<1)
					{
						rateusDialoge.SetActive(true);
					}else
					{
			            exitDialoge.SetActive(true);
					}
            }
        }
    }
}
