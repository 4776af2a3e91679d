/*
 * Colours one nail of an auto hand with a random purchased product. Awake picks a random purchased
 * brand, and getColor picks a random purchased item of that brand. That item is either a flat
 * colour or a pattern texture, and the choice is recorded in sponeIndexNumber and sponeBrandNumber
 * for competition scoring. CreateDummySprite then makes a new ARGB32 texture the size of the
 * source, fills it through ApplyColorAuto, and swaps it in as this renderer's sprite.
 * ApplyColorAuto cuts the fill to the nail's outline using the alpha of the parent nail sprite.
 */
using UnityEngine;

public class instantiatehandinevents : MonoBehaviour {
	public Texture2D[] bevlon;
	public Texture2D[] cutenails;
	public Texture2D[] nior;
	public Texture2D[] trends;
	public Color[] jessie;
	public Color[] neon;
	public Color[] popi;
	public Color[] sendy;
	public Color[] soreal;
	public Color[] superflow;
	public Color[] vibrant;
	private int originalNailIndex;
	private int brand_Index;
	private int nailPolishIndex;
	private Sprite originalSprite;
	private Texture2D originalSpriteTexture;
	private Texture2D maskedSpriteTexture;
	public GameObject nail;
	Texture2D nailTexture;
	public bool isNailColor;
	public Color nailcolor;
	// Use this for initialization
	void Awake () {
	
		// Needs at least one purchased brand. The chosen brand number selects the case in
		// getColor.
		int randomBrand = Random.Range (0, AppController.purchasedBrands.Count);
		brand_Index = (int)AppController.purchasedBrands [randomBrand];
		nail = gameObject.transform.parent.gameObject;
		nail.SetActive(true);
		getColor (brand_Index);
		// getColor must run before these lines: it sets isNailColor or a pattern texture. For flat
		// colours, the object's own sprite texture supplies the size.
		nailTexture = nail.GetComponent<SpriteRenderer> ().sprite.texture;
		if (isNailColor) {
			originalSpriteTexture = gameObject.GetComponent<SpriteRenderer> ().sprite.texture;
		}
		CreateDummySprite ();
	}

	void ApplyColorAuto(){
		Color[] pixels = new Color[originalSpriteTexture.width * originalSpriteTexture.height];
		if (!isNailColor) {
			pixels = originalSpriteTexture.GetPixels (0, 0, originalSpriteTexture.width, originalSpriteTexture.height);
		} else {
			for (int i=0; i< pixels.Length; i++) {
				pixels [i] = nailcolor;
					} 
		}
				// The mask is read from the parent nail texture at the source's size, so that
				// texture must be at least as large. Every pixel where the mask is fully
				// transparent becomes transparent.
				Color[] maskPixels = nailTexture.GetPixels (0, 0, originalSpriteTexture.width, originalSpriteTexture.height);

				for (int i=0; i< pixels.Length; i++) {
						if (maskPixels [i].a == 0) {
								pixels [i].a = 0;
						}
				}	
				maskedSpriteTexture.SetPixels (0, 0, originalSpriteTexture.width, originalSpriteTexture.height, pixels);
				maskedSpriteTexture.Apply ();
	}
	
	void CreateDummySprite(){
		originalSprite = GetComponent<SpriteRenderer> ().sprite;
		
		int textureWidth = originalSpriteTexture.width;
		
		int textureHeight = originalSpriteTexture.height;
		
		maskedSpriteTexture = new Texture2D (textureWidth, textureHeight, TextureFormat.ARGB32, false);
		ApplyColorAuto ();
		// The new sprite keeps the old sprite's rect, with a centred pivot and 100 pixels per
		// unit.
		GetComponent<SpriteRenderer> ().sprite = Sprite.Create (maskedSpriteTexture, originalSprite.rect, new Vector2 (0.5f, 0.5f),100);
	}

	void Start () {
	
	}
	
	void Update () {
	
	}

	void getColor(int ind){
		switch (ind) {
				// Brands 2, 4, 5, 6, 7, 10 and 13 give a flat colour. Brands 8, 9, 11 and 12 give
				// a pattern texture. Any other number leaves both unchanged.
				case 2:
						nailPolishIndex = Random.Range(0, AppController.purchasedJessie.Count);
						originalNailIndex = (int)AppController.purchasedJessie[nailPolishIndex];
						nailcolor=jessie[originalNailIndex];
						isNailColor=true;
						break;
				case 4:
			nailPolishIndex = Random.Range(0, AppController.purchasedSendy.Count);
			originalNailIndex = (int)AppController.purchasedSendy[nailPolishIndex];
			nailcolor=sendy[originalNailIndex];
			isNailColor=true;
						break;
				case 5:
			nailPolishIndex = Random.Range(0, AppController.purchasedSoreal.Count);
			originalNailIndex = (int)AppController.purchasedSoreal[nailPolishIndex];
			nailcolor=soreal[originalNailIndex];
						isNailColor=true;
						break;
				case 6:
			nailPolishIndex = Random.Range(0, AppController.purchasedVibrant.Count);
			originalNailIndex = (int)AppController.purchasedVibrant[nailPolishIndex];
			nailcolor=vibrant[originalNailIndex];
						isNailColor=true;
						break;
				case 7:
			nailPolishIndex = Random.Range(0, AppController.purchasedPopi.Count);
			originalNailIndex = (int)AppController.purchasedPopi[nailPolishIndex];
			nailcolor=popi[originalNailIndex];
						isNailColor=true;
						break;
				case 8:
			nailPolishIndex = Random.Range(0, AppController.purchasedNior.Count);
			originalNailIndex = (int)AppController.purchasedNior[nailPolishIndex];
			originalSpriteTexture=nior[originalNailIndex];
						break;
				case 9:
			nailPolishIndex = Random.Range(0, AppController.purchasedCutenails.Count);
			originalNailIndex = (int)AppController.purchasedCutenails[nailPolishIndex];
			originalSpriteTexture=cutenails[originalNailIndex];
						break;
				case 10:
			nailPolishIndex = Random.Range(0, AppController.purchasedNeon.Count);
			originalNailIndex = (int)AppController.purchasedNeon[nailPolishIndex];
			nailcolor=neon[originalNailIndex];
						isNailColor=true;
						break;
				case 11:
			nailPolishIndex = Random.Range(0, AppController.purchasedBevlon.Count);
			originalNailIndex = (int)AppController.purchasedBevlon[nailPolishIndex];
			originalSpriteTexture=bevlon[originalNailIndex];
						break;
				case 12:
			nailPolishIndex = Random.Range(0, AppController.purchasedTrends.Count);
			originalNailIndex = (int)AppController.purchasedTrends[nailPolishIndex];
			originalSpriteTexture=trends[originalNailIndex];
						break;
				case 13:
			nailPolishIndex = Random.Range(0, AppController.purchasedSuperflow.Count);
			originalNailIndex = (int)AppController.purchasedSuperflow[nailPolishIndex];
			nailcolor=superflow[originalNailIndex];
						isNailColor=true;
						break;
		}
		// The parent's name must parse as the 1-based nail number. A parent named 3 writes slot 2,
		// storing the brand as brand_Index + 1.
		int namenumber=int.Parse(gameObject.transform.parent.name);
		AppController.sponeIndexNumber [namenumber-1] = originalNailIndex;
		AppController.sponeBrandNumber [namenumber-1] = brand_Index+1;
	}
}
