/*
 * Holds the fixed list of party event names and a diamonds list with one entry per name, in the
 * same order. It also acts as a clickable 2D panel that hands over to the competition object. Each
 * time the panel is enabled, it reloads the saved count of won events into
 * AppController.eventNumber.
 */
using System;
using System.Collections;
using UnityEngine;

public class alleventsName : MonoBehaviour
{
    public GameObject competition;

    public static string[] eventNames = new string[]
		{
            "prom night", "pool party", "glow night", "halloween", "valentine", "thanks giving", 
			"easter", "cristmas", "dj night", "birthday \nparty", "comic con", "Ancient \nGreece",
			"Tequila\nMockingbird", "Hippies vs \nHipsters", "recession \ndressin' party",
			"Marty's party", "Snuggies & \nHuggies", "Fresh Prince\n Party", "Graffiti party", "Underwater themed",
			"Dungeons and \nDrag Queens", "Pokemon party", "Barbarians and \nlibrarians",
			"Wizard party", "ABC party", "Awkward party", "Beauty and \nthe Geek", "Turtle-necks \n& tequila",
			"Tetris", "Food fight\n party", "School teachers", "Mythical creatures", "Murder mystery \nparty",
			"Silly hats", "Hawaiian shirt\n party", "Charity shop", "The fashion of \nthe Christ party",
			"The stop-light \nparty", "Offensive Party", "Classy party", "trashy party", "Mad girl party",
			"90s", "Girlband party", "Round the \nworld party", "The Communist\n Party", "Powerpoint party",
			"YOUR MUM party", "Future party", "Mobsters and \nlobsters", "Nuclear waste \nparty",
			"A funk party", "Natural disaster \nthemed party", "Stereotype party", "70s",
			"Tin foil hat \nparty", "Walk of shame \nparty", "T-Rex party", "The Berlin Wall \nparty",
			"Dictator disco", "Party animal \nparty", "Blackout party", "David Bowie \nparty",
			"Meme party", "Potato party", "A moustache \nthemed party", "Marie Antoinette\nparty",
			"Zombie prom \nnight", "The Walking \nDead", "Game of Thrones", "Eighties aerobics \ntheme",
			"London tube \nparty", "Daily Mail \nthemed party", "Black tie and \nboard shorts",
			"Apocalypse themed \nparty", "homeless party", "Twisted Disney", "historical figure \nparty",
			"Dead celebrities \nparty", "Yacht club social", "Punks and goths", "Quentin Tarantino \nParty",
			"Space disco", "Double denim", "The job you'll \nnever have", "Sesame Street", "Dress as a bad \ndream",
			"Bring a bottle and\n a stranger", "Three legged \nparty", "Space party"
        };

    public static ArrayList suns;

    /// <summary>
    /// An event's diamond requirement is its sun requirement: event × 5 + 5.
    /// </summary>
    public static ArrayList diamonds = eventDiamonds();

    /// <summary>
    /// Runs during static initialisation, called from the diamonds initialiser. It needs eventNames
    /// to be set already, which holds because static field initialisers run in textual order and
    /// eventNames is declared above. Moving diamonds above eventNames would leave eventNames null
    /// here. Index 0 gives 5 and index 3 gives 20.
    /// </summary>
    static ArrayList eventDiamonds()
    {
        ArrayList list = new ArrayList();
        for (int i = 0; i < eventNames.Length; i++)
            list.Add(i * 5 + 5);
        return list;
    }

    void Awake()
    {
    }

    void Start()
    {
    }

    /// <summary>
    /// Runs on every activation, not just the first, so eventNumber is refreshed from the saved
    /// value each time the panel appears.
    /// </summary>
    void OnEnable()
    {
        AppController.eventNumber = PlayerPrefs.GetInt("eventswon");
        AppController.isEventCompleted = true;
    }

    void Update()
    {
        // Checked every frame. On a click on this collider, it asks for a new hand, shows the
        // competition object, clears the dialogue flag and deactivates itself, which stops further
        // Update calls.
        if (Utility.isClicked_2D(collider2D))
        {
            AppController.spawnNewHand = true;
            competition.SetActive(true);
            AppController.isDialogue = false;
            gameObject.SetActive(false);
        }
    }
}
