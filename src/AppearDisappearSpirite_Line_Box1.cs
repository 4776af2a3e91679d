/*
 * Paints or erases an editable copy of this object's sprite texture where the user taps or drags
 * over the nail collider; the source texture is only read. Awake caches the brush pixels, builds
 * the copy (fully transparent in APPEAR mode) and records the sprite's screen corner, and every
 * paint call reads those fields. Update turns a tap into one brush stamp and a drag into stamps
 * spaced along the segment from the previous point, with detected and started carrying state
 * across frames. PaintIt writes each stamp into the copy, and Apply uploads the changes.
 */
using UnityEngine;

public class AppearDisappearSpirite_Line_Box1 : MonoBehaviour {
		public enum ACTION
		{
				APPEAR,
				DISAPPEAR
		}

		/// <summary>
		/// APPEAR reveals source pixels over a transparent copy; DISAPPEAR sets the alpha of
		/// touched copy pixels to newAlphaVelue.
		/// </summary>
		public ACTION action = ACTION.DISAPPEAR;
		/// <summary>
		/// Its alpha decides which pixels a stamp touches: the APPEAR path keeps the copy wherever
		/// alpha is exactly 0, the erase path edits only where alpha is exactly 1.
		/// </summary>
		public Texture2D brushTexture;
		/// <summary>
		/// Spacing between stamps laid along a drag segment, in the units the loops step x or y by;
		/// 1 stamps at every integer step.
		/// </summary>
		public int stepSize = 1;
		public enum WORK_ON
		{
				CLICK,
				DRAG
		}
		public WORK_ON workOn;

		private Sprite originalSprite;
		private Color color = new Color (0, 0, 0, 0);
		public Texture2D originalSpriteTexture;
		/// <summary>
		/// Editable ARGB32 copy shown in place of the sprite; all painting writes here.
		/// </summary>
		private Texture2D maskedSpriteTexture;
		private Color colorPixel;
		private Color maskCOlor;
		/// <summary>
		/// Set in Awake as the sprite's screen centre minus half its mapped size; PaintIt subtracts
		/// it to get a position relative to the sprite.
		/// </summary>
		private Vector2 rectPositionMin;
		private Vector2 touchPos;
		private Color spritecolor;
		/// <summary>
		/// Alpha the erase path writes: 1 for APPEAR, 0 for DISAPPEAR, chosen in Awake.
		/// </summary>
		private float newAlphaVelue;
		public Texture2D[] paintTexture;
		public bool isColorChanged;
		public int brandCompare;
		public int indexCompare;
		/// <summary>
		/// Previous drag point, in the units getTouchX and getTouchY return; it is the start of the
		/// next segment.
		/// </summary>
		private Vector3 lastTouchMovePosition;
		/// <summary>
		/// True once a drag has stamped its first point, so later moves draw a segment instead of a
		/// lone stamp; cleared when the touch ends.
		/// </summary>
		private bool started;
		/// <summary>
		/// When true, APPEAR stamps fill with nailcolor instead of the source pixels.
		/// </summary>
		public bool isNailColor;
		public Color[] nailColors;
		public Color nailcolor;
		private Color[] brushTextureColor1D;
		/// <summary>
		/// Brush pixels indexed [x, y], filled in Awake and read by EatIt.
		/// </summary>
		private Color[,] brushTextureColor;
		public GameObject nail;
		private Texture2D nailTexture;
		/// <summary>
		/// When isMaskColor is set, the erase path and EatIt write maskColor instead of reading the
		/// existing pixel.
		/// </summary>
		private Color maskColor;
		private bool isMaskColor;

