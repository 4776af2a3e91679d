/*
 * A Unity component that lets a tap or a drag reveal (APPEAR) or erase (DISAPPEAR) a sprite by
 * editing a per-instance copy of its texture, clipped to the shape of the nail sprite behind it.
 * Start builds that copy, caches the brush pixels and records the sprite's lower-left corner in
 * screen space. Update then turns each tap, or each drag move over the nail's collider, into brush
 * dabs spaced along the path from the previous point, and PaintIt stamps each dab into the copy.
 * The fields started, detected and lastTouchMovePosition carry stroke state from frame to frame.
 * RefreshColor and ColorReset wipe the whole layer, and RefreshColor also updates per-finger
 * tallies held in AppController.
 */
using System;
using UnityEngine;

public class AppearDisappearSpirite_Line_Box : MonoBehaviour
{
	public enum ACTION { APPEAR, DISAPPEAR }
	public enum WORK_ON { CLICK, DRAG }
	
	/// <summary>
	/// Chooses between the two paths in PaintIt and EatIt, and decides whether CreateDummySprite
	/// starts the layer fully transparent.
	/// </summary>
	public ACTION action = ACTION.DISAPPEAR;
	public WORK_ON workOn;
	private Sprite originalSprite;
	public Texture2D originalSpriteTexture;
	private Texture2D maskedSpriteTexture;
	private Color colorPixel;
	private Color maskCOlor;
	private Vector2 rectPositionMin;
	private Vector2 touchPos;
	/// <summary>
	/// Spacing in screen pixels between dabs along a drag. It must be at least 1, because the
	/// stroke loops add it each pass and would not advance at zero.
	/// </summary>
	public int stepSize = 1;
	private Color color = new Color (0, 0, 0, 0);
	private Color spritecolor;
	public Texture2D brushTexture;
	/// <summary>
	/// Alpha that the DISAPPEAR paths write: 1 under APPEAR and 0 under DISAPPEAR, set in Start.
	/// </summary>
	private float newAlphaVelue;
	public Texture2D[] paintTexture;
	public bool isShine;
	public bool isColorChanged; 
	public int brandCompare;
	public int indexCompare;
	public int layerType;


	private Vector3 lastTouchMovePosition;
	private bool started;

	public bool isNailColor;


	public Color[] nailColors;
	public Color nailcolor;

	private Color[] brushTextureColor1D;
	/// <summary>
	/// Copy of brushTexture indexed as [x, y], filled in Start from the row-major array above.
	/// EatIt reads it.
	/// </summary>
	private Color[,] brushTextureColor;
	public GameObject nail;
	Texture2D nailTexture;
	Color maskColor;
	/// <summary>
	/// When true, the DISAPPEAR and EatIt paths write maskColor instead of reading the pixel that
	/// is already there.
	/// </summary>
	bool isMaskColor;
	#region [Unity Methods]
	bool detected;

	void Start()
	{
		this.gameObject.GetComponent<Collider2D>().enabled = true;
		if (isShine) {
			this.gameObject.transform.position = this.gameObject.transform.parent.gameObject.transform.position;
			this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y, 0);
			nail = this.gameObject.transform.parent.gameObject;
		} else {
			this.gameObject.GetComponent<SpriteRenderer> ().color = new Color (this.gameObject.GetComponent<SpriteRenderer> ().color.r, this.gameObject.GetComponent<SpriteRenderer> ().color.g, this.gameObject.GetComponent<SpriteRenderer> ().color.b, .85f);
		}
		nailTexture = nail.GetComponent<SpriteRenderer>().sprite.texture;
		brushTextureColor1D = brushTexture.GetPixels();
		brushTextureColor = new Color[brushTexture.width,brushTexture.height];
		for (int y=0; y<brushTexture.height; y++) {
			for (int x=0; x<brushTexture.width; x++) {
				// GetPixels returns rows from the bottom up, so pixel (x, y) sits at y * width +
				// x. For example, (3, 2) in a 16-wide brush is index 35.
				brushTextureColor[x,y] = brushTextureColor1D[y*brushTexture.width+x];
			}
		}
		CreateDummySprite();
		Vector3 objectPos = Camera.main.WorldToScreenPoint(transform.position);

