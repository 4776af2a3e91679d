/*
 * Lets the player paint or erase this sprite by touch. Awake swaps the sprite for an editable copy
 * of its texture, fully transparent in APPEAR mode, and records the sprite's screen-space
 * lower-left corner. Update turns a touch that hits this object's collider into an EatIt call:
 * once per press in CLICK mode, or on every moved frame in DRAG mode. EatIt stamps the opaque
 * texels of dummyTexture around the touch onto the copy. It writes source colour in APPEAR mode or
 * sets alpha to newAlphaVelue in DISAPPEAR mode. SelectTexture and SelectColor change what later
 * strokes use as the source.
 */
using UnityEngine;

public class AppearDisappearSpirite : MonoBehaviour
{
		public enum ACTION
		{
				APPEAR,
				DISAPPEAR
		}
		public enum WORK_ON
		{
				CLICK,
				DRAG
		}

		/// <summary>
		/// Brush stamp: only its texels with alpha exactly 1 are painted, and its width and height
		/// set the stamp size, centred on the touch.
		/// </summary>
		public Texture2D dummyTexture;
		public AppearDisappearSpirite.ACTION action = AppearDisappearSpirite.ACTION.DISAPPEAR;
		public AppearDisappearSpirite.WORK_ON workOn;
		/// <summary>
		/// The nail sprite's texture is sampled at the same texel coordinates as the masked copy;
		/// in APPEAR mode, texels where it is transparent are never painted.
		/// </summary>
		public GameObject nail;
		private Texture2D nailtexture;

		private Sprite originalSprite;
		private Texture2D originalSpriteTexture;
		/// <summary>
		/// The editable copy shown by the SpriteRenderer; every stroke writes here and never to
		/// originalSpriteTexture.
		/// </summary>
		private Texture2D maskedSpriteTexture;
		private Color colorPixel;
		private Color colorPixel1;
		private Color color = new Color (0f, 0f, 0f, 0f);
		/// <summary>
		/// Computed once in Awake, so it reflects the object and camera positions at that moment
		/// only.
		/// </summary>
		private Vector2 rectPositionMin;
		private Vector2 touchPos;
		private Color spritecolor;
		private float newAlphaVelue;
		public Texture2D[] textureArray;
		public Color[] nailColors;
		private Color nailColor;
		private bool isNailColor;

		/// <summary>
		/// Set when a stroke lands and cleared on touch end, cancel or no touch; only CLICK mode
		/// reads it, limiting it to one stroke per press.
		/// </summary>
		private bool detected;

		private void Awake ()
		{
				// Must run first, because the corner computed below uses maskedSpriteTexture's
				// size.
				CreateDummySprite ();

				Vector3 r = Camera.main.WorldToScreenPoint (transform.position);
				Vector2 rect = new Vector2 (r.x, r.y);

				// Screen centre minus half the texture size passed through getMWidth and
				// getMHeight; e.g. centre (400,300) with scaled size 200×100 gives corner
				// (300,250).
				rectPositionMin = new Vector2 (rect.x - AppController.getMWidth (maskedSpriteTexture.width) / 2f, rect.y - AppController.getMHeight (maskedSpriteTexture.height) / 2f);
				switch (action) {
				case AppearDisappearSpirite.ACTION.APPEAR:
						newAlphaVelue = 1f;
						break;
				case AppearDisappearSpirite.ACTION.DISAPPEAR:
						newAlphaVelue = 0f;
						break;
				}
		}


		void SelectTexture (int indexNo)
		{
				// The index must be inside textureArray. Later strokes sample this texture at the
				// masked copy's texel coordinates instead of nailColor.
				originalSpriteTexture = textureArray [indexNo];
				isNailColor = false;
		}


		void SelectColor (int indexNo)
		{
				nailColor = nailColors [indexNo];
				isNailColor = true;
		}

		void CreateDummySprite ()
		{
	
				originalSprite = GetComponent<SpriteRenderer> ().sprite;
				originalSpriteTexture = originalSprite.texture;
				nailtexture = nail.GetComponent<SpriteRenderer> ().sprite.texture;
				int width = originalSpriteTexture.width;
				int height = originalSpriteTexture.height;

				maskedSpriteTexture = new Texture2D (width, height, TextureFormat.ARGB32, false);

				// GetPixels throws unless the texture is marked readable in Unity.
				Color[] pixels = originalSprite.texture.GetPixels (0, 0, width, height);

				// APPEAR starts fully transparent so strokes reveal the picture.
				if (action == ACTION.APPEAR) {
						for (int x = 0; x < pixels.Length; x++) {
								pixels [x].a = 0f;
						}
				}

				maskedSpriteTexture.SetPixels (pixels);

				maskedSpriteTexture.Apply ();
				// Centre pivot and 100 pixels per unit; the original rect is read in the new
				// texture's space, which has the full source texture's size.
				GetComponent<SpriteRenderer> ().sprite = Sprite.Create (maskedSpriteTexture, originalSprite.rect, new Vector2 (0.5f, 0.5f), 100);
		}


