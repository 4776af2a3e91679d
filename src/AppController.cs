/*
 * Holds the game's shared state as static fields that any script reads or writes directly, with no
 * object reference, and that survive scene loads. It also converts between sizes on a 1280×720
 * reference layout and the real screen. The flags link the other scripts: backkey sets
 * isceneChanged before loading a scene, while dialogebox4 and MoveCameraHorizontal2 clear it on
 * Awake. The OnGUI text boxes draw only while it is false. getMWidth and getMHeight scale
 * reference pixels up to the screen, and getRWidth and getRHeight undo that scaling.
 */
using System.Collections;
using UnityEngine;

public class AppController : MonoBehaviour
{
    public static bool isAllshown;

    public static Sprite nailPolishBottle;

    public static int makeUproomBrandSelected;

    public static int showAd = 0;

    public static ArrayList allaccessoriesused = new ArrayList();

    public static ArrayList allbrandNumberUsed = new ArrayList();

    public static int nailSelected = 0;
    public static bool isRubber = false;

    public static int nail_Design_Selected = 1;

    public static int brandSelected = 5;

    public static int handTypeSelected = 2;

    public static int handColorSelected = 3;

    /// <summary>
    /// Set true by backkey and by MoveCameraHorizontal.Awake, and set false by dialogebox4 and
    /// MoveCameraHorizontal2 in Awake. While it is true, SuccessEvent, beforegoingSpa, dialogebox,
    /// dialogebox1, 2, 3, 4 and 6 draw no label.
    /// </summary>
    public static bool isceneChanged;

    public static bool isFirstTime;

    public static bool chkNailPolish;

    public static bool isFrameMoved = false;

    public static int[] Record_nailPolish = new int[78];

    public static bool isSimpleDesignComplete;

    public static bool isTrendSelected;

    public static bool isNailTutorialFinished;

    public static Sprite createdSprite;

    public static GameObject nailPolish;

    public static int photonumber;

    /// <summary>
    /// Read each GUI pass by dialogebox4, whose message shows only while this is true.
    /// </summary>
    public static bool lessCoins;

    /// <summary>
    /// Read by dialogebox6, whose label without isCongDB shows only while this is true.
    /// </summary>
    public static bool lessPace = false;

    /// <summary>
    /// Set true by alleventsName when its panel is clicked.
    /// </summary>
    public static bool spawnNewHand;

    public static bool isNailChanged;

    public static GameObject refrence;

    public static bool isslider;

    public static float Max_POS;

    public static int item_Purchased = 0;

    /// <summary>
    /// Starts at 1. MoveCameraHorizontal2 turns n cabinets into a right pan limit of 12.8 × (n −
    /// 1).
    /// </summary>
    public static int all_Cabinets_Purchased = 1;

    /// <summary>
    /// While true, MoveCameraHorizontal stops moving and MoveCameraHorizontal2 starts no drag.
    /// dialogebox3 also hides the coin count. backkey clears it.
    /// </summary>
    public static bool isApp = false;

    /// <summary>
    /// Drawn as text by dialogebox3 on every GUI pass.
    /// </summary>
    public static int No_Of_Coins;

    public static string Brand_Name;

    /// <summary>
    /// The only instance field here, so each AppController component has its own array, unlike the
    /// shared statics.
    /// </summary>
    public string[] accessoriesSelected = new string[5];

    public static int nailPolishIndexNumber;

    public static Texture2D NailTextureSelected;

    public static Color NailPolishColor;

    public static int nailPolishSelected;

    public static bool isNailColor;

    public static Sprite picClicked;

    public static bool isJewel;

    public static bool startColoring;

    /// <summary>
    /// alleventsName.OnEnable reloads this from PlayerPrefs "eventswon", which gives 0 when the key
    /// is missing.
    /// </summary>
    public static int eventNumber;

    public static bool isPointed;

    /// <summary>
    /// While true, MoveCameraHorizontal2 starts no new drag.
    /// </summary>
    public static bool readyToDel;

    public static int lastNailPolishSuns;

    public static int lastAccessoryDiamonds;

    public static int totalSuns;

    public static int totaldiamonds;

    public static bool isVictorConfirmed;

    public static int sponeJewleryBrandnumber;

    public static int sponejewleryindexnumber;

    public static int playerJewleryBrandNumber;

    public static int playerJewleryIndexNumber;

    public static bool isEventPlaying;

    public static bool isCompetitionPlaying;

    public static int eventSelectedForPlaying;

    public static int[] sunOnFinger = new int[5];

    public static int[] trendOnFinger = new int[5];

    public static string[] colorsSelected = new string[15];

    public static int eventSuns;

    /// <summary>
    /// Set true each time the alleventsName panel is enabled, and false by backkey.
    /// </summary>
    public static bool isEventCompleted = true;

