/*
 * Draws a fixed warning label in OnGUI at this object's on-screen position, in a yellow set in
 * Awake. It stops drawing once AppController.isceneChanged is true.
 */
using UnityEngine;

public class notEnoughAccessories : MonoBehaviour
{

		public GUIStyle bubbleStyle;
		public bool eventSuccess = true;

		private Color fontColor;
		private string _bubbleTxt;
		private Vector2 rectPosition;
		private int fontSize = 50;

		void Awake ()
		{
				// Colour (244, 229, 32) out of 255, fully opaque, written into the shared style.
				fontColor.r = 244f / 255f;
				fontColor.g = 229f / 255f;
				fontColor.b = 32f / 255f;
				fontColor.a = 1f;
				bubbleStyle.normal.textColor = fontColor;
				_bubbleTxt = "You don't have enough \n\naccessories to go to this Event";
		}

		// Use this for initialization
		void Start ()
		{

		}


		// Update is called once per frame
		void Update ()
		{

		}

		void OnGUI ()
		{

				rectPosition = Camera.main.WorldToScreenPoint (gameObject.transform.position);
				// Base size 50 passed through getMWidth and floored to whole points.
				bubbleStyle.fontSize = Mathf.FloorToInt (AppController.getMWidth (fontSize));
		if (!AppController.isceneChanged) {
						// GUI y counts from the top and screen y from the bottom, hence
						// Screen.height minus y; the rect has zero size.
						GUI.Label (new Rect (rectPosition.x, Screen.height - rectPosition.y, 0, 0), _bubbleTxt, bubbleStyle);
		}
		}

}