		Vector2 rectPosition = new Vector2(objectPos.x, objectPos.y);

		// Screen position of the sprite's lower-left corner: its centre minus half of the mapped
		// texture size. It is set only here, so touches are mapped against the position the object
		// had at Start.
		rectPositionMin = new Vector2(rectPosition.x - AppController.getMWidth(maskedSpriteTexture.width) / 2f, rectPosition.y - AppController.getMHeight(maskedSpriteTexture.height) / 2f);
		
		switch (action) {
		case ACTION.APPEAR:
			newAlphaVelue = 1;

			break;
		case ACTION.DISAPPEAR:
			newAlphaVelue = 0;


			break;
		}
	}

	/// <summary>
	/// Swaps the renderer's sprite for one built on a new ARGB32 texture, so pixel edits touch this
	/// instance's copy and not the shared asset. The new sprite reuses the original rect, uses a
	/// centre pivot and 100 pixels per unit.
	/// </summary>
	void CreateDummySprite()
	{
		originalSprite = this.GetComponent<SpriteRenderer>().sprite;
		originalSpriteTexture = originalSprite.texture;
		int width = originalSpriteTexture.width;
		int height = originalSpriteTexture.height;
		maskedSpriteTexture = new Texture2D(width, height, TextureFormat.ARGB32, false);
		Color[] colorData = originalSprite.texture.GetPixels(0, 0, width, height);
		
		// APPEAR keeps the original colours but zeroes every alpha, so the layer starts invisible
		// and painting restores the alpha.
		if (action == ACTION.APPEAR) {
			for (int i = 0; i < colorData.Length; i++) {
				colorData [i].a = 0f;
			}
		}
		maskedSpriteTexture.SetPixels(colorData);
		maskedSpriteTexture.Apply();
		this.GetComponent<SpriteRenderer>().sprite = Sprite.Create(maskedSpriteTexture, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
	}

	void Update()
	{
		// ColorReset calls changeBool one second later to clear isDesignComplete. Until then this
		// branch runs again on every frame and schedules another call each time.
		if (AppController.isDesignComplete && !AppController.isEventPlaying && !AppController.isCompetitionPlaying) { 
			ColorReset ();
		}
		if (Utility.isTouched()) {
			touchPos=Utility.getPositionVector2();

			// A tap paints a single dab, but only if the nail's collider is under the touch.
			// detected stays true until the touch ends, so holding the finger down does not stamp
			// again.
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && workOn == WORK_ON.CLICK && !detected) {

				Collider2D[] objectTouched=Physics2D.OverlapPointAll(touchPos);
				for(int i=0;i<objectTouched.Length;i++){


					if (objectTouched [i] == nail.GetComponent<Collider2D>()) {
						Debug.Log (isColorChanged);
						Debug.Log ("I found you" + (this.transform).name);
						PaintIt (new Vector2 (getTouchX (), getTouchY ()));
						maskedSpriteTexture.Apply ();
						detected=true;
						break;
					}
				}

			} else {

				if (Utility.getTouched_Phase2D (0) == TouchPhase.Moved && workOn == WORK_ON.DRAG) {

					Collider2D[] objectTouched = Physics2D.OverlapPointAll (touchPos);
					for (int i = 0; i < objectTouched.Length; i++) {
						// Layer filter: type 2 responds only while a trend is selected, type 1
						// only while none is, and type 0 or rubber mode always.
						if ( AppController.isTrendSelected && layerType==2  || (!AppController.isTrendSelected && layerType==1) || layerType==0 || AppController.isRubber) {
							if (objectTouched [i] == nail.GetComponent<Collider2D> () && !AppController.isDesignComplete && !AppController.isDialogue && !AppController.isSimpleDesignComplete && AppController.chkNailPolish) {
								// Once the colour has changed during an event or competition, the
								// first qualifying drag clears the layer and records the tallies.
								// RefreshColor then resets isColorChanged.
								if (isColorChanged && !isShine) {
									if (AppController.isEventPlaying || AppController.isCompetitionPlaying) {
										RefreshColor ();
									}
								}

								if (started) {
									if(!PlayerPrefs.HasKey("handHoldingTutorial")){
										AppController.isNailPolishImplemented = true;
									}
									float yDiff = getTouchY() - lastTouchMovePosition.y;
									float xDiff = getTouchX() - lastTouchMovePosition.x;
									// Float division by zero gives infinity or NaN and does not
									// throw, so the xDiff == 0 test below still routes a vertical
									// move to its own branch.
									float slope = yDiff / xDiff;
									float intercept = getTouchY() - slope * getTouchX();
									// Vertical move: swap the ends so y increases, then stamp one
									// dab every stepSize rows at a fixed x.
									if (xDiff == 0) {
										float xFrom = lastTouchMovePosition.x;
										float yFrom = lastTouchMovePosition.y;
										float xTo = getTouchX();
										float yTo = getTouchY();
										if (yFrom > yTo) {
											xTo = lastTouchMovePosition.x;
											yTo = lastTouchMovePosition.y;
											xFrom = getTouchX();
											yFrom = getTouchY();
										}
										PaintIt(new Vector2(xFrom, yFrom));
										float x = xFrom;
										for (int y = (int)yFrom + stepSize; y <= (int)yTo; y += stepSize) {
											PaintIt(new Vector2(x, y));
										}
									} else if (slope > -1 && slope < 1) {
										float xFrom = lastTouchMovePosition.x;
										float yFrom = lastTouchMovePosition.y;
										float xTo = getTouchX();
										float yTo = getTouchY();
										if (xFrom > xTo) {
											xTo = lastTouchMovePosition.x;
											yTo = lastTouchMovePosition.y;
											xFrom = getTouchX();
											yFrom = getTouchY();
										}
										PaintIt(new Vector2(xFrom, yFrom));
										float y = yFrom;
										for (int x = (int)xFrom + stepSize; x <= (int)xTo; x += stepSize) {
											y = slope * x + intercept;
											PaintIt(new Vector2(x, y));			
										}
									} else {
										float xFrom = lastTouchMovePosition.x;
										float yFrom = lastTouchMovePosition.y;
										float xTo = getTouchX();
										float yTo = getTouchY();
										if (yFrom > yTo) {
											xTo = lastTouchMovePosition.x;
											yTo = lastTouchMovePosition.y;
											xFrom = getTouchX();
											yFrom = getTouchY();
										}
										PaintIt(new Vector2(xFrom, yFrom));
										float x = xFrom;
										for (int y = (int)yFrom + stepSize; y <= (int)yTo; y += stepSize) {
											x += 1 / slope * stepSize;
											PaintIt(new Vector2(x, y));			
										}
									}
									lastTouchMovePosition = new Vector3(getTouchX(), getTouchY(), 0);
									maskedSpriteTexture.Apply ();
								} else {
									// The first move of a stroke only records its anchor and
									// stamps one dab. Interpolation starts on the next move.
									started = true;
									lastTouchMovePosition = new Vector3(getTouchX(), getTouchY(), 0);
									PaintIt(new Vector2(getTouchX(), getTouchY()));
								}

								detected = true;
								break;
							}
						}
					}										
				}

				// A released or cancelled touch ends the stroke, so the next drag starts fresh
				// instead of joining a line to the old end point.
				if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended || Utility.getTouched_Phase2D (0) == TouchPhase.Canceled) {

					if (detected) {
						started = false;
						detected = false;
					}
				}

			}
		} else {
			detected = false;
		}
	}
	/// <summary>
	/// Maps the pointer into the nail's unscaled screen frame by dividing its offset from the nail
	/// centre by the nail's world scale. For example, with the centre at 400, scale 2 and pointer
	/// 500, the result is 400 + 100 / 2 = 450.
	/// </summary>
	float getTouchX(){
		Vector3 objectPos = Camera.main.WorldToScreenPoint(nail.transform.position);
		return objectPos.x + (Input.mousePosition.x - objectPos.x) / nail.transform.lossyScale.x;
	}
	
	float getTouchY(){
		Vector3 objectPos = Camera.main.WorldToScreenPoint(nail.transform.position);
		return objectPos.y + (Input.mousePosition.y - objectPos.y) / nail.transform.lossyScale.y;
	}

	#endregion

	#region [Paint & Erase]

	/// <summary>
	/// touchPos arrives in the scaled screen frame produced by getTouchX and getTouchY. Nothing is
	/// drawn unless AppController.startColoring is set.
	/// </summary>
	void PaintIt(Vector2 touchPos)
	{

		if (AppController.startColoring) {
			switch (action) {
			case ACTION.APPEAR:
				Vector2 textureCoord;
				try {
					textureCoord = new Vector2 (touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
					// Centres the brush on the touch, after converting the offset from the
					// sprite's corner through AppController.getRWidth and getRHeight.
					Vector2 finalTextureCoord = new Vector2 (AppController.getRWidth (textureCoord.x) - brushTexture.width / 2, AppController.getRHeight (textureCoord.y) - brushTexture.height / 2);

					int brushTopLeftX = Mathf.RoundToInt (finalTextureCoord.x);
					int brushTopLeftY = Mathf.RoundToInt (finalTextureCoord.y);
					int brushBottumRightX = brushTopLeftX + brushTexture.width;
					int brushBottomRightY = brushTopLeftY + brushTexture.height;

					// These clamps reduce to max(0, corner) for the lower-left corner and
					// min(corner, texture size) for the upper-right one, so the block is cut to
					// the texture's edges.
					int brushTopLeftClampedX = Mathf.Clamp (brushTopLeftX, 0, brushTopLeftX);
					int brushTopLeftClampedY = Mathf.Clamp (brushTopLeftY, 0, brushTopLeftY);
					int brushBottomRightClampedX = Mathf.Clamp (brushBottumRightX, brushBottumRightX, originalSpriteTexture.width);
					int brushBottomRightClampedY = Mathf.Clamp (brushBottomRightY, brushBottomRightY, originalSpriteTexture.height);


					// The decal values are the offset into the brush where the clipped block
					// starts, followed by the block's width and height.
					int decalFromTopLeftX = brushTopLeftClampedX - brushTopLeftX;
					int decalFromTopLeftY = brushTopLeftClampedY - brushTopLeftY;
					int decalFromBottomRightX = brushBottomRightClampedX - brushTopLeftClampedX;
					int decalFromBottomRightY = brushBottomRightClampedY - brushTopLeftClampedY;

					Color[] colorsToApply = new Color[decalFromBottomRightX * decalFromBottomRightY];

					if (isNailColor == false) {
						// Without nail colour, the dab copies the original artwork under the
						// brush. Otherwise it fills the block with the single nailcolor.
						colorsToApply = originalSpriteTexture.GetPixels (brushTopLeftClampedX, brushTopLeftClampedY, decalFromBottomRightX, decalFromBottomRightY);
					} else {
						for (int i = 0; i < colorsToApply.Length; i++) {
							colorsToApply [i] = nailcolor;
						}
					}

					Color[] maskColors = maskedSpriteTexture.GetPixels (brushTopLeftClampedX, brushTopLeftClampedY, decalFromBottomRightX, decalFromBottomRightY);
					Color[] brushColors = brushTexture.GetPixels (decalFromTopLeftX, decalFromTopLeftY, decalFromBottomRightX, decalFromBottomRightY);
					Color[] nailColors = nailTexture.GetPixels (brushTopLeftClampedX, brushTopLeftClampedY, decalFromBottomRightX, decalFromBottomRightY);


					// All four arrays cover the same block in the same row order, so index i is
					// one pixel in each. Where the brush is transparent the current layer pixel is
					// kept, and where the nail is transparent the result is made transparent,
					// which keeps paint inside the nail.
					for (int i = 0; i < colorsToApply.Length; i++) {

						if (brushColors [i].a == 0) {
							colorsToApply [i] = maskColors [i];
						}
						if (nailColors [i].a == 0) {
							colorsToApply [i].a = 0;
						}
					}

					// No Apply here: Update applies once per tap or per move.
					maskedSpriteTexture.SetPixels (brushTopLeftClampedX, brushTopLeftClampedY, decalFromBottomRightX, decalFromBottomRightY, colorsToApply);
				} catch (Exception e) {
					// Any exception in the block is printed, and that dab is skipped.
					MonoBehaviour.print ("error" + e.ToString ());
				}


				break;
			case ACTION.DISAPPEAR:

				textureCoord = new Vector2 (touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);

				for (int xx = 0; xx < brushTexture.width; xx++) {
					for (int yy = 0; yy < brushTexture.height; yy++) {
						Vector2 xfinalTextureCoord = new Vector2 (AppController.getRWidth (textureCoord.x) - brushTexture.width / 2 + xx, AppController.getRHeight (textureCoord.y) - brushTexture.height / 2 + yy);
						// Only fully opaque brush pixels count, and the strict > 0 tests leave out
						// column 0 and row 0. The coordinate is rounded up with CeilToInt before
						// reading or writing.
						if (brushTexture.GetPixel (xx, yy).a == 1f && xfinalTextureCoord.x < maskedSpriteTexture.width && xfinalTextureCoord.x > 0 && xfinalTextureCoord.y < maskedSpriteTexture.height && xfinalTextureCoord.y > 0) {
							if (isMaskColor == false) {
								colorPixel = maskedSpriteTexture.GetPixel (Mathf.CeilToInt (xfinalTextureCoord.x), Mathf.CeilToInt (xfinalTextureCoord.y));
							} else {
								colorPixel = maskColor;
							}

							// Writes only pixels whose alpha differs, then applies once after the
							// whole brush is done.
							if (colorPixel.a != newAlphaVelue) {
								colorPixel.a = newAlphaVelue;
								maskedSpriteTexture.SetPixel (Mathf.CeilToInt (xfinalTextureCoord.x), Mathf.CeilToInt (xfinalTextureCoord.y), colorPixel);
							}
						}
					}
				}

				maskedSpriteTexture.Apply ();
				break;
			}
		}
	}

	/// <summary>
	/// Same brush walk as the DISAPPEAR path in PaintIt, with one difference under APPEAR. There it
	/// writes the original pixel unchanged, full alpha included, with no nail-shape clipping, and
	/// reads the brush from the cached 2D array.
	/// </summary>
	void EatIt(Vector2 touchPos)
	{
		switch (action) {
		case ACTION.APPEAR:
			Vector2 textureCoord = new Vector2 (touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);

			for (int xx = 0; xx < brushTexture.width; xx++) {
				for (int yy = 0; yy < brushTexture.height; yy++) {
					Vector2 xfinalTextureCoord = new Vector2 (AppController.getRWidth (textureCoord.x) - brushTexture.width / 2 + xx, AppController.getRHeight (textureCoord.y) - brushTexture.height / 2 + yy);
					if (brushTextureColor [xx, yy].a == 1f && xfinalTextureCoord.x < maskedSpriteTexture.width && xfinalTextureCoord.x > 0 && xfinalTextureCoord.y < maskedSpriteTexture.height && xfinalTextureCoord.y > 0) {

						if (isMaskColor == false) {
							colorPixel = originalSpriteTexture.GetPixel (Mathf.CeilToInt (xfinalTextureCoord.x), Mathf.CeilToInt (xfinalTextureCoord.y));
							maskCOlor = maskedSpriteTexture.GetPixel (Mathf.CeilToInt (xfinalTextureCoord.x), Mathf.CeilToInt (xfinalTextureCoord.y));

						} else {
							colorPixel = maskColor;

						}
						maskedSpriteTexture.SetPixel (Mathf.CeilToInt (xfinalTextureCoord.x), Mathf.CeilToInt (xfinalTextureCoord.y), colorPixel);
					}
				}
			}
			maskedSpriteTexture.Apply ();
			break;
		case ACTION.DISAPPEAR:
			textureCoord = new Vector2 (touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
			
			for (int xx = 0; xx < brushTexture.width; xx++) {
				for (int yy = 0; yy < brushTexture.height; yy++) {
					Vector2 xfinalTextureCoord = new Vector2 (AppController.getRWidth (textureCoord.x) - brushTexture.width / 2 + xx, AppController.getRHeight (textureCoord.y) - brushTexture.height / 2 + yy);
					if (brushTexture.GetPixel (xx, yy).a == 1f && xfinalTextureCoord.x < maskedSpriteTexture.width && xfinalTextureCoord.x > 0 && xfinalTextureCoord.y < maskedSpriteTexture.height && xfinalTextureCoord.y > 0) {
						if (isMaskColor == false) {
							colorPixel = maskedSpriteTexture.GetPixel (Mathf.CeilToInt (xfinalTextureCoord.x), Mathf.CeilToInt (xfinalTextureCoord.y));
							
						} else {
							colorPixel = maskColor;
						}
						
						if (colorPixel.a != newAlphaVelue) {
							colorPixel.a = newAlphaVelue;
							maskedSpriteTexture.SetPixel (Mathf.CeilToInt (xfinalTextureCoord.x), Mathf.CeilToInt (xfinalTextureCoord.y), colorPixel);
						}
					}
				}
			}
			
			maskedSpriteTexture.Apply ();
			break;
		}
	}

	#endregion
	void RefreshColor(){
		Debug.Log("hello");
		int toRefresh;
		string finger = this.gameObject.transform.parent.name;
		// The parent's name must begin with a finger number, as in "3(Clone)". Splitting on
		// "(Clone)" leaves "3", which becomes index 2 of the five-entry per-finger arrays.
		string[] tokens = finger.Split (new[] {"(Clone)"}, StringSplitOptions.RemoveEmptyEntries);
		toRefresh = Convert.ToInt32 (tokens [0]);
		
		
		// The last polish's sun value goes to the regular or the trend slot for this finger,
		// depending on whether a trend is selected.
		if (!AppController.isTrendSelected) {
			AppController.sunOnFinger [toRefresh - 1] = AppController.lastNailPolishSuns;
			
		} else {
			AppController.trendOnFinger [toRefresh-1] = AppController.lastNailPolishSuns;
		}
		
		// Clears the layer to fully transparent while keeping the original RGB values. The
		// caller's later Apply uploads the change.
		Color[] colorsToApply = originalSpriteTexture.GetPixels (0, 0, originalSpriteTexture.width, originalSpriteTexture.height);
		
		for (int i = 0; i < colorsToApply.Length; i++) {
			colorsToApply [i].a = 0;
		}
		maskedSpriteTexture.SetPixels (0, 0, originalSpriteTexture.width, originalSpriteTexture.height, colorsToApply);
		
		// totalSuns is the sum over the five fingers, so a repeat call counts each finger once.
		AppController.totalSuns=0;
		for(int i=0;i<5;i++){
			AppController.totalSuns+=AppController.sunOnFinger[i];
			AppController.totalSuns+=AppController.trendOnFinger[i];
		}
		AppController.playerBrandNumber[toRefresh-1]=AppController.nailPolishSelected;
		// Stores the brand and a zero-based polish index for this finger.
		AppController.playerIndexNumber[toRefresh-1]=AppController.nailPolishIndexNumber-1;
		isColorChanged=false;
		
	}
	void changeBool(){
		AppController.isDesignComplete = false;
	}
	/// <summary>
	/// Makes the whole layer transparent and uploads it at once. It then clears
	/// AppController.isDesignComplete by name after one second through Invoke.
	/// </summary>
	public void ColorReset(){
		Color[] colorsToApply = originalSpriteTexture.GetPixels (0, 0, originalSpriteTexture.width, originalSpriteTexture.height);
		
		for (int i = 0; i < colorsToApply.Length; i++) {
			colorsToApply [i].a = 0;
		}
		maskedSpriteTexture.SetPixels (0, 0, originalSpriteTexture.width, originalSpriteTexture.height, colorsToApply);
		maskedSpriteTexture.Apply ();
		Invoke ("changeBool", 1f);
	}
}