		void Awake ()
		{
				// PaintIt does nothing while AppController.startColoring is false.
				AppController.startColoring = true;

				// APPEAR stamps clear alpha wherever this nail texture is transparent.
				nailTexture = nail.GetComponent<SpriteRenderer> ().sprite.texture;
				brushTextureColor1D = brushTexture.GetPixels ();
				brushTextureColor = new Color[brushTexture.width, brushTexture.height];
				for (int j = 0; j < brushTexture.height; j++) {
						for( int i= 0; i<brushTexture.width ; i++){
								// GetPixels returns rows from bottom to top, so pixel (i, j) sits
								// at j * width + i; on a 4-wide brush, (1, 2) is index 9.
								brushTextureColor [i, j] = brushTextureColor1D [j * brushTexture.width + i];
						}		
				}

				// Must run before rectPositionMin is computed, which reads the new texture's size.
				CreateDummySprite ();
				Vector3 nailScreenPositin = Camera.main.WorldToScreenPoint (transform.position);
				Vector2 pos = new Vector2 (nailScreenPositin.x, nailScreenPositin.y);

				rectPositionMin = new Vector2 (pos.x - AppController.getMWidth (maskedSpriteTexture.width) / 2f, pos.y - AppController.getMHeight (maskedSpriteTexture.height) / 2f);

				switch (action) {

				case ACTION.APPEAR:
						newAlphaVelue = 1f;
						break;
				case ACTION.DISAPPEAR:
						newAlphaVelue = 0f;
						break;
				}


		}

		void CreateDummySprite ()
		{
				originalSprite = GetComponent<SpriteRenderer> ().sprite;
				originalSpriteTexture = originalSprite.texture;

				int textureWidth = originalSpriteTexture.width;
				int textureHeight = originalSpriteTexture.height;

				maskedSpriteTexture = new Texture2D (textureWidth, textureHeight, TextureFormat.ARGB32, false);

				Color[] pixels = originalSprite.texture.GetPixels (0, 0, textureWidth, textureHeight);


				// An APPEAR sprite starts fully transparent so strokes reveal it; DISAPPEAR starts
				// as an exact copy.
				if (action == ACTION.APPEAR) {
						for (int i = 0; i < pixels.Length; i++) {
								pixels [i].a = 0;
						}
				}
				maskedSpriteTexture.SetPixels (pixels);
				maskedSpriteTexture.Apply ();
				// Same rect as the source sprite, centred pivot, 100 pixels per unit.
				GetComponent<SpriteRenderer> ().sprite = Sprite.Create (maskedSpriteTexture, originalSprite.rect, new Vector2 (0.5f, 0.5f), 100.0f);
		}

		/// <summary>
		/// Set when a touch hits the nail; it blocks repeat CLICK stamps until the touch ends or is
		/// released.
		/// </summary>
		private bool detected;