    /// <summary>
    /// These purchased and Instantiated lists are untyped ArrayLists, so anything can be added and
    /// reads need a cast. Being static, their contents last across scenes until code clears them.
    /// </summary>
    public static ArrayList purchasedBrands = new ArrayList();

    public static ArrayList purchasedNailAccessories = new ArrayList();

    public static ArrayList purchasedJewlery = new ArrayList();

    public static ArrayList purchasedJessie = new ArrayList();

    public static ArrayList purchasedTattoes = new ArrayList();

    public static ArrayList purchasedSendy = new ArrayList();

    public static ArrayList purchasedSoreal = new ArrayList();

    public static ArrayList purchasedVibrant = new ArrayList();

    public static ArrayList purchasedPopi = new ArrayList();

    public static ArrayList purchasedNior = new ArrayList();

    public static ArrayList purchasedCutenails = new ArrayList();

    public static ArrayList purchasedNeon = new ArrayList();

    public static ArrayList purchasedBevlon = new ArrayList();

    public static ArrayList purchasedTrends = new ArrayList();

    public static ArrayList purchasedSuperflow = new ArrayList();

    public static int[] playerIndexNumber = new int[5];

    public static int[] sponeIndexNumber = new int[5];

    public static int[] playerBrandNumber = new int[5];

    public static int[] sponeBrandNumber = new int[5];

    /// <summary>
    /// While true, dialogebox3 hides the coin count.
    /// </summary>
    public static bool isParty;

    public static bool isDesignComplete = false;

    public static bool isChangeColor;

    public static bool isCompetitionCompleted;

    public static bool isNailselectorShown;

    public static bool isNailPolishImplemented;

    public static bool isslidingComplete;

    public static bool iseventClicked;

    public static bool iscompetitionClicked;

    public static bool isFirstVisit;

    public static bool istickDone;

    public static bool isCrossDone;

    public static ArrayList jewleryPurchasedBrands = new ArrayList();

    public static ArrayList allBrandsInstantiated = new ArrayList();

    public static ArrayList nailAccessoriesInstantiated = new ArrayList();

    public static ArrayList jewleryInstantiated = new ArrayList();

    public static ArrayList jessieInstantiated = new ArrayList();

    public static ArrayList tattoesInstantiated = new ArrayList();

    public static ArrayList sendyInstantiated = new ArrayList();

    public static ArrayList sorealInstantiated = new ArrayList();

    public static ArrayList vibrantInstantiated = new ArrayList();

    public static ArrayList popiInstantiated = new ArrayList();

    public static ArrayList niorInstantiated = new ArrayList();

    public static ArrayList cuteNailsInstantiated = new ArrayList();

    public static ArrayList neonInstantiated = new ArrayList();

    public static ArrayList bevlonInstantiated = new ArrayList();

    public static ArrayList trendsInstantiated = new ArrayList();

    public static ArrayList superFlowInstantiated = new ArrayList();

    public static bool chartBoostMainMenu = false;

    /// <summary>
    /// SoundInit starts music only while this is true. spabgmusicactivation stops its own audio
    /// when it is false.
    /// </summary>
    public static bool isMusic = true;

    public static bool isSound = true;

    public static bool isScroller = false;

    /// <summary>
    /// While true, the back key is ignored and both camera scripts stop panning. alleventsName and
    /// backkey clear it.
    /// </summary>
    public static bool isDialogue = false;

    public static bool showPurchaseDialogue = false;

    public static int isPurchased = 0;

    public static int gamePlayed = 0;

    public static int toPlay = 1;

    public static bool isEating = false;

    void Start()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// Treats pWidth as pixels on a 1280-wide layout and scales it to the screen width. For
    /// example, 640 on a 1920-wide screen gives 640 × 100 / 1280 = 50 percent, and 50 / 100 × 1920
    /// = 960.
    /// </summary>
    public static float getMWidth(float pWidth)
    {
        float result = (pWidth * 100f) / 1280f;
        result = result / 100f * Screen.width;

        return result;
    }

    /// <summary>
    /// Same scaling on a 720-high layout: 360 on a 1080-high screen gives 540.
    /// </summary>
    public static float getMHeight(float pHeight)
    {
        float result = (pHeight * 100f) / 720f;
        result = result / 100f * Screen.height;

        return result;
    }

    /// <summary>
    /// Inverse of getMWidth: 960 on a 1920-wide screen is 50 percent, which gives 640 reference
    /// pixels.
    /// </summary>
    public static float getRWidth(float pWidth)
    {
        float result = (pWidth * 100f) / Screen.width;
        result = result / 100 * 1280f;
        return result;
    }

    /// <summary>
    /// Inverse of getMHeight: 540 on a 1080-high screen gives 360.
    /// </summary>
    public static float getRHeight(float pHeight)
    {
        float result = (pHeight * 100f) / Screen.height;
        result = result / 100f * 720f;
        return result;
    }
}