		// Update is called once per frame
		void Update ()
		{
				if (Utility.isTouched ()) {
						touchPos = Utility.getPositionVector2 ();
						if (Utility.getTouched_Phase2D (0) == TouchPhase.Began && workOn == WORK_ON.CLICK && !detected) {
								// All colliders under the point are checked, so an overlapping
								// collider cannot hide this one.
								Collider2D[] col = Physics2D.OverlapPointAll (touchPos);
								for (int i = 0; i < col.Length; i++) {
										if (col [i] == collider2D) {
												// EatIt gets the screen-pixel mouse position, the
												// same space as rectPositionMin.
												EatIt (new Vector2 (Input.mousePosition.x, Input.mousePosition.y));
												detected = true;
												break;
										}
								}
						} else if (Utility.getTouched_Phase2D (0) == TouchPhase.Moved && workOn == WORK_ON.DRAG) {
								print ("Moved Called");
								Collider2D[] col = Physics2D.OverlapPointAll (touchPos);
								for (int i = 0; i < col.Length; i++) {
										if (col [i] == collider2D) {
												EatIt (new Vector2 (Input.mousePosition.x, Input.mousePosition.y));
												detected = true;
												break;
										}
								}
						} else if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended || Utility.getTouched_Phase2D (0) == TouchPhase.Canceled) {
								if (detected) {
										detected = false;
								}
						}
				} else {
						detected = false;
				}
		}

		void EatIt (Vector2 touchPos)
		{
				Debug.Log ("APPEAR R DISAPPEAR ... ");
				switch (action) {
				case ACTION.APPEAR:
						Vector2 c;
						// Touch offset from the sprite's corner, converted to texels via
						// getRWidth and getRHeight.
						c = new Vector2 (touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);

						for (int i = 0; i < dummyTexture.width; i++) {

								for (int j = 0; j < dummyTexture.height; j++) {

										// Target texel is the touch texel minus half the brush
										// plus (i,j); e.g. a 32×32 brush at touch texel (100,50)
										// covers x 84..115 and y 34..65.
										Vector2 p = new Vector2 (AppController.getRWidth (c.x) - dummyTexture.width / 2 + i, AppController.getRHeight (c.y) - dummyTexture.height / 2 + j);
										// Texels past the edge are skipped, and so are row 0 and
										// column 0. p is rounded up by CeilToInt before each read
										// and write.
										if (dummyTexture.GetPixel (i, j).a == 1f && p.x < maskedSpriteTexture.width && p.x > 0 && p.y < maskedSpriteTexture.height && p.y > 0) {
												colorPixel1 = nailtexture.GetPixel (Mathf.CeilToInt (p.x), Mathf.CeilToInt (p.y));
												if (!isNailColor) {
														colorPixel = originalSpriteTexture.GetPixel (Mathf.CeilToInt (p.x), Mathf.CeilToInt (p.y));
												} else {
														colorPixel = nailColor;
												}
												// Writes only where both the source colour (or
												// nailColor) and the nail mask are non-transparent,
												// so hidden areas stay hidden.
												if (colorPixel.a != 0f && colorPixel1.a != 0f) {
														maskedSpriteTexture.SetPixel (Mathf.CeilToInt (p.x), Mathf.CeilToInt (p.y), colorPixel);
												}
										}
								}
						}
						// One Apply after the loop uploads all SetPixel changes; without it
						// nothing changes on screen.
						maskedSpriteTexture.Apply ();
						break;

				case ACTION.DISAPPEAR:

						c = new Vector2 (touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
						for (int i = 0; i < dummyTexture.width; i++) {

								for (int j = 0; j < dummyTexture.height; j++) {
										
										Vector2 p = new Vector2 (AppController.getRWidth (c.x) - dummyTexture.width / 2 + i, AppController.getRHeight (c.y) - dummyTexture.height / 2 + j);
										if (dummyTexture.GetPixel (i, j).a == 1f && p.x < maskedSpriteTexture.width && p.x > 0 && p.y < maskedSpriteTexture.height && p.y > 0) {
												if (!isNailColor) {
														colorPixel = originalSpriteTexture.GetPixel (Mathf.CeilToInt (p.x), Mathf.CeilToInt (p.y));
												} else {
														colorPixel = nailColor;
												}
												// Texels already at the target alpha are skipped.
												// Otherwise the written RGB comes from the source
												// texture or nailColor, not from what the copy held.
												if (colorPixel.a != newAlphaVelue) {
														colorPixel.a = newAlphaVelue;
												
														maskedSpriteTexture.SetPixel (Mathf.CeilToInt (p.x), Mathf.CeilToInt (p.y), colorPixel);
												}
										}
								}
						}

						maskedSpriteTexture.Apply ();
						break;
				}

		}
}