		void Update()
		{
				if (Utility.isTouched ()) {
						touchPos = Utility.getPositionVector2 ();
						// CLICK stamps once per touch: only on Began, and only if this touch has
						// not already hit the nail.
						if (Utility.getTouched_Phase2D (0) == TouchPhase.Began && workOn == WORK_ON.CLICK && detected == false) {

								Collider2D[] col = Physics2D.OverlapPointAll (touchPos);

								for (int i = 0; i < col.Length; i++) {

										// Only a hit on the nail's own collider paints; other
										// colliders under the point are skipped.
										if (col [i] == nail.collider2D) {	

												Debug.Log (isColorChanged);
												Debug.Log ("I found you" + transform.name);
												// getTouchX and getTouchY read the mouse position;
												// touchPos only drives the hit test.
												PaintIt (new Vector2 (getTouchX (), getTouchY ()));
												maskedSpriteTexture.Apply ();
												detected = true;
												break;
										}
								}
						}
						else if (Utility.getTouched_Phase2D (0) == TouchPhase.Moved && workOn == WORK_ON.DRAG) {

								Collider2D[] col = Physics2D.OverlapPointAll (touchPos); //nail BB

								for (int i = 0; i < col.Length; i++) {

										if (col [i] == nail.collider2D) {	
												
												if (isColorChanged) {
														
												}
												if (started) { //line drawing start point
														
														// b is the line's intercept through the current
														// point. Example: from (10, 10) to (14, 12), slope
														// is 0.5 and b = 12 - 7 = 5.
														float slope = (getTouchY () - lastTouchMovePosition.y) / (getTouchX () - lastTouchMovePosition.x);
														float b = getTouchY () - (slope * getTouchX ());
														
														// Vertical segment: stamps at a fixed x from the
														// lower y to the higher.
														if (getTouchX () - lastTouchMovePosition.x == 0) {
																float miniX = lastTouchMovePosition.x;
																float miniY = lastTouchMovePosition.y;
																float maxiX = getTouchX ();
																float maxiY = getTouchY ();
																if (miniY > maxiY) {
																		maxiX = lastTouchMovePosition.x;
																		maxiY = lastTouchMovePosition.y;
																		miniX = getTouchX ();
																		miniY = getTouchY ();
																}

																PaintIt (new Vector2 (miniX, miniY));
																float tempxx = miniX;
																for (int y = (int)miniY + stepSize; y <= (int)maxiY; y += stepSize) {
																		PaintIt (new Vector2 (tempxx, y));										
																}
														} else if (slope > -1f && slope < 1f) {
																float miniX = lastTouchMovePosition.x;
																float miniY = lastTouchMovePosition.y;
																float maxiX = getTouchX ();
																float maxiY = getTouchY ();
																// Ends are swapped so the loop always runs from the
																// smaller x.
																if (miniX > maxiX) {
																		maxiX = lastTouchMovePosition.x;
																		maxiY = lastTouchMovePosition.y;
																		miniX = getTouchX ();
																		miniY = getTouchY ();

																}
																PaintIt (new Vector2 (miniX, miniY));

																float tempyy = miniY;
																for (int x = (int)miniX + stepSize; x <= (int)maxiX; x += stepSize) {
																		tempyy = (slope * x) + b;

																		PaintIt (new Vector2 (x, tempyy));
																}

														} else {
																// Steep segment: y steps upward and x advances by
																// stepSize / slope per step, so no row is skipped.
																float miniX = lastTouchMovePosition.x;
																float miniY = lastTouchMovePosition.y;
																float maxiX = getTouchX ();
																float maxiY = getTouchY ();
																if (miniY > maxiY) {
																		maxiX = lastTouchMovePosition.x;
																		maxiY = lastTouchMovePosition.y;
																		miniX = getTouchX ();
																		miniY = getTouchY ();
																}

																PaintIt (new Vector2 (miniX, miniY));

																float tempxx = miniX;
																for (int y = (int)miniY + stepSize; y <= (int)maxiY; y += stepSize) {
																		
																		tempxx += (1 / slope) * stepSize;
																		PaintIt (new Vector2 (tempxx, y));										
																}

														}
														// The current point becomes the start of the next
														// segment, and one Apply uploads the whole segment.
														lastTouchMovePosition = new Vector3 (getTouchX (), getTouchY (), 0);
														maskedSpriteTexture.Apply ();
												} else {
														// First contact of a drag stamps a single point; in
														// APPEAR mode it shows at the next Apply, while the
														// erase path applies inside PaintIt.
														started = true;
														lastTouchMovePosition = new Vector3 (getTouchX (), getTouchY (), 0);
														PaintIt (new Vector2 (getTouchX (), getTouchY ()));
												}	
												detected = true;
												break;
										}
								}
						}
		
		
						else if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended || Utility.getTouched_Phase2D (0) == TouchPhase.Canceled) {
								// Only a touch that hit the nail resets the drag, so the next drag
								// starts a new line.
								if (detected) {
										started = false;
										detected = false;

								}		
						}
				} else {
						detected = false;
				}

		}

		float getTouchX ()
		{
				Vector3 nailScreenPositin = Camera.main.WorldToScreenPoint (nail.transform.position);

				// Divides the mouse's offset from the nail centre by the nail's scale, mapping a
				// zoomed nail back to unscaled coordinates. Example: nail at x 200, mouse at 260,
				// scale 2 gives 200 + 60 / 2 = 230.
				return nailScreenPositin.x - (nailScreenPositin.x - Input.mousePosition.x) / (nail.transform.lossyScale.x);
		}

		float getTouchY ()
		{
				Vector3 nailScreenPositin = Camera.main.WorldToScreenPoint (nail.transform.position);
				return nailScreenPositin.y - (nailScreenPositin.y - Input.mousePosition.y) / (nail.transform.lossyScale.y);
		}
		void PaintIt (Vector2 touchPos)
		{
		

			if (AppController.startColoring == true) {
				switch (action) {
				case ACTION.APPEAR:
						Vector2 rectPostion = new Vector2 (touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
		
						// The position relative to the sprite goes through AppController.getRWidth
						// and getRHeight, and the brush is centred on it; left and bottom are the
						// brush's corner in texture pixels.
						Vector2 pixelPosition = new Vector2 (AppController.getRWidth (rectPostion.x) - brushTexture.width / 2, AppController.getRHeight (rectPostion.y) - brushTexture.height / 2);

						int left = Mathf.RoundToInt (pixelPosition.x);
						int bottom = Mathf.RoundToInt (pixelPosition.y);
						int right = left + brushTexture.width;
						int top = bottom + brushTexture.height;

						//checking boundary
						int boundaryLeft = Mathf.Clamp (left, 0, left);
						// The brush box is clipped to the texture: boundaryLeft = max(left, 0),
						// boundaryRight = min(right, width), and the same for bottom and top.
						// Example: left = -3 gives boundaryLeft 0, apixelX 3, and a box 3 pixels
						// narrower than the brush.
						int boundaryBottom = Mathf.Clamp (bottom, 0, bottom);
						int boundaryRight = Mathf.Clamp (right, right, originalSpriteTexture.width);
						int boundaryTop = Mathf.Clamp (top, top, originalSpriteTexture.height);

						// Offset into the brush for the part cut off at the left or bottom edge.
						int apixelX = boundaryLeft - left;
						int apixelY = boundaryBottom - bottom;

						int boundaryWidth = boundaryRight - boundaryLeft;
						int boundaryHeight = boundaryTop - boundaryBottom;
						Color[] colors = new Color[boundaryWidth * boundaryHeight];
						// Source pixels, or a flat nailcolor, are the candidate colours for this
						// stamp.
						if (!isNailColor) {
								colors = originalSpriteTexture.GetPixels (boundaryLeft, boundaryBottom, boundaryWidth, boundaryHeight);
						} else {
								for (int i = 0; i < colors.Length; i++) {
										colors [i] = nailcolor;
								}
						}

						Color[] maskColors = maskedSpriteTexture.GetPixels (boundaryLeft, boundaryBottom, boundaryWidth, boundaryHeight);

						Color[] brushByBrush = brushTexture.GetPixels (apixelX, apixelY, boundaryWidth, boundaryHeight);

						// Enumerate the appropriate pixels and set their alpha channel appropriately
						Color[] nailTx = nailTexture.GetPixels (boundaryLeft, boundaryBottom, boundaryWidth, boundaryHeight);
						// Where the brush is fully transparent the copy keeps its current pixel;
						// where the nail texture is transparent the result becomes transparent, so
						// paint stays inside the nail outline. The nail texture is read at the
						// same pixel coordinates as the copy.
						for (int i = 0; i < colors.Length; i++) {
								if (brushByBrush [i].a == 0.0f) {
										colors [i] = maskColors [i];
								}
								if (nailTx[i].a == 0.0f) {									//edge of nail
										colors [i].a = 0.0f;
								}
						}

						
						// Not applied here; Update applies once per tap or per segment.
						maskedSpriteTexture.SetPixels (boundaryLeft, boundaryBottom, boundaryWidth, boundaryHeight, colors);

						break;
				case ACTION.DISAPPEAR:
						// Erase path: every fully opaque brush pixel that lands inside the copy
						// gets its alpha set to newAlphaVelue.
						rectPostion = new Vector2 (touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
				
						for (int x = 0; x < brushTexture.width; x++) {
								for (int y = 0; y < brushTexture.height; y++) {
										Vector2 maskPixelPosition = new Vector2 (AppController.getRWidth (rectPostion.x) - brushTexture.width / 2 + x, AppController.getRHeight (rectPostion.y) - brushTexture.height / 2 + y);	
									
										// The bounds use strict comparisons, so row and column 0
										// are never touched; coordinates round up with CeilToInt.
										if (brushTexture.GetPixel (x, y).a == 1 && maskPixelPosition.x < maskedSpriteTexture.width && maskPixelPosition.x > 0 && maskPixelPosition.y < maskedSpriteTexture.height && maskPixelPosition.y > 0) {
												
												if (isMaskColor == false) {
														colorPixel = maskedSpriteTexture.GetPixel (Mathf.CeilToInt (maskPixelPosition.x), Mathf.CeilToInt (maskPixelPosition.y));
												} else {
														colorPixel = maskColor;
												}
												// Only pixels whose alpha differs are written, so
												// repeated stamps over erased areas call no
												// SetPixel.
												if (colorPixel.a != newAlphaVelue) {
														colorPixel.a = newAlphaVelue;


														maskedSpriteTexture.SetPixel (Mathf.CeilToInt (maskPixelPosition.x), Mathf.CeilToInt (maskPixelPosition.y), colorPixel);


												}
										}
								}
						}
						// Uploaded once per stamp, unlike the APPEAR path.
						maskedSpriteTexture.Apply ();
						break;
				}
				}
		}

		/// <summary>
		/// Pixel-by-pixel stamp: in APPEAR mode each fully opaque brush pixel, taken from the
		/// cached array, that lands inside the copy takes the source pixel, alpha included; the
		/// DISAPPEAR case matches PaintIt's erase path. Uploads once per call.
		/// </summary>
		void EatIt (Vector2 touchPos)
		{
				switch (action) {
				case ACTION.APPEAR:
						Vector2 rectPostion = new Vector2 (touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
			
						for (int x = 0; x < brushTexture.width; x++) {
								for (int y = 0; y < brushTexture.height; y++) {
										Vector2 maskPixelPosition = new Vector2 (AppController.getRWidth (rectPostion.x) - brushTexture.width / 2 + x, AppController.getRHeight (rectPostion.y) - brushTexture.height / 2 + y);	
					
										if (brushTextureColor [x, y].a == 1 && maskPixelPosition.x < maskedSpriteTexture.width && maskPixelPosition.x > 0 && maskPixelPosition.y < maskedSpriteTexture.height && maskPixelPosition.y > 0) {
									
												if (isMaskColor == false) {
														colorPixel = originalSpriteTexture.GetPixel (Mathf.CeilToInt (maskPixelPosition.x), Mathf.CeilToInt (maskPixelPosition.y));
														maskCOlor = maskedSpriteTexture.GetPixel (Mathf.CeilToInt (maskPixelPosition.x), Mathf.CeilToInt (maskPixelPosition.y));
												} else {
														colorPixel = maskColor;
												}
												maskedSpriteTexture.SetPixel (Mathf.CeilToInt (maskPixelPosition.x), Mathf.CeilToInt (maskPixelPosition.y), colorPixel);

										}
								}
						}
						maskedSpriteTexture.Apply ();
					
						break;
				case ACTION.DISAPPEAR:
						rectPostion = new Vector2 (touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
				
						for (int x = 0; x < brushTexture.width; x++) {
								for (int y = 0; y < brushTexture.height; y++) {
										Vector2 maskPixelPosition = new Vector2 (AppController.getRWidth (rectPostion.x) - brushTexture.width / 2 + x, AppController.getRHeight (rectPostion.y) - brushTexture.height / 2 + y);	
									
										if (brushTexture.GetPixel (x, y).a == 1 && maskPixelPosition.x < maskedSpriteTexture.width && maskPixelPosition.x > 0 && maskPixelPosition.y < maskedSpriteTexture.height && maskPixelPosition.y > 0) {
												
												if (isMaskColor == false) {
														colorPixel = maskedSpriteTexture.GetPixel (Mathf.CeilToInt (maskPixelPosition.x), Mathf.CeilToInt (maskPixelPosition.y));
												} else {
														colorPixel = maskColor;
												}
												if (colorPixel.a != newAlphaVelue) {
														colorPixel.a = newAlphaVelue;


														maskedSpriteTexture.SetPixel (Mathf.CeilToInt (maskPixelPosition.x), Mathf.CeilToInt (maskPixelPosition.y), colorPixel);


												}
										}
								}
						}
						maskedSpriteTexture.Apply ();
						break;
				}
		}
}
