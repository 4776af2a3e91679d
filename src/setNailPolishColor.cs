/*
 * Applies the selected nail polish to the on-screen nails shortly after the object is enabled, and
 * later lets the brush be resized. OnEnable schedules calllCOlor, which moves the object to the
 * origin and caches the AppearDisappearSpirite_Line_Box of ten or twenty Check-tagged nails and of
 * each nail's shine. It then writes the chosen brand's colour or texture into every nail.
 * changeBrushSize reads those caches, so calllCOlor must run before it.
 */
using UnityEngine;

public class setNailPolishColor : MonoBehaviour
{

    /// <summary>
    /// Texture brands swap each nail's sprite texture and colour brands set a tint; every array is
    /// indexed by the 1-based nailPolishIndexNumber.
    /// </summary>
    public Texture2D[] bevlon, cutenails, nior, trends;
    public Color[] jessie, neon, popi, sendy, soreal, superflow, vibrant;
    /// <summary>
    /// Brush textures for sizes 1, 2 and 3 are held at indexes 0, 1 and 2.
    /// </summary>
    public Texture2D[] brushSizes;


    /// <summary>
    /// Per-nail painting components and their shine counterparts, filled by calllCOlor;
    /// changeBrushSize walks both arrays in step.
    /// </summary>
    private AppearDisappearSpirite_Line_Box[] all_Hand_nails = new AppearDisappearSpirite_Line_Box[10];
    private AppearDisappearSpirite_Line_Box[] all_Hand_Shine = new AppearDisappearSpirite_Line_Box[10];
    private GameObject[] allNails = new GameObject[20];
    void Awake()
    {
        gameObject.transform.position = new Vector3(0, 0, 0);
    }
    // Use this for initialization
    void Start()
    {

    }
    void OnEnable()
    {
        // calllCOlor runs 0.2 seconds after enabling rather than at once, and
        // FindGameObjectsWithTag returns only active objects, so the nails must be active by then.
        Invoke("calllCOlor", 0.2f);
    }
    // Update is called once per frame
    void Update()
    {

    }
    void calllCOlor()
    {
        gameObject.transform.position = new Vector3(0, 0, 0);
       
        // Unity does not guarantee the order of these results, and every step below treats all
        // nails alike.
        allNails = GameObject.FindGameObjectsWithTag("Check");
        // Event and competition play use the first ten tagged nails and other play uses twenty, so
        // at least that many tagged objects must exist.
        if (AppController.isEventPlaying || AppController.isCompetitionPlaying)
        {
            all_Hand_nails = new AppearDisappearSpirite_Line_Box[10];
            for (int i = 0; i < all_Hand_nails.Length; i++)
            {
                all_Hand_nails[i] = allNails[i].GetComponent<AppearDisappearSpirite_Line_Box>();
                // Each nail's shine component sits on the second child of the nail's parent.
                all_Hand_Shine[i] = allNails[i].transform.parent.GetChild(1).transform.gameObject.GetComponent<AppearDisappearSpirite_Line_Box>();

            }
        }
        else
        {
            all_Hand_nails = new AppearDisappearSpirite_Line_Box[20];
            all_Hand_Shine = new AppearDisappearSpirite_Line_Box[20];
            for (int i = 0; i < all_Hand_nails.Length; i++)
            {
                all_Hand_nails[i] = allNails[i].GetComponent<AppearDisappearSpirite_Line_Box>();
                all_Hand_Shine[i] = allNails[i].transform.parent.GetChild(1).transform.gameObject.GetComponent<AppearDisappearSpirite_Line_Box>();
            }
        }
        // Brands 3, 5 to 8, 11 and 14 set a Color tint and isNailColor; brands 9, 10, 12 and 13
        // replace originalSpriteTexture and clear isNailColor; any other value changes nothing.
        // For example, brand 5 with index 2 gives every nail sendy[1].
        if (AppController.nailPolishSelected == 3)
        {
            for (int i = 0; i < all_Hand_nails.Length; i++)
            {
                all_Hand_nails[i].nailcolor = jessie[AppController.nailPolishIndexNumber - 1];
                all_Hand_nails[i].isColorChanged = true;
                all_Hand_nails[i].isNailColor = true;

            }
        }
        else if (AppController.nailPolishSelected == 5)
        {
            for (int i = 0; i < all_Hand_nails.Length; i++)
            {
                all_Hand_nails[i].nailcolor = sendy[AppController.nailPolishIndexNumber - 1];
                all_Hand_nails[i].isColorChanged = true;
                all_Hand_nails[i].isNailColor = true;

            }
        }
        else if (AppController.nailPolishSelected == 6)
        {
            for (int i = 0; i < all_Hand_nails.Length; i++)
            {
                all_Hand_nails[i].nailcolor = soreal[AppController.nailPolishIndexNumber - 1];
                all_Hand_nails[i].isColorChanged = true;
                all_Hand_nails[i].isNailColor = true;

            }
        }
        else if (AppController.nailPolishSelected == 7)
        {
            for (int i = 0; i < all_Hand_nails.Length; i++)
            {
                all_Hand_nails[i].nailcolor = vibrant[AppController.nailPolishIndexNumber - 1];
                all_Hand_nails[i].isColorChanged = true;
                all_Hand_nails[i].isNailColor = true;

            }
        }
        else if (AppController.nailPolishSelected == 8)
        {
            for (int i = 0; i < all_Hand_nails.Length; i++)
            {
                all_Hand_nails[i].nailcolor = popi[AppController.nailPolishIndexNumber - 1];
                all_Hand_nails[i].isColorChanged = true;
                all_Hand_nails[i].isNailColor = true;

            }
        }
        else if (AppController.nailPolishSelected == 9)
        {
            for (int i = 0; i < all_Hand_nails.Length; i++)
            {
                all_Hand_nails[i].originalSpriteTexture = nior[AppController.nailPolishIndexNumber - 1];
                all_Hand_nails[i].isColorChanged = true;
                all_Hand_nails[i].isNailColor = false;

            }
        }
        else if (AppController.nailPolishSelected == 10)
        {
            for (int i = 0; i < all_Hand_nails.Length; i++)
            {
                all_Hand_nails[i].originalSpriteTexture = cutenails[AppController.nailPolishIndexNumber - 1];
                all_Hand_nails[i].isColorChanged = true;
                all_Hand_nails[i].isNailColor = false;

            }
        }
        else if (AppController.nailPolishSelected == 11)
        {
            for (int i = 0; i < all_Hand_nails.Length; i++)
            {
                all_Hand_nails[i].nailcolor = neon[AppController.nailPolishIndexNumber - 1];
                all_Hand_nails[i].isColorChanged = true;
                all_Hand_nails[i].isNailColor = true;

            }
        }
        else if (AppController.nailPolishSelected == 12)
        {
            for (int i = 0; i < all_Hand_nails.Length; i++)
            {
                all_Hand_nails[i].originalSpriteTexture = bevlon[AppController.nailPolishIndexNumber - 1];
                all_Hand_nails[i].isColorChanged = true;
                all_Hand_nails[i].isNailColor = false;

            }
        }
        else if (AppController.nailPolishSelected == 13)
        {
            for (int i = 0; i < all_Hand_nails.Length; i++)
            {
                all_Hand_nails[i].originalSpriteTexture = trends[AppController.nailPolishIndexNumber - 1];
                all_Hand_nails[i].isColorChanged = true;
                all_Hand_nails[i].isNailColor = false;

            }
        }
        else if (AppController.nailPolishSelected == 14)
        {
            for (int i = 0; i < all_Hand_nails.Length; i++)
            {
                all_Hand_nails[i].nailcolor = superflow[AppController.nailPolishIndexNumber - 1];
                all_Hand_nails[i].isColorChanged = true;
                all_Hand_nails[i].isNailColor = true;

            }
        }

    }
    /// <summary>
    /// Index 1 gives step size 1, index 2 gives 5 and anything else gives 10, applied to every nail
    /// and shine. For example, index 3 sets step 10 and brushSizes[2]. The texture lookup uses
    /// index - 1, so index must run from 1 to brushSizes.Length.
    /// </summary>
    public void changeBrushSize(int index)
    {
        for (int i = 0; i < all_Hand_nails.Length; i++)
        {
            if (index == 1)
            {
                all_Hand_nails[i].stepSize = 1;
                all_Hand_Shine[i].stepSize = 1;
            }
            else if (index == 2)
            {
                all_Hand_nails[i].stepSize = 5;
                all_Hand_Shine[i].stepSize = 5;
            }
            else
            {
                all_Hand_nails[i].stepSize = 10;
                all_Hand_Shine[i].stepSize = 10;
            }
            all_Hand_nails[i].brushTexture = brushSizes[index-1];
            all_Hand_Shine[i].brushTexture = brushSizes[index-1];
        }
    }
}
