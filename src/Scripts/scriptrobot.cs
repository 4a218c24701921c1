/*
 * Runs a grid-based tile puzzle as one MonoBehaviour. Start picks one of three screen sizes, binds
 * scene objects by name and parses every level layout from the "palyak" text resource into
 * palyakodok. OnGUI draws the screen chosen by jatekmodi (1 menu, 2 level strip, 3 in-level HUD
 * with pause, reset, win, game-over and tutorial panels). kezdoertekadas resets counters,
 * betoltpalya builds prefabs from cell codes and eltuntetpalya destroys them. FixedUpdate scrolls
 * the level strip, steps robi tile by tile from keyboard or mouse input, rotates clicked tiles and
 * clamps the camera, all through shared fields, so call order matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class scriptrobot : MonoBehaviour
{
	/// <summary>
	/// Level layouts indexed [level, row, column], filled once in Start from the text resource.
	/// Each level is capped at 100 rows by 100 columns, and cells the text does not reach stay 0.
	/// </summary>
	public int[,,] palyakodok;
	public int felbontasszelesseg;
	public int felbontasmagassag;
	/// <summary>
	/// Index of the active screen size: 0 for 1024x768, 1 for 1280x720, 2 for 1280x800. It also
	/// indexes menuhatter, levelhatter, menumeret and the exit button sizes, and is saved under the
	/// PlayerPrefs key "milyenfelbontas".
	/// </summary>
	public int milyenfelbontas;
	public Texture[] menuhatter;
	public Texture[] levelhatter;
	public GameObject menuhattergame;
	public GameObject levelhattergame;
	public Texture texback;
	/// <summary>
	/// Zero-based index of the level being played, used with szelesseg, magassag, palyakodok and
	/// aksikezdoertek. While the level strip is open, levelcsinalo stores the one-based
	/// maxhanyadiklevel in it instead.
	/// </summary>
	public int hanyadiklevel;
	/// <summary>
	/// One-based number of the highest unlocked level. It is saved in PlayerPrefs and raised when a
	/// level is won.
	/// </summary>
	public int maxhanyadiklevel;
	public GameObject levels;
	public GameObject levelszamok;
	
	/// <summary>
	/// Reset to false in kezdoertekadas and checked before camera dragging; while it is true, a
	/// held pointer does not drag the camera.
	/// </summary>
	public bool touchedzoom;
	public float dist1;
	public float dist2;
	/// <summary>
	/// Camera clamp terms, recomputed from the camera height on each play tick. The allowed x range
	/// is [xxxszel + xxxkul, xxxszel + width - xxxmaradek - xxxkul] and the allowed z range is
	/// [zzzszel, zzzszel + height - zzzmaradek].
	/// </summary>
	public float xxxszel;
	public float zzzszel;
	public float xxxmaradek;
	public float zzzmaradek;
	
	public GameObject hatter;
	public GameObject talaj;
	public GameObject venti;
	public GameObject robifiu;
	public GameObject robilany;
	public GameObject robiellenseg;
	public GameObject wall1;
	public GameObject wall2;
	public GameObject wall3;
	public GameObject wall4;
	public GameObject ajto;
	public GameObject[] ajtok;
	public GameObject plat;
	public GameObject platformway;
	public GameObject platformwayend;
	public GameObject teleport1;
	public GameObject teleport2;
	public GameObject teleport3;
	public GameObject teleport4;
	public GameObject finish;
	public GameObject barel;
	public GameObject cylinder;
	public GameObject doboz;
	public GameObject computer;
	public GameObject reactor;
	
	public GameObject[] pipecek;
	
	public GameObject teleportfeny;
	public GameObject robbanasfust;
	
	/// <summary>
	/// Switch tile textures indexed by (code % 60 - 1) / 2, so codes 61..79 map to slots 0..9.
	/// ajtoon is used at load and when a door closes, ajtooff when it opens.
	/// </summary>
	public Texture2D[] ajtoon;
	public Texture2D[] ajtooff;
	/// <summary>
	/// Digit textures: numlevel for the level number, numaksi for the step budget, and numaksipiros
	/// for budget values below 10.
	/// </summary>
	public Texture2D[] numlevel;
	public Texture2D[] numaksi;
	public Texture2D[] numaksipiros;
	/// <summary>
	/// Column and row counts per level, 51 entries each, indexed by zero-based level. betoltpalya,
	/// eltuntetpalya, the camera clamps and the completion check all read them.
	/// </summary>
	public int[] szelesseg;
	public int[] magassag;
	/// <summary>
	/// Marker x and z positions on the level-strip backdrop, 50 entries, read with the one-based
	/// level minus 1.
	/// </summary>
	public float[] pottyx;
	public float[] pottyy;
	public float aktpottyx;
	public float aktpottyy;
	
	public GameObject szoveg;
	
	/// <summary>
	/// Floor object of each grid cell, indexed [row, column]. The tiles under and in front of robi
	/// are read from it, and eltuntetpalya destroys the part covered by the current level's size.
	/// </summary>
	public GameObject[,] talajokmatrixban;
	/// <summary>
	/// Row and column of the code-98 cell. After a win, celi is set to 9999 so the goal test cannot
	/// match again in that level.
	/// </summary>
	public int celi;
	public int celj;
	
	/// <summary>
	/// Door objects created for codes 600..799. Each is named "a" plus its door type so that
	/// switches and passability checks can find it by name.
	/// </summary>
	public List<GameObject> ajtoklistaban;
	
	/// <summary>
	/// Nonzero where a code-97 cell was loaded; a click on such a cell does not rotate its tile.
	/// kezdoertekadas clears the full 100x100 area.
	/// </summary>
	public int[,] ellensegesrobikhol;
	/// <summary>
	/// Enemy objects in load order, each told its own index through sajatmagam.
	/// ellensegesrobikdarabszama counts the used slots and drives the pause, game-over and cleanup
	/// loops.
	/// </summary>
	public GameObject[] ellensegesrobik;
	public int ellensegesrobikdarabszama;
	/// <summary>
	/// Objects placed on top of floor cells: walls, props, teleports, the finish marker and pipe
	/// overlays. Only the first egyebbigyokdarabszama slots are filled, and eltuntetpalya clears
	/// exactly those.
	/// </summary>
	public GameObject[] egyebbigyok;
	public int egyebbigyokdarabszama;
	
	/// <summary>
	/// ttt is the tile robi is about to enter and tttrobialatt the tile under robi. ttttipus is
	/// ttt's sctalaj type, and the tttholi/tttholj pairs are grid rows and columns taken from input
	/// or parsed from object names.
	/// </summary>
	public GameObject ttt;
	public GameObject tttrobialatt;
	public int ttttipus;
	public int tttholi;
	public int tttholj;
	public int tttrobialattholi;
	public int tttrobialattholj;
	/// <summary>
	/// Decremented on every FixedUpdate tick; a released click only rotates a tile once this is
	/// below 0. It is set to 15 after restarts and next-level loads, to 20 by the recentre button,
	/// and held at 15 while robi is pressed, so the release of that click does not also rotate a
	/// tile.
	/// </summary>
	public int tapololassito;
	
	/// <summary>
	/// Tick counter of the current one-tile move. The move ends when it reaches (int)(1 /
	/// sebesseg), which is 5 for the speed of 0.2 set in kezdoertekadas. kuszaskezdes is true while
	/// a move is under way.
	/// </summary>
	public int kuszasidozites;
	public bool kuszaskezdes;
	
	public int melyikirany; // 0-fel 1-jobbra 2-le 3-balra
	/// <summary>
	/// World x and z of the cell the current move ends on. The goal test turns hovaz back into a
	/// row with magassag - 1 - hovaz.
	/// </summary>
	public int hovax;
	public int hovaz;
	
	/// <summary>
	/// The robot instance created from code 99 and named "RobotA". While it stands on a cell, its x
	/// equals the column and its z equals magassag - 1 - row.
	/// </summary>
	private static GameObject robi;
	private static GameObject mcamera;
	private static GameObject mmusic;
	private static GameObject saksi;
	private static GameObject steleport;
	private static GameObject sajto;
	private static GameObject svege;
	private static GameObject swin;
	private static GameObject splatform;
	
	/// <summary>
	/// Copies of the target row and column. In the mouse path they are compared with the tile under
	/// robi so that only an adjacent cell is accepted.
	/// </summary>
	private static int tttiii;
	private static int tttjjj;
	/// <summary>
	/// Camera drag state: scrolling means posi and savedposi were captured for the current press,
	/// and click means a press happened, so the release branch runs once.
	/// </summary>
	private static bool scrolling;
	private static bool click;
	/// <summary>
	/// World units moved per tick during a step; at 0.2 a tile takes 5 ticks.
	/// </summary>
	private static float sebesseg;
	private static Vector3 tmpcam;
	/// <summary>
	/// posi is the mouse position of the previous tick, used for drag deltas on both the level
	/// strip and the camera. savedposi is the camera position when a drag started, compared on
	/// release to tell a click from a drag.
	/// </summary>
	private static Vector3 posi;
	private static Vector3 savedposi;
	/// <summary>
	/// True while robi is pressed or a result panel is shown. While true, FixedUpdate keeps
	/// tapololassito at 15, so no tile is rotated.
	/// </summary>
	private static bool robittapoltunke;
	public bool tapolasvane;
	public bool billtapolasvane;
	public bool robibanrobittapoltunke;
	public bool eppmostkuszikarobi;
	public bool eppmostteleportularobi;
	public bool levelvege;
	public int pipec;
	
	public int[] aksikezdoertek;
	/// <summary>
	/// Remaining step budget. It is set from aksikezdoertek for the level, reduced by 1 on each
	/// step, and raised by 50 (to at most 100) on a type-95 tile. Reaching 0 ends the level through
	/// gameoverellensegesrobi.
	/// </summary>
	private static int aktualisaksiertek;
	
	/// <summary>
	/// Incremented on each step onto a tile of type 89 and reset for each level.
	/// </summary>
	private static int padlofelhozobigyo;
	public int padloaluldarabszama;
	/// <summary>
	/// Number of moving platforms. An 880 or 884 start cell stores its platform at this index, and
	/// the matching 882 or 886 end cell writes mozgoveg at the same index before increasing it.
	/// </summary>
	public int mozgoplatdarabszama;
	public int[] mozgokezdet;
	public int[] mozgoveg;
	/// <summary>
	/// Set when a keyboard target is a platform cell with no floor object under its grid name; the
	/// move is then refused.
	/// </summary>
	public bool billplatformmehete;
	public int meheterobi;
	public GameObject[] mozgoplat;
	public int mozgoplatvarakoztato;
	/// <summary>
	/// True after robi steps onto a type-880 tile. The keyboard and mouse paths then keep the
	/// tttrobialatt they already have instead of reading the grid under robi.
	/// </summary>
	public bool robirajtaemozgoplaton;
	
	/// <summary>
	/// -1 when idle. A step onto a 50..59 tile sets it to 1, and FixedUpdate then advances it
	/// through the events at ticks 2, 40 and 80.
	/// </summary>
	public int teleportanim;
	/// <summary>
	/// Ending flag, set when the step budget runs out. While it is true, OnGUI shows the game-over
	/// panel and step motion stops.
	/// </summary>
	public bool gameoverellensegesrobi;
	
	/// <summary>
	/// Scratch values used while decoding one cell code in betoltpalya; what each holds depends on
	/// the code range.
	/// </summary>
	private static int pipecszog;
	private static int pipectipus;
	private static int pipecfixtipus;
	private static int pipeclevelertek;
	
	/// <summary>
	/// Screen selector: 1 menu, 2 level strip, 3 playing. Start sets it to 1.
	/// </summary>
	private static int jatekmodi;
	
	public GameObject loading;
	public bool loadingbool;
	
	public bool sound;
	public bool music;
	
	public float kameranovekedes;
	public float kamerayyy;
	
	private static GameObject mpipec;
	private static GameObject mtalaj;
	private static GameObject mtalajseged;
	private static Texture2D tex;
	
	private static int elsoszam;
	private static int uccsoszam;
	
	/// <summary>
	/// HUD sub-state during play: 0 while a result panel is shown, 1 normal buttons, 2 pause panel,
	/// 3 reset confirmation.
	/// </summary>
	public int jatekguibigyo;
	
	/// <summary>
	/// Gate for the play branch of FixedUpdate. It is cleared while paused or while a tutorial
	/// panel is open.
	/// </summary>
	public bool kellfixupdate;
	
	/// <summary>
	/// Row and column lookups indexed by cell code. Teleport codes store their cell under the
	/// partner code (even c at c + 1, odd c at c - 1), so ajtoi[c] gives where code c leads. Switch
	/// codes 60..79 store their cell under code - 1.
	/// </summary>
	private static int[] ajtoi = new int[100];
	private static int[] ajtoj = new int[100];
	
	/// <summary>
	/// Blink counter for the empty-budget icon: on for 40 OnGUI calls, then off for 40.
	/// </summary>
	public int aksivillogo;
	
	/// <summary>
	/// Stage of the three-panel tutorial shown on level 0 (0, 1, 2); every other tutorial level
	/// shows a single panel.
	/// </summary>
	public int tutorialelso;
	public bool legyenetut;
	public Texture[] tutok;
	
	private static GameObject potty;
	private static GameObject vonal1;
	private static GameObject vonal2;
	
	public int fullscreenint;
	/// <summary>
	/// One flag per resolution index, set to 1 in Start when Screen.resolutions lists that exact
	/// size. Indexes 0..2 are read, and a 0 means the size is refused in fullscreen.
	/// </summary>
	public int[] lehetsegesfelbontasok;
	public int felbontasdarabszamszamlalo;
	public Texture[] texlehetsegesfelbontasokno;
	
	public Texture nyert;
	public Texture pontala;
	public Texture kicsirobivissza;
	public Texture vesztellensegesrobi;
	public Texture vissza;
	public Texture restart;
	public Texture uj;
	public Texture level;
	public Texture loadingtexture;
	
	public Texture guigameover;
	public Texture guimenu;
	public Texture guiwin;
	public Texture guireset;
	public Texture guibattery;
	public Texture guiend;
	public Texture guicredits;
	public Texture guimoregames;
	public Texture guisettings;
	public Texture guifullscreen;
	public Texture gui43;
	public Texture gui169;
	public Texture gui1610;
	
	public Texture[] aksik;
	public Texture aksioff;
	public Texture soundon;
	public Texture soundoff;
	public Texture musicon;
	public Texture musicoff;
	
	public GUIStyle gombhoz;
	public GUIStyle felirathoz;
	
	/// <summary>
	/// Counts OnGUI calls since a tutorial panel opened or advanced. Panels only accept a click
	/// after more than 10 calls, so the click that opened them is not taken again.
	/// </summary>
	public int guitapololassito;
	
	/// <summary>
	/// Set together with a win or a game-over so that OnGUI plays the matching sound on one call
	/// only, then clears it.
	/// </summary>
	public bool egyszerihang;
	
	public bool legyenecredits;
	public bool legyenemoregames;
	public bool legyenebeallitasok;
	public bool fullscreen;
	private static GameObject mlevel;
	
	public Texture2D levelfin;
	public Texture2D levelakt;
	public Texture2D levelunfin;
	public Texture2D[] levelfinszamok;
	public Texture2D[] levelaktszamok;
	public Texture2D[] levelunfinszamok;
	public int mostanihanyadiklevel;
	/// <summary>
	/// Per-resolution sizes of the menu buttons and the bottom-right exit button, indexed by
	/// milyenfelbontas.
	/// </summary>
	private static int[] menumeret = {220, 300, 300};
	private static int[] exitmeretxxx = {200, 255, 255};
	private static int[] exitmeretyyy = {100, 140, 140};
	/// <summary>
	/// x of the current level's background tile in the strip. Level i's tile is created at
	/// honnanindul + i * 3 + eltolas.
	/// </summary>
	private static float honnanindul = -60.5f;
	/// <summary>
	/// Current strip offset. It starts at -3 times the unlocked level so that level sits at
	/// honnanindul. Dragging may only keep it within [maxeltolas, -3], where -3 centres level 1.
	/// </summary>
	public float eltolas;
	public float maxeltolas;
	/// <summary>
	/// Strip objects stored in triples per level (background, tens digit, units digit), so level n
	/// starts at index (n - 1) * 3. levelkockakdarabszama counts them and is 150 after
	/// levelcsinalo.
	/// </summary>
	public GameObject[] levelkockak;
	public int levelkockakdarabszama;
	/// <summary>
	/// Extra horizontal margin in the camera clamp. It is 0 at 768 pixels tall; otherwise it is
	/// xxxkul720 or xxxkul800 scaled by height / 15.
	/// </summary>
	private float xxxkul;
	private float xxxkul720;
	private float xxxkul800;
	
	/// <summary>
	/// x shift applied to every strip object on this tick, taken from the drag or from the snap.
	/// </summary>
	public float mozgataskulonbseg;
	/// <summary>
	/// Strip drag state: levelclick marks an ongoing press, levelscrolling means posi was captured,
	/// and induljonamenet means a snap to the nearest tile is running after release.
	/// </summary>
	public bool levelclick;
	public bool levelscrolling;
	public bool induljonamenet;
	
	/// <summary>
	/// Runs once before play. It selects and applies a screen size, binds scene objects, fills the
	/// per-level tables, loads progress from PlayerPrefs and parses all layouts; OnGUI and
	/// FixedUpdate rely on every field set here.
	/// </summary>
	void Start ()
	{
		try
		{
			// Counts the listed resolutions and flags the three supported exact sizes. Any
			// exception from the enumeration is swallowed, so startup continues with whatever
			// flags were already set.
			foreach (Resolution resolution in Screen.resolutions)
			{
				felbontasdarabszamszamlalo++;
				if (resolution.width == 1024 && resolution.height == 768)
				{
					lehetsegesfelbontasok[0] = 1;
				}
				else if (resolution.width == 1280 && resolution.height == 720)
				{
					lehetsegesfelbontasok[1] = 1;
				}
				else if (resolution.width == 1280 && resolution.height == 800)
				{
					lehetsegesfelbontasok[2] = 1;
				}
			}
		}
		catch (Exception)
		{
		}
		// OnGUI only uses fixed Rects, so Unity's layout pass is turned off.
		useGUILayout = false;
		// On first run the size defaults to index 1 (1280x720) and is saved.
		if (!PlayerPrefs.HasKey("milyenfelbontas"))
		{
			milyenfelbontas = 1;
			PlayerPrefs.SetInt("milyenfelbontas", 1);
		}
		else
		{
			milyenfelbontas = PlayerPrefs.GetInt("milyenfelbontas");
		}
		// If the saved size is not listed, the loop settles on the highest available index. For
		// example, with only 1024x768 and 1280x800 listed it ends at 2; with none listed it falls
		// back to 0.
		if (lehetsegesfelbontasok[milyenfelbontas] == 0)
		{
			for (int i = 0; i < 3; i++)
			{
				if (lehetsegesfelbontasok[i] == 1)
				{
					milyenfelbontas = i;
				}
			}
			if (lehetsegesfelbontasok[0] == 0 && lehetsegesfelbontasok[1] == 0 && lehetsegesfelbontasok[2] == 0)
			{
				milyenfelbontas = 0;
			}
		}
		// Applies the chosen size while keeping the current fullscreen state, and stores the pixel
		// size that every GUI rectangle is computed from.
		if (milyenfelbontas == 0)
		{
			felbontasszelesseg = 1024;
			felbontasmagassag = 768;
			Screen.SetResolution(1024, 768, Screen.fullScreen);
		}
		else if (milyenfelbontas == 1)
		{
			felbontasszelesseg = 1280;
			felbontasmagassag = 720;
			Screen.SetResolution(1280, 720, Screen.fullScreen);
		}
		else if (milyenfelbontas == 2)
		{
			felbontasszelesseg = 1280;
			felbontasmagassag = 800;
			Screen.SetResolution(1280, 800, Screen.fullScreen);
		}
		levelhattergame = GameObject.Find("levelhatter");
		menuhattergame = GameObject.Find("menuhatter");
		// Each aspect ratio has its own background texture and negative scale. The same three
		// blocks are repeated in the settings panel, so a change here must be made there too.
		if (milyenfelbontas == 0)
		{
			menuhattergame.renderer.material.mainTexture = menuhatter[milyenfelbontas];
			menuhattergame.transform.localScale = new Vector3(-10.35f, 1, -10.35f);
			levelhattergame.renderer.material.mainTexture = levelhatter[milyenfelbontas];
			levelhattergame.transform.localScale = new Vector3(-10.5f, 1, -10.5f);
		}
		else if (milyenfelbontas == 1)
		{
			menuhattergame.renderer.material.mainTexture = menuhatter[milyenfelbontas];
			menuhattergame.transform.localScale = new Vector3(-22.2f, 1, -11.1f);
			levelhattergame.renderer.material.mainTexture = levelhatter[milyenfelbontas];
			levelhattergame.transform.localScale = new Vector3(-22.6f, 1, -11.3f);
		}
		else if (milyenfelbontas == 2)
		{
			menuhattergame.renderer.material.mainTexture = menuhatter[milyenfelbontas];
			menuhattergame.transform.localScale = new Vector3(-20, 1, -10);
			levelhattergame.renderer.material.mainTexture = levelhatter[milyenfelbontas];
			levelhattergame.transform.localScale = new Vector3(-20, 1, -10);
		}
		// Scene objects are bound by exact name; a missing one leaves its field null, and the
		// first use then throws. The camera position (-60, 15, 15) is restored each time the game
		// returns to jatekmodi 1.
		mcamera = GameObject.Find("Main Camera");
		mcamera.transform.position = new Vector3(-60, 15, 15);
		mmusic = GameObject.Find("spacemusic");
		mmusic.audio.mute = false;
		saksi = GameObject.Find("saksi");
		// steleport, sajto and svege are bound to the scene objects "steleport2", "splatform" and
		// "steleport"; renaming either side breaks these lookups.
		steleport = GameObject.Find("steleport2");
		sajto = GameObject.Find("splatform");
		svege = GameObject.Find("steleport");
		swin = GameObject.Find("swin");
		potty = GameObject.Find("potty");
		vonal1 = GameObject.Find("vonal1");
		vonal2 = GameObject.Find("vonal2");
		felirathoz.alignment = TextAnchor.MiddleCenter;
		// Per-level column counts, row counts and step budgets, 51 entries each, indexed by
		// zero-based level.
		szelesseg = new int[]{13, 13, 13, 13, 13, 13, 13, 13, 13, 13, 13, 13, 13, 15, 29, 20, 19, 29, 15, 24, 25, 25, 25, 25, 25, 25, 25, 25, 18, 25, 37, 25, 24, 15, 24, 27, 25, 25, 25, 24, 17, 20, 25, 27, 20, 25, 27, 20, 38, 44, 50};
		magassag = new int[]{12, 12, 12, 12, 12, 12, 12, 14, 12, 12, 12, 12, 12, 16, 22, 18, 16, 13, 13, 17, 17, 17, 17, 17, 17, 17, 17, 19, 18, 19, 20, 25, 17, 13, 17, 17, 20, 17, 24, 17, 18, 19, 21, 17, 19, 22, 22, 19, 21, 17, 50};
		aksikezdoertek = new int[]{50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50};
		// Marker coordinates for the level strip, 50 entries, read with the one-based level minus
		// 1.
		pottyx = new float[]{-55.9f, -58f, -60f, -62f, -56.5f, -63.2f, -57.8f, -61.9f, -63.4f, -57.2f, -61.2f, -59.2f, -60.7f, -57.2f, -61f, -63.3f, -62.1f, -59.2f, -57.8f, -63f, -61.1f, -59.2f, -56.3f, -57.8f, -60f, -61.5f, -63f, -63.6f, -62.3f, -59f, -62.7f, -57.5f, -56.8f, -63.7f, -56.2f, -62f, -63f, -58.3f, -62.2f, -60f, -61.7f, -62.3f, -59.2f, -58.1f, -56.3f, -61.8f, -63.2f, -57.2f, -63.6f, -61.35f};
		pottyy = new float[]{-1.2f, 0.5f, -0.1f, 0.6f, -1.3f, 0.3f, -0.5f, 0.9f, 0.6f, -0.8f, 0.8f, -0.9f, 0.1f, 0.2f, 0.8f, 1.2f, -0.5f, 0f, 0.2f, 1.2f, 0.1f, 0.5f, -0.8f, 0.3f, 1.1f, 0.5f, 0f, 1.3f, -0.1f, -0.9f, 0.5f, 0f, 0.2f, 0.7f, -0.5f, 1.1f, 0.7f, -0.1f, 0.3f, 0.5f, 1.1f, 1.3f, 0.2f, -0.7f, 0f, 0.1f, 0.6f, -0.2f, 0.3f, 2.7f};
		loadingbool = false;
		// The game starts on the menu with music and sound on and all menu panels closed.
		jatekmodi = 1;
		sound = true;
		music = true;
		legyenecredits = false;
		legyenemoregames = false;
		legyenebeallitasok = false;
		// On first run only level 1 is unlocked; progress is counted from 1.
		if (!PlayerPrefs.HasKey("maxhanyadiklevel"))
		{
			maxhanyadiklevel = 1;
			PlayerPrefs.SetInt("maxhanyadiklevel", 1);
		}
		else
		{
			maxhanyadiklevel = PlayerPrefs.GetInt("maxhanyadiklevel");
		}
		legyenetut = false;
		tutorialelso = 0;
		kellfixupdate = true;
		// Fixed 100x100 grids. Every level must fit, because betoltpalya indexes them directly by
		// row and column.
		talajokmatrixban = new GameObject[100, 100];
		ellensegesrobikhol = new int[100, 100];
		// Layouts are read as text: carriage returns are removed, levels are split at blank lines,
		// rows at newlines and codes at spaces. For "1 2\n3 4\n\n5", level 0 gets rows [1, 2] and
		// [3, 4] and level 1 gets [5]. int.Parse throws on any token that is not an integer.
		String[] palyak = (Resources.Load("palyak") as TextAsset).text.Replace("\r", string.Empty).Split(new String[]{"\n\n"}, StringSplitOptions.RemoveEmptyEntries);
		palyakodok = new int[palyak.Length, 100, 100];
		for (int k = 0; k < palyak.Length; k++)
		{
			String[] sorok = palyak[k].Trim('\n').Split('\n');
			for (int i = 0; i < sorok.Length; i++)
			{
				String[] kodok = sorok[i].Split(new char[]{' '}, StringSplitOptions.RemoveEmptyEntries);
				for (int j = 0; j < kodok.Length; j++)
				{
					palyakodok[k, i, j] = int.Parse(kodok[j]);
				}
			}
		}
	}
	
	/// <summary>
	/// Entry into a level from the strip. It unmutes the five effect sources if sound is on, then
	/// resets per-level state before building; betoltpalya appends to arrays from counters that
	/// kezdoertekadas zeroes.
	/// </summary>
	private void ujjatekgombranyomas()
	{
		if (sound)
		{
			saksi.audio.mute = false;
			steleport.audio.mute = false;
			sajto.audio.mute = false;
			svege.audio.mute = false;
			swin.audio.mute = false;
		}
		kezdoertekadas();
		betoltpalya();
	}
	
	/// <summary>
	/// Resets per-level state. betoltpalya appends enemies, overlays and platforms starting from
	/// these counters, so they must be zero before it runs. eltuntetpalya must run before this,
	/// because it loops over the old counts.
	/// </summary>
	private void kezdoertekadas()
	{
		sebesseg = 0.2f;
		kuszasidozites = 0;
		kuszaskezdes = false;
		robibanrobittapoltunke = false;
		eppmostkuszikarobi = false;
		eppmostteleportularobi = false;
		levelvege = false;
		scrolling = false;
		robittapoltunke = false;
		tapololassito = 5;
		pipec = 0;
		// The budget depends on hanyadiklevel, so the level index must be set before this call.
		aktualisaksiertek = aksikezdoertek[hanyadiklevel];
		padlofelhozobigyo = 0;
		padloaluldarabszama = 0;
		mozgoplatvarakoztato = 0;
		robirajtaemozgoplaton = false;
		gameoverellensegesrobi = false;
		hovax = 0;
		hovaz = 0;
		teleportanim = -1;
		ellensegesrobikdarabszama = 0;
		egyebbigyokdarabszama = 0;
		mozgoplatdarabszama = 0;
		// Clears the whole 100x100 marker grid, because the previous level may have been larger.
		for (int i = 0; i < 100; i++)
		{
			for (int j = 0; j < 100; j++)
			{
				ellensegesrobikhol[i, j] = 0;
			}
		}
		jatekguibigyo = 1;
		aksivillogo = 0;
		guitapololassito = 0;
		touchedzoom = false;
		egyszerihang = false;
	}
	
	/// <summary>
	/// Immediate-mode GUI, possibly called several times per frame; GUI.Button returns true on the
	/// call that receives the click. Counters incremented here, such as the blink and the tutorial
	/// delay, therefore advance per call rather than per frame.
	/// </summary>
	void OnGUI()
	{
		switch (jatekmodi)
		{
			case 1:
				// The left button toggles the settings panel and closes credits.
				if (GUI.Button(new Rect(80, 10, menumeret[milyenfelbontas], 85), string.Empty, gombhoz))
				{
					legyenebeallitasok = !legyenebeallitasok;
					legyenecredits = false;
				}
				// The centre button is 100 pixels wider than the side buttons and centred: at
				// 1280x720 it is 400 wide and starts at x 440. It opens the level strip and builds
				// it with levelcsinalo.
				if (GUI.Button(new Rect(felbontasszelesseg / 2 - (menumeret[milyenfelbontas] + 100) / 2, 10, menumeret[milyenfelbontas] + 100, 85), string.Empty, gombhoz))
				{
					legyenecredits = false;
					legyenebeallitasok = false;
					jatekmodi = 2;
					mcamera.transform.position = new Vector3(-60, 15, 0);
					levelcsinalo();
				}
				if (GUI.Button(new Rect(felbontasszelesseg - menumeret[milyenfelbontas] - 70, 10, menumeret[milyenfelbontas], 85), string.Empty, gombhoz))
				{
					legyenecredits = !legyenecredits;
					legyenebeallitasok = false;
				}
				// The exit button sits in the bottom-right corner, sized by the current
				// resolution.
				if (GUI.Button(new Rect(felbontasszelesseg - exitmeretxxx[milyenfelbontas], felbontasmagassag - exitmeretyyy[milyenfelbontas], exitmeretxxx[milyenfelbontas], exitmeretyyy[milyenfelbontas]), string.Empty, gombhoz))
				{
					Application.Quit();
				}
				if (legyenebeallitasok)
				{	
					GUI.DrawTexture (new Rect(felbontasszelesseg / 2 - 256, felbontasmagassag / 2 - 256, 512, 512), guisettings);
					// Fullscreen toggle. fullscreen holds the state from before the switch. When
					// switching into fullscreen, any unlisted size moves the choice to the highest
					// listed one; if all three are listed, the choice is kept.
					if (GUI.Button(new Rect(felbontasszelesseg / 2 + 127, felbontasmagassag / 2 - 125, 50, 50), string.Empty, gombhoz))
					{
						fullscreen = Screen.fullScreen;
						Screen.fullScreen = !Screen.fullScreen;
						if (!fullscreen)
						{
							for (int i = 0; i < 3; i++)
							{
								if (lehetsegesfelbontasok[i] == 0)
								{
									for (int j = 0; j < 3; j++)
									{
										if (lehetsegesfelbontasok[j] == 1)
										{
											milyenfelbontas = j;
										}
									}
								}
							}
							if (lehetsegesfelbontasok[0] == 0 && lehetsegesfelbontasok[1] == 0 && lehetsegesfelbontasok[2] == 0)
							{
								milyenfelbontas = 0;
							}
						}
						// Re-applies the chosen size after the toggle and saves it, repeating the
						// background settings from Start.
						if (milyenfelbontas == 0)
						{
							Screen.SetResolution(1024, 768, Screen.fullScreen);
							felbontasszelesseg = 1024;
							felbontasmagassag = 768;
							milyenfelbontas = 0;
							PlayerPrefs.SetInt("milyenfelbontas", 0);
							menuhattergame.renderer.material.mainTexture = menuhatter[0];
							menuhattergame.transform.localScale = new Vector3(-10.35f, 1, -10.35f);
							levelhattergame.renderer.material.mainTexture = levelhatter[0];
							levelhattergame.transform.localScale = new Vector3(-10.5f, 1, -10.5f);
						}
						else if (milyenfelbontas == 1)
						{
							Screen.SetResolution(1280, 720, Screen.fullScreen);
							felbontasszelesseg = 1280;
							felbontasmagassag = 720;
							milyenfelbontas = 1;
							PlayerPrefs.SetInt("milyenfelbontas", 1);
							menuhattergame.renderer.material.mainTexture = menuhatter[1];
							menuhattergame.transform.localScale = new Vector3(-22.2f, 1, -11.1f);
							levelhattergame.renderer.material.mainTexture = levelhatter[1];
							levelhattergame.transform.localScale = new Vector3(-22.6f, 1, -11.3f);
						}
						else if (milyenfelbontas == 2)
						{
							Screen.SetResolution(1280, 800, Screen.fullScreen);
							felbontasszelesseg = 1280;
							felbontasmagassag = 800;
							milyenfelbontas = 2;
							PlayerPrefs.SetInt("milyenfelbontas", 2);
							menuhattergame.renderer.material.mainTexture = menuhatter[2];
							menuhattergame.transform.localScale = new Vector3(-20, 1, -10);
							levelhattergame.renderer.material.mainTexture = levelhatter[2];
							levelhattergame.transform.localScale = new Vector3(-20, 1, -10);
						}
					}
					// Marks the current fullscreen state and the selected aspect ratio on the
					// panel.
					if (Screen.fullScreen)
					{
						GUI.DrawTexture(new Rect(felbontasszelesseg / 2 + 122, felbontasmagassag / 2 - 130, 64, 64), guifullscreen);
					}
					if (milyenfelbontas == 0)
					{
						GUI.DrawTexture (new Rect(felbontasszelesseg / 2 - 156, felbontasmagassag / 2 + 18, 128, 32), gui43);
					}
					else if (milyenfelbontas == 1)
					{
						GUI.DrawTexture (new Rect(felbontasszelesseg / 2 - 37, felbontasmagassag / 2 + 18, 128, 32), gui169);
					}
					else if (milyenfelbontas == 2)
					{
						GUI.DrawTexture (new Rect(felbontasszelesseg / 2 + 63, felbontasmagassag / 2 + 18, 128, 32), gui1610);
					}
					// In fullscreen, draws an unavailable mark over the lowest-index unlisted
					// size; the else-if chain draws at most one mark.
					if (lehetsegesfelbontasok[0] == 0 && Screen.fullScreen)
					{
						GUI.DrawTexture (new Rect(felbontasszelesseg / 2 - 156, felbontasmagassag / 2 + 18, 128, 32), texlehetsegesfelbontasokno[0]);
					}
					else if (lehetsegesfelbontasok[1] == 0 && Screen.fullScreen)
					{
						GUI.DrawTexture (new Rect(felbontasszelesseg / 2 - 37, felbontasmagassag / 2 + 18, 128, 32), texlehetsegesfelbontasokno[1]);
					}
					else if (lehetsegesfelbontasok[2] == 0 && Screen.fullScreen)
					{
						GUI.DrawTexture (new Rect(felbontasszelesseg / 2 + 63, felbontasmagassag / 2 + 18, 128, 32), texlehetsegesfelbontasokno[2]);
					}
					// Each size button is always drawn, but it only acts when that size is not
					// blocked in fullscreen and is not already selected.
					if (GUI.Button(new Rect(felbontasszelesseg / 2 - 142, felbontasmagassag / 2 + 7, 100, 50), string.Empty, gombhoz) 
					    && !(lehetsegesfelbontasok[0] == 0 && Screen.fullScreen) && milyenfelbontas != 0)
					{
						Screen.SetResolution(1024, 768, Screen.fullScreen);
						felbontasszelesseg = 1024;
						felbontasmagassag = 768;
						milyenfelbontas = 0;
						PlayerPrefs.SetInt("milyenfelbontas", 0);
						menuhattergame.renderer.material.mainTexture = menuhatter[0];
						menuhattergame.transform.localScale = new Vector3(-10.35f, 1, -10.35f);
						levelhattergame.renderer.material.mainTexture = levelhatter[0];
						levelhattergame.transform.localScale = new Vector3(-10.5f, 1, -10.5f);
					}
					if (GUI.Button(new Rect(felbontasszelesseg / 2 - 29, felbontasmagassag / 2 + 7, 100, 50), string.Empty, gombhoz)
					    && !(lehetsegesfelbontasok[1] == 0 && Screen.fullScreen) && milyenfelbontas != 1)
					{
						Screen.SetResolution(1280, 720, Screen.fullScreen);
						felbontasszelesseg = 1280;
						felbontasmagassag = 720;
						milyenfelbontas = 1;
						PlayerPrefs.SetInt("milyenfelbontas", 1);
						menuhattergame.renderer.material.mainTexture = menuhatter[1];
						menuhattergame.transform.localScale = new Vector3(-22.2f, 1, -11.1f);
						levelhattergame.renderer.material.mainTexture = levelhatter[1];
						levelhattergame.transform.localScale = new Vector3(-22.6f, 1, -11.3f);
					}
					if (GUI.Button(new Rect(felbontasszelesseg / 2 + 76, felbontasmagassag / 2 + 7, 100, 50), string.Empty, gombhoz)
					    && !(lehetsegesfelbontasok[2] == 0 && Screen.fullScreen) && milyenfelbontas != 2)
					{
						Screen.SetResolution(1280, 800, Screen.fullScreen);
						felbontasszelesseg = 1280;
						felbontasmagassag = 800;
						milyenfelbontas = 2;
						PlayerPrefs.SetInt("milyenfelbontas", 2);
						menuhattergame.renderer.material.mainTexture = menuhatter[2];
						menuhattergame.transform.localScale = new Vector3(-20, 1, -10);
						levelhattergame.renderer.material.mainTexture = levelhatter[2];
						levelhattergame.transform.localScale = new Vector3(-20, 1, -10);
					}
					// Music and sound toggles: a texture shows the state, and an invisible button
					// with the same rect sits on top. Music mutes one source; sound mutes the five
					// effect sources.
					if (music)
					{
						GUI.DrawTexture (new Rect(felbontasszelesseg / 2 - 100, felbontasmagassag / 2 + 85, 64, 64), musicon);
						if (GUI.Button(new Rect(felbontasszelesseg / 2 - 100, felbontasmagassag / 2 + 85, 64, 64), string.Empty, gombhoz))
						{
							mmusic.audio.mute = true;
							music = false;
						}
					}
					else
					{
						GUI.DrawTexture (new Rect(felbontasszelesseg / 2 - 100, felbontasmagassag / 2 + 85, 64, 64), musicoff);
						if (GUI.Button(new Rect(felbontasszelesseg / 2 - 100, felbontasmagassag / 2 + 85, 64, 64), string.Empty, gombhoz))
						{
							mmusic.audio.mute = false;
							music = true;
						}
					}
					if (sound)
					{
						GUI.DrawTexture (new Rect(felbontasszelesseg / 2 + 70, felbontasmagassag / 2 + 85, 64, 64), soundon);
						if (GUI.Button(new Rect(felbontasszelesseg / 2 + 70, felbontasmagassag / 2 + 85, 64, 64), string.Empty, gombhoz))
						{
							saksi.audio.mute = true;
							steleport.audio.mute = true;
							sajto.audio.mute = true;
							svege.audio.mute = true;
							swin.audio.mute = true;
							sound = false;
						}
					}
					else
					{
						GUI.DrawTexture (new Rect(felbontasszelesseg / 2 + 70, felbontasmagassag / 2 + 85, 64, 64), soundoff);
						if (GUI.Button(new Rect(felbontasszelesseg / 2 + 70, felbontasmagassag / 2 + 85, 64, 64), string.Empty, gombhoz))
						{
							saksi.audio.mute = false;
							steleport.audio.mute = false;
							sajto.audio.mute = false;
							svege.audio.mute = false;
							swin.audio.mute = false;
							sound = true;
						}
					}
				}
				// The credits panel is itself a button, so a click anywhere on it closes it.
				if (legyenecredits && GUI.Button(new Rect(felbontasszelesseg / 2 - 256, felbontasmagassag / 2 - 256, 512, 512), guicredits, gombhoz))
				{
					legyenecredits = false;
				}
				break;
			
			case 2:
				// The back button returns to the menu and destroys the strip objects; levelcsinalo
				// rebuilds them on the next visit.
				GUI.DrawTexture(new Rect(0, 0, 128, 128), texback);
				if (GUI.Button(new Rect(0, 0, 128, 90), string.Empty, gombhoz))
				{
					jatekmodi = 1;
					mcamera.transform.position = new Vector3(-60, 15, 15);
					for (int i = 0; i < levelkockakdarabszama; i++)
					{
						Destroy(levelkockak[i]);
					}
				}
				break;
				
			case 3:
				// With an empty budget the icon blinks every 40 calls. Otherwise aksik[budget / 10
				// + 1] is shown; for example, 37 gives aksik[4] and 100 gives aksik[11].
				if (aktualisaksiertek <= 0)
				{
					aksivillogo++;
					if (aksivillogo % 80 < 40)
					{
						GUI.DrawTexture(new Rect(0, 0, 512, 128), aksik[0]);
					}
					else
					{
						GUI.DrawTexture(new Rect(0, 0, 512, 128), aksioff);
					}
				}
				else
				{
					GUI.DrawTexture(new Rect(0, 0, 512, 128), aksik[aktualisaksiertek / 10 + 1]);
				}
				GUI.DrawTexture(new Rect(0, 0, 512, 128), pontala);
				// Shows the one-based level number. Below index 9 it is a single digit, numlevel[h
				// + 1]; otherwise two digits. For example, index 12 draws 1 at x 145 and 3 at x
				// 160.
				if (hanyadiklevel < 9)
				{
					GUI.Label(new Rect(145, 8, 40, 40), numlevel[hanyadiklevel + 1]);
				}
				else
				{
					uccsoszam = (hanyadiklevel + 1) % 10;
					GUI.Label(new Rect(160, 8, 40, 40), numlevel[uccsoszam]);
					elsoszam = (hanyadiklevel + 1 - uccsoszam) / 10;
					GUI.Label(new Rect(145, 8, 40, 40), numlevel[elsoszam]);
				}
				// Budget digits: below 10 a single red digit, and from 10 to 99 two digits. For
				// example, 47 draws 4 at x 100 and 7 at x 130.
				if (aktualisaksiertek < 10)
				{
					GUI.Label(new Rect(130, 52, 50, 50), numaksipiros[aktualisaksiertek]);
				}
				else if (aktualisaksiertek < 100 && aktualisaksiertek > 9)
				{
					uccsoszam = aktualisaksiertek % 10;
					GUI.Label(new Rect(130, 52, 50, 50), numaksi[uccsoszam]);
					elsoszam = (aktualisaksiertek - uccsoszam) / 10;
					GUI.Label(new Rect(100, 52, 50, 50), numaksi[elsoszam]);
				}
				GUI.DrawTexture(new Rect(felbontasszelesseg - 128, felbontasmagassag - 128, 128, 128), kicsirobivissza);
				// Normal HUD buttons. Pause and reset are ignored while a tutorial panel is open.
				if (jatekguibigyo == 1)
				{
					// Recentres the camera on robi and holds off tile rotation for 20 ticks.
					if (GUI.Button(new Rect(felbontasszelesseg - 128 + 66, felbontasmagassag - 128 + 60, 60, 60), string.Empty, gombhoz))
					{
						tapololassito = 20;
						hovakamera();
					}
					// Pause stops the play branch of FixedUpdate and tells each enemy to pause
					// through vanpause.
					if (GUI.Button(new Rect(257, 10, 60, 60), string.Empty, gombhoz) && !legyenetut)
					{
						jatekguibigyo = 2;
						kellfixupdate = false;
						if (ellensegesrobikdarabszama > 0)
						{
							for (int i = 0; i < ellensegesrobikdarabszama; i++)
							{
								ellensegesrobik[i].GetComponent<ellensegrobi>().vanpause = true;
							}
						}
					}
					// Reset opens the confirmation panel and pauses in the same way.
					if (GUI.Button(new Rect(345, 10, 60, 60), string.Empty, gombhoz) && !legyenetut)
					{
						jatekguibigyo = 3;
						kellfixupdate = false;
						if (ellensegesrobikdarabszama > 0)
						{
							for (int i = 0; i < ellensegesrobikdarabszama; i++)
							{
								ellensegesrobik[i].GetComponent<ellensegrobi>().vanpause = true;
							}
						}
					}
				}
				else if (jatekguibigyo == 2)
				{
					// Pause panel, with music and sound toggles plus exit and resume buttons.
					GUI.DrawTexture(new Rect(felbontasszelesseg / 2 - 256, felbontasmagassag / 2 - 256, 512, 512), guimenu);
					int gomboky = felbontasmagassag / 2 + 85;
					int zenegombx = felbontasszelesseg / 2 - 100;
					int hanggombx = felbontasszelesseg / 2 + 70;
					if (music)
					{
						GUI.DrawTexture (new Rect(zenegombx, gomboky, 64, 64), musicon);
						if (GUI.Button(new Rect(zenegombx, gomboky, 64, 64), string.Empty, gombhoz))
						{
							mmusic.audio.mute = true;
							music = false;
						}
					}
					else
					{
						GUI.DrawTexture (new Rect(zenegombx, gomboky, 64, 64), musicoff);
						if (GUI.Button(new Rect(zenegombx, gomboky, 64, 64), string.Empty, gombhoz))
						{
							mmusic.audio.mute = false;
							music = true;
						}
					}
					if (sound)
					{
						GUI.DrawTexture (new Rect(hanggombx, gomboky, 64, 64), soundon);
						if (GUI.Button(new Rect(hanggombx, gomboky, 64, 64), string.Empty, gombhoz))
						{
							saksi.audio.mute = true;
							steleport.audio.mute = true;
							sajto.audio.mute = true;
							svege.audio.mute = true;
							swin.audio.mute = true;
							sound = false;
						}
					}
					else
					{
						GUI.DrawTexture (new Rect(hanggombx, gomboky, 64, 64), soundoff);
						if (GUI.Button(new Rect(hanggombx, gomboky, 64, 64), string.Empty, gombhoz))
						{
							saksi.audio.mute = false;
							steleport.audio.mute = false;
							sajto.audio.mute = false;
							svege.audio.mute = false;
							swin.audio.mute = false;
							sound = true;
						}
					}	
					// Exit tears the level down, returns to the menu and re-enables FixedUpdate
					// for the next level.
					if (GUI.Button(new Rect(felbontasszelesseg / 2 - 200, felbontasmagassag / 2, 400, 60), string.Empty, gombhoz))
					{
						jatekmodi = 1;
						mcamera.transform.position = new Vector3(-60, 15, 15);
						eltuntetpalya();
						jatekguibigyo = 1;
						kellfixupdate = true;
					}
					// Resume re-enables play and releases each enemy from pause.
					if (GUI.Button(new Rect(felbontasszelesseg / 2 - 100, felbontasmagassag / 2 - 100, 200, 60), string.Empty, gombhoz))
					{
						jatekguibigyo = 1;
						kellfixupdate = true;
						if (ellensegesrobikdarabszama > 0)
						{
							for (int i = 0; i < ellensegesrobikdarabszama; i++)
							{
								ellensegesrobik[i].GetComponent<ellensegrobi>().vanpause = false;
							}
						}
					}
				}
				else if (jatekguibigyo == 3)
				{
					GUI.DrawTexture(new Rect(felbontasszelesseg / 2 - 256, felbontasmagassag / 2 - 256, 512, 512), guireset);
					// A confirmed reset rebuilds the same level. eltuntetpalya runs first because
					// it loops over the counts that kezdoertekadas zeroes.
					if (GUI.Button(new Rect(felbontasszelesseg / 2 - 130, felbontasmagassag / 2 + 45, 100, 60), string.Empty, gombhoz))
					{
						jatekmodi = 3;
						tapololassito = 15;
						eltuntetpalya();
						kezdoertekadas();
						betoltpalya();
						jatekguibigyo = 1;
						kellfixupdate = true;
					}
					// Cancel resumes in the same way as the pause panel.
					if (GUI.Button(new Rect(felbontasszelesseg / 2 + 80, felbontasmagassag / 2 + 45, 100, 60), string.Empty, gombhoz))
					{
						jatekguibigyo = 1;
						kellfixupdate = true;
						if (ellensegesrobikdarabszama > 0)
						{
							for (int i = 0; i < ellensegesrobikdarabszama; i++)
							{
								ellensegesrobik[i].GetComponent<ellensegrobi>().vanpause = false;
							}
						}
					}
				}
				// Win panel. egyszerihang plays the win sound on one call only; jatekguibigyo 0
				// hides the HUD buttons, and robittapoltunke blocks tile rotation.
				if (levelvege)
				{
					if (egyszerihang)
					{
						swin.audio.Play();
						egyszerihang = false;
					}
					jatekguibigyo = 0;
					robittapoltunke = true;
					// Zero-based levels 0..48 have a next level; index 49 shows the end panel
					// instead.
					if (hanyadiklevel < 49)
					{
						GUI.DrawTexture(new Rect(felbontasszelesseg / 2 - 256, felbontasmagassag / 2 - 256, 512, 512), guiwin);
						// Unlocks the next level. For example, finishing index 4 (level 5) raises
						// maxhanyadiklevel to 6 when it was at most 5.
						if (maxhanyadiklevel <= hanyadiklevel + 1)
						{
							maxhanyadiklevel = hanyadiklevel + 2;
							PlayerPrefs.SetInt("maxhanyadiklevel", maxhanyadiklevel);
						}
						// Next level. The teardown runs before hanyadiklevel++, so eltuntetpalya
						// still uses the finished level's size.
						if (GUI.Button(new Rect(felbontasszelesseg / 2 - 150, felbontasmagassag / 2 + 20, 300, 60), string.Empty, gombhoz))
						{
							jatekguibigyo = 1;
							levelvege = false;
							tapololassito = 15;
							eltuntetpalya();
							hanyadiklevel++;
							// Levels with a tutorial panel (indexes 0..10 except 1, 5 and 8) open
							// it before play, and FixedUpdate stays gated until it is dismissed.
							// FixedUpdate repeats the same test when a level is started from the
							// strip.
							if (hanyadiklevel >= 0 && hanyadiklevel <= 10 && hanyadiklevel != 1 && hanyadiklevel != 5 && hanyadiklevel != 8)
							{
								legyenetut = true;
								guitapololassito = 0;
								kellfixupdate = false;
							}
							jatekmodi = 3;
							kezdoertekadas();
							betoltpalya();
						}
					}
					else
					{
						GUI.DrawTexture(new Rect(felbontasszelesseg / 2 - 256, felbontasmagassag / 2 - 256, 512, 512), guiend);
					}
					// Menu button, shared by the win and end panels.
					if (GUI.Button(new Rect(felbontasszelesseg / 2 - 200, felbontasmagassag / 2 + 90, 400, 60), string.Empty, gombhoz))
					{
						jatekmodi = 1;
						mcamera.transform.position = new Vector3(-60, 15, 15);
						eltuntetpalya();
						jatekguibigyo = 1;
					}
				}
				// Game-over panel: one image if the budget ran out, another otherwise. Retry
				// rebuilds the level; menu tears it down.
				if (gameoverellensegesrobi)
				{
					if (egyszerihang)
					{
						svege.audio.Play();
						egyszerihang = false;
					}
					jatekguibigyo = 0;
					robittapoltunke = true;
					if (aktualisaksiertek <= 0)
					{
						GUI.DrawTexture(new Rect(felbontasszelesseg / 2 - 256, felbontasmagassag / 2 - 256, 512, 512), guibattery);
					}
					else
					{
						GUI.DrawTexture(new Rect(felbontasszelesseg / 2 - 256, felbontasmagassag / 2 - 256, 512, 512), guigameover);
					}
					
					if (GUI.Button(new Rect(felbontasszelesseg / 2 - 100, felbontasmagassag / 2 + 20, 200, 60), string.Empty, gombhoz))
					{
						jatekguibigyo = 1;
						tapololassito = 15;
						eltuntetpalya();
						kezdoertekadas();
						betoltpalya();
						gameoverellensegesrobi = false;
					}
					if (GUI.Button(new Rect(felbontasszelesseg / 2 - 200, felbontasmagassag / 2 + 90, 400, 60), string.Empty, gombhoz))
					{
						jatekmodi = 1;
						mcamera.transform.position = new Vector3(-60, 15, 15);
						eltuntetpalya();
						jatekguibigyo = 1;
						gameoverellensegesrobi = false;
					}
				}
				// Tutorial panels only accept a click after more than 10 OnGUI calls, so the click
				// that opened them does not close them.
				if (legyenetut)
				{
					guitapololassito++;
					// Level 0 has three panels. The second fills the screen: a 1024x1024 image
					// shifted up by 128 at 1024x768, or a centred 2048x1024 image otherwise. For
					// example, at 1280x720 its rect starts at (-384, -152) and uses tutok[13].
					if (hanyadiklevel == 0)
					{
						if (guitapololassito > 10 && tutorialelso == 0)
						{
							if (GUI.Button(new Rect((felbontasszelesseg - 1024) / 2, -(1024 - felbontasmagassag) / 2, 1024, 1024), tutok[11], gombhoz))
							{
								tutorialelso = 1;
								guitapololassito = 0;
							}
						}
						if (guitapololassito > 10 && tutorialelso == 1)
						{
							if (milyenfelbontas == 0)
							{
								if (GUI.Button(new Rect(0, -128, 1024, 1024), tutok[12], gombhoz))
								{
									tutorialelso = 2;
									guitapololassito = 0;
								}
							}
							else
							{
								if (GUI.Button(new Rect(-(2048 - felbontasszelesseg) / 2, -(1024 - felbontasmagassag) / 2, 2048, 1024), tutok[12 + milyenfelbontas], gombhoz))
								{
									tutorialelso = 2;
									guitapololassito = 0;
								}
							}
						}
						if (guitapololassito > 10 && tutorialelso == 2)
						{
							if (GUI.Button(new Rect(felbontasszelesseg / 2 - 256, felbontasmagassag / 2 - 256, 512, 512), tutok[hanyadiklevel], gombhoz))
							{
								legyenetut = false;
								kellfixupdate = true;
								tutorialelso = 0;
							}
						}
					}
					else
					{
						// Other levels show tutok[hanyadiklevel] and resume play on click.
						if (guitapololassito > 10 && GUI.Button(new Rect(felbontasszelesseg / 2 - 256, felbontasmagassag / 2 - 256, 512, 512), tutok[hanyadiklevel], gombhoz))
						{
							legyenetut = false;
							kellfixupdate = true;
						}
					}
				}
				break;
		}
	}
	
	/// <summary>
	/// Builds the level strip: one triple of quads for each level 1..50, 3 units apart, with the
	/// highest unlocked level centred at honnanindul, highlighted and scaled up. Here hanyadiklevel
	/// holds the one-based unlocked level; the play click in FixedUpdate converts it back to
	/// zero-based.
	/// </summary>
	private void levelcsinalo()
	{
		levelkockakdarabszama = 0;
		hanyadiklevel = maxhanyadiklevel;
		mostanihanyadiklevel = hanyadiklevel;
		// With level 5 unlocked, maxeltolas and eltolas are both -15, so level 5's tile lands at
		// -60.5 + 15 - 15 = -60.5.
		maxeltolas = -(hanyadiklevel * 3);
		eltolas = -(mostanihanyadiklevel * 3);
		// Places the marker at the current level's point and stretches two lines to it. vonal1
		// runs along z from -2.2 to the marker's z, centred midway; vonal2 runs along x from -60
		// to the marker's x. For pottyx -55.9, vonal2 is 4.1 long and centred at -57.95.
		potty.transform.position = new Vector3(pottyx[mostanihanyadiklevel - 1], potty.transform.position.y, pottyy[mostanihanyadiklevel - 1]);
		aktpottyy = (pottyy[mostanihanyadiklevel - 1] - 2.2f) / 2;
		vonal1.transform.position = new Vector3(-60, vonal1.transform.position.y, aktpottyy);
		aktpottyy = Vector2.Distance(new Vector2(-2.2f, 0f), new Vector2(pottyy[mostanihanyadiklevel - 1], 0f));
		vonal1.transform.localScale = new Vector3(vonal1.transform.localScale.x, vonal1.transform.localScale.y, aktpottyy + 0.055f);
		if (pottyx[mostanihanyadiklevel - 1] > -60)
		{
			aktpottyy = -60 + Vector2.Distance(new Vector2(-60f, 0f), new Vector2(pottyx[mostanihanyadiklevel - 1], 0f)) / 2;
		}
		else
		{
			aktpottyy = -60 - Vector2.Distance(new Vector2(-60f, 0f), new Vector2(pottyx[mostanihanyadiklevel - 1], 0f)) / 2;
		}
		vonal2.transform.position = new Vector3(aktpottyy, vonal2.transform.position.y, pottyy[mostanihanyadiklevel - 1]);
		aktpottyy = Vector2.Distance(new Vector2(-60f, 0f), new Vector2(pottyx[mostanihanyadiklevel - 1], 0f));
		vonal2.transform.localScale = new Vector3(vonal1.transform.localScale.x, vonal1.transform.localScale.y, aktpottyy);
		// j 0 is the background, j 1 the tens digit at +1.2 and j 2 the units digit at +1.6.
		// Levels above the unlocked one get the unfinished textures and lower levels the finished
		// ones; the unlocked level gets the active textures at a larger scale.
		for (int i = 1; i < 51; i++)
		{
			for (int j = 0; j < 3; j++)
			{
				if (j == 0)
				{
					mlevel = (GameObject)Instantiate(levels, new Vector3(honnanindul + i * 3 + eltolas, 0.6f, -3.33f), Quaternion.identity);
					if (hanyadiklevel == i)
					{
						mlevel.renderer.material.mainTexture = levelakt;
						mlevel.transform.localScale = new Vector3(-3.1f, mlevel.transform.localScale.y, -0.8f);
					}
					else if (hanyadiklevel < i)
					{
						mlevel.renderer.material.mainTexture = levelunfin;
						mlevel.transform.localScale = new Vector3(-2.4f, mlevel.transform.localScale.y, -0.6f);
					}
					else
					{
						mlevel.renderer.material.mainTexture = levelfin;
						mlevel.transform.localScale = new Vector3(-2.4f, mlevel.transform.localScale.y, -0.6f);
					}
				}
				else if (j == 1)
				{
					mlevel = (GameObject)Instantiate(levelszamok, new Vector3(honnanindul + i * 3 + eltolas + 1.2f, 0.6f, -3.33f), Quaternion.identity);
					// Levels 1..9 show a 0 tens digit. For example, level 23 uses digit textures
					// [2] and [3].
					if (i < 10)
					{
						if (hanyadiklevel == i)
						{
							mlevel.renderer.material.mainTexture = levelaktszamok[0];
							mlevel.transform.localScale = new Vector3(-0.8f, mlevel.transform.localScale.y, -0.8f);
						}
						else if (hanyadiklevel < i)
						{
							mlevel.renderer.material.mainTexture = levelunfinszamok[0];
							mlevel.transform.localScale = new Vector3(-0.6f, mlevel.transform.localScale.y, -0.6f);
						}
						else
						{
							mlevel.renderer.material.mainTexture = levelfinszamok[0];
							mlevel.transform.localScale = new Vector3(-0.6f, mlevel.transform.localScale.y, -0.6f);
						}
					}
					else
					{
						if (hanyadiklevel == i)
						{
							mlevel.renderer.material.mainTexture = levelaktszamok[i / 10];
							mlevel.transform.localScale = new Vector3(-0.8f, mlevel.transform.localScale.y, -0.8f);
						}
						else if (hanyadiklevel < i)
						{
							mlevel.renderer.material.mainTexture = levelunfinszamok[i / 10];
							mlevel.transform.localScale = new Vector3(-0.6f, mlevel.transform.localScale.y, -0.6f);
						}
						else
						{
							mlevel.renderer.material.mainTexture = levelfinszamok[i / 10];
							mlevel.transform.localScale = new Vector3(-0.6f, mlevel.transform.localScale.y, -0.6f);
						}
					}
				}
				else
				{
					mlevel = (GameObject)Instantiate(levelszamok, new Vector3(honnanindul + i * 3 + eltolas + 1.6f, 0.6f, -3.33f), Quaternion.identity);
					if (i < 10)
					{
						if (hanyadiklevel == i)
						{
							mlevel.renderer.material.mainTexture = levelaktszamok[i];
							mlevel.transform.localScale = new Vector3(-0.8f, mlevel.transform.localScale.y, -0.8f);
						}
						else if (hanyadiklevel < i)
						{
							mlevel.renderer.material.mainTexture = levelunfinszamok[i];
							mlevel.transform.localScale = new Vector3(-0.6f, mlevel.transform.localScale.y, -0.6f);
						}
						else
						{
							mlevel.renderer.material.mainTexture = levelfinszamok[i];
							mlevel.transform.localScale = new Vector3(-0.6f, mlevel.transform.localScale.y, -0.6f);
						}
					}
					else
					{
						if (hanyadiklevel == i)
						{
							mlevel.renderer.material.mainTexture = levelaktszamok[i % 10];
							mlevel.transform.localScale = new Vector3(-0.8f, mlevel.transform.localScale.y, -0.8f);
						}
						else if (hanyadiklevel < i)
						{
							mlevel.renderer.material.mainTexture = levelunfinszamok[i % 10];
							mlevel.transform.localScale = new Vector3(-0.6f, mlevel.transform.localScale.y, -0.6f);
						}
						else
						{
							mlevel.renderer.material.mainTexture = levelfinszamok[i % 10];
							mlevel.transform.localScale = new Vector3(-0.6f, mlevel.transform.localScale.y, -0.6f);
						}
					}
				}
				// Appends in creation order, so level n's triple starts at index (n - 1) * 3.
				levelkockak[levelkockakdarabszama] = mlevel;
				levelkockakdarabszama++;
			}
		}
	}
	
	/// <summary>
	/// Destroys everything betoltpalya created for the current level. It reads hanyadiklevel for
	/// the grid size and uses the current counters, so it must run before the level index changes
	/// or kezdoertekadas zeroes the counters.
	/// </summary>
	public void eltuntetpalya()
	{
		Destroy(robi);
		// Iterates a copy of the door list, then clears the list.
		foreach (GameObject ajtok in ajtoklistaban.ToList())
		{
			Destroy(ajtok);
		}
		ajtoklistaban.Clear();
		for (int i = 0; i < ellensegesrobikdarabszama; i++)
		{
			Destroy(ellensegesrobik[i]);
			ellensegesrobik[i]= null;
		}
		for (int i = 0; i < egyebbigyokdarabszama; i++)
		{
			Destroy(egyebbigyok[i]);
			egyebbigyok[i]= null;
		}
		// Only cells inside the current level's rows and columns are destroyed.
		for (int i = 0; i < magassag[hanyadiklevel]; i++)
		{
			for (int j = 0; j < szelesseg[hanyadiklevel]; j++)
			{
				Destroy(talajokmatrixban[i, j]);
			}
		}
		// Also removes an object named "nagybumm" if the scene has one.
		Destroy(GameObject.Find("nagybumm"));
	}
	
	/// <summary>
	/// Builds the current level from palyakodok. Each cell becomes prefabs at world x = column and
	/// z = magassag - 1 - row, so row 0 is the far edge; with 12 rows, row 0 is at z 11. Floor
	/// objects go into talajokmatrixban and are named "t{row}i{column}j", while overlays are named
	/// "w..." and go into egyebbigyok. visszaadiii and visszaadjjj parse these names back, so the
	/// format must stay.
	/// </summary>
	public void betoltpalya()
	{
		GameObject robikbol;
		
		for (int i = 0; i < magassag[hanyadiklevel]; i++)
		{
			for (int j = 0; j < szelesseg[hanyadiklevel]; j++)
			{
				switch (palyakodok[hanyadiklevel, i, j])
				{
						// Codes 900..902 and 904 put the prop itself into the grid with sctalaj
						// type 1, which meheterobiarraatilera does not accept, so robi cannot
						// enter. 901, 902 and 904 are turned by a random multiple of 90 degrees.
						case 900:
							mtalajseged = (GameObject)Instantiate(venti, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "t" + i + "i" + j + "j";
							mtalajseged.GetComponent<sctalaj>().tipus = 1;
							talajokmatrixban[i, j] = mtalajseged;
							break;
						case 901:
							mtalajseged = (GameObject)Instantiate(barel, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "t" + i + "i" + j + "j";
							mtalajseged.GetComponent<sctalaj>().tipus = 1;
							int quad1 = UnityEngine.Random.Range(0, 4);
							quad1 *= 90;
							mtalajseged.transform.rotation = Quaternion.Euler(270f, quad1, 0f);
							talajokmatrixban[i, j] = mtalajseged;
							break;
						case 902:
							mtalajseged = (GameObject)Instantiate(cylinder, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "t" + i + "i" + j + "j";
							mtalajseged.GetComponent<sctalaj>().tipus = 1;
							int quad2 = UnityEngine.Random.Range(0, 4);
							quad2 *= 90;
							mtalajseged.transform.rotation = Quaternion.Euler(0f, quad2, 0f);
							talajokmatrixban[i, j] = mtalajseged;
							break;
						// 903 and 905 put the prop into egyebbigyok at a random angle and place a
						// separate way1 floor of type 1 under it; the 905 prop is offset by half a
						// cell.
						case 903:
							mtalajseged = (GameObject)Instantiate(doboz, new Vector3(j * 1f, 0.05f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							int quad3 = UnityEngine.Random.Range(0, 360);
							mtalajseged.transform.rotation = Quaternion.Euler(0f, quad3, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalaj.name = "t" + i + "i" + j + "j";
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.GetComponent<sctalaj>().tipus = 1;
							talajokmatrixban[i, j] = mtalaj;
							break;
						case 904:
							mtalajseged = (GameObject)Instantiate(computer, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "t" + i + "i" + j + "j";
							mtalajseged.GetComponent<sctalaj>().tipus = 1;
							int quad4 = UnityEngine.Random.Range(0, 4);
							quad4 *= 90;
							mtalajseged.transform.rotation = Quaternion.Euler(0f, quad4, 0f);
							talajokmatrixban[i, j] = mtalajseged;
							break;
						case 905:
							mtalajseged = (GameObject)Instantiate(reactor, new Vector3(j * 1f + 0.5f, 0.05f, (magassag[hanyadiklevel] - 1 - i) * 1f - 0.5f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							int quad5 = UnityEngine.Random.Range(0, 360);
							mtalajseged.transform.rotation = Quaternion.Euler(0f, quad5, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalaj.name = "t" + i + "i" + j + "j";
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.GetComponent<sctalaj>().tipus = 1;
							talajokmatrixban[i, j] = mtalaj;
							break;
						
						
						// Moving-platform start (880 along x, 884 along z). A track-end decoration
						// goes into egyebbigyok. The platform object, given a teleplatformanim
						// with its index, becomes both the grid entry and
						// mozgoplat[mozgoplatdarabszama]; its type 880 is passable.
						case 880:
							//mozgoplat innen jobbra
							mtalajseged = (GameObject)Instantiate(platformwayend, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							mtalaj = (GameObject)Instantiate(plat, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mozgoplat[mozgoplatdarabszama] = mtalaj;
							mtalaj.AddComponent("teleplatformanim");
							mtalaj.GetComponent<teleplatformanim>().sajatmagam = mozgoplatdarabszama;
							mtalaj.GetComponent<teleplatformanim>().milyenmagam = 1;
							mtalaj.name = "t" + i + "i" + j + "j";
							mtalaj.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
							mtalaj.GetComponent<sctalaj>().tipus = 880;
							mtalaj.GetComponent<sctalaj>().iii = i;
							mtalaj.GetComponent<sctalaj>().jjj = j;
							mtalaj.GetComponent<sctalaj>().szog = 0;
							mtalaj.GetComponent<sctalaj>().setDefaultFlowing();
							talajokmatrixban[i, j] = mtalaj;
							meheterobi = 0;
							break;
						// Platform end cell of type 888. mozgoveg at the current platform index
						// gets the column (882) or the row (886), then the index advances. A start
						// and an end pair up only if the end is scanned before the next start.
						case 882:
							mtalaj = (GameObject)Instantiate(platformwayend, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalaj.name = "w" + i + "i" + j + "j";
							mtalaj.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
							mtalaj.GetComponent<sctalaj>().tipus = 888;
							mtalaj.GetComponent<sctalaj>().szog = 0;
							mtalaj.GetComponent<sctalaj>().setDefaultFlowing();
							talajokmatrixban[i, j] = mtalaj;
							mozgoveg[mozgoplatdarabszama] = j;
							mozgoplatdarabszama++;
							break;
						// Track cells between start and end get type 1, so robi cannot stand on
						// them.
						case 881:
							mtalaj = (GameObject)Instantiate(platformway, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalaj.name = "w" + i + "i" + j + "j";
							mtalaj.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
							mtalaj.GetComponent<sctalaj>().tipus = 1;
							mtalaj.GetComponent<sctalaj>().szog = 0;
							mtalaj.GetComponent<sctalaj>().setDefaultFlowing();
							talajokmatrixban[i, j] = mtalaj;
							break;
						
						case 884:
							mtalajseged = (GameObject)Instantiate(platformwayend, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(0f, 270f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							mtalaj = (GameObject)Instantiate(plat, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mozgoplat[mozgoplatdarabszama] = mtalaj;
							mtalaj.AddComponent("teleplatformanim");
							mtalaj.GetComponent<teleplatformanim>().sajatmagam = mozgoplatdarabszama;
							mtalaj.GetComponent<teleplatformanim>().milyenmagam = 2;
							mtalaj.name = "t" + i + "i" + j + "j";
							mtalaj.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
							mtalaj.GetComponent<sctalaj>().tipus = 880;
							mtalaj.GetComponent<sctalaj>().iii = i;
							mtalaj.GetComponent<sctalaj>().jjj = j;
							mtalaj.GetComponent<sctalaj>().szog = 90;
							mtalaj.GetComponent<sctalaj>().setDefaultFlowing();
							// The 90-degree variant calls setCanFlowConverter once to match its
							// rotation.
							mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
							talajokmatrixban[i, j] = mtalaj;
							meheterobi = 0;
							break;
						case 886:
							mtalaj = (GameObject)Instantiate(platformwayend, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalaj.name = "w" + i + "i" + j + "j";
							mtalaj.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
							mtalaj.GetComponent<sctalaj>().tipus = 888;
							mtalaj.GetComponent<sctalaj>().szog = 90;
							mtalaj.GetComponent<sctalaj>().setDefaultFlowing();
							talajokmatrixban[i, j] = mtalaj;
							mozgoveg[mozgoplatdarabszama] = i;
							mozgoplatdarabszama++;
							break;
						case 885:
							mtalaj = (GameObject)Instantiate(platformway, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalaj.name = "w" + i + "i" + j + "j";
							mtalaj.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
							mtalaj.GetComponent<sctalaj>().tipus = 1;
							mtalaj.GetComponent<sctalaj>().szog = 90;
							mtalaj.GetComponent<sctalaj>().setDefaultFlowing();
							talajokmatrixban[i, j] = mtalaj;
							break;
						//mozgoplat vege
						case 810:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(wall1, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(270f, 0f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							break;
						case 811:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(wall1, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(270f, 90f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							break;
						case 812:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(wall1, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(270f, 180f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							break;
						case 813:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(wall1, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(270f, 270f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							break;
						case 820:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(wall2, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(270f, 0f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							break;
						case 821:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(wall2, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(270f, 90f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							break;
						case 822:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(wall2, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(270f, 180f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							break;
						case 823:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(wall2, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(270f, 270f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							break;
						case 830:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(wall3, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(270f, 0f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							break;
						case 831:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(wall3, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(270f, 90f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							break;
						case 832:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(wall3, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(270f, 180f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							break;
						case 833:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(wall3, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(270f, 270f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							break;
						
						
						
						// Start cell: a type-4 floor plus the robot, facing 180 degrees.
						case 99:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("waystart");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							mtalaj.GetComponent<sctalaj>().tipus = 4;
							mtalaj.GetComponent<sctalaj>().szog = 0;
							mtalaj.GetComponent<sctalaj>().setDefaultFlowing();
							talajokmatrixban[i, j] = mtalaj;
							robikbol = (GameObject)Instantiate(robifiu, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							robikbol.name = "RobotA";
							robi = robikbol;
							robi.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
							break;
						// Goal cell: the floor is lowered to -0.2 with type 96, plus the finish
						// overlay. Its row and column go to celi and celj for the goal test.
						case 98:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, -0.2f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalaj.name = "t" + i + "i" + j + "j";
							mtalaj.GetComponent<sctalaj>().tipus = 96;
							mtalaj.GetComponent<sctalaj>().szog = 0;
							mtalaj.GetComponent<sctalaj>().setDefaultFlowing();
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(finish, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							celi = i;
							celj = j;
							break;
						// Enemy cell: a type-4 floor marked in ellensegesrobikhol, plus an enemy
						// facing 180 degrees in the upper half of the rows and 0 below. With 12
						// rows, rows 0..5 face 180.
						case 97:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way" + 4);
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							mtalaj.GetComponent<sctalaj>().tipus = 4;
							mtalaj.GetComponent<sctalaj>().szog = 0;
							mtalaj.GetComponent<sctalaj>().setDefaultFlowing();
							talajokmatrixban[i, j] = mtalaj;
							ellensegesrobikhol[i, j] = 7;
							robikbol = (GameObject)Instantiate(robiellenseg, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							robikbol.name = "robiellenseg" + ellensegesrobikdarabszama;
							robikbol.GetComponent<ellensegrobi>().sajatmagam = ellensegesrobikdarabszama;
							if (i < magassag[hanyadiklevel]/2)
							{
								robikbol.transform.rotation = Quaternion.Euler(270f, 180f, 0f);
							}
							else
							{
								robikbol.transform.rotation = Quaternion.Euler(270f, 0f, 0f);
							}
							ellensegesrobik[ellensegesrobikdarabszama] = robikbol;
							ellensegesrobikdarabszama++;
							break;
					
						// Budget refill cell of type 95. Its teleaksibigyo component's
						// valtogassaakepeket flag makes ezeklegyenekamikorrobimehettalajon add 50
						// only once.
						case 96:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way" + 4);
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							mtalaj.GetComponent<sctalaj>().tipus = 95;
							mtalaj.GetComponent<sctalaj>().szog = 0;
							mtalaj.GetComponent<sctalaj>().setDefaultFlowing();
							talajokmatrixban[i, j] = mtalaj;
							mtalaj.AddComponent("teleaksibigyo");
							break;
					
						case 840:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(wall4, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(270f, 0f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							break;
						case 841:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(wall4, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(270f, 90f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							break;
						case 842:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(wall4, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(270f, 180f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							break;
						case 843:
							mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							tex = (Texture2D)Resources.Load("way1");
							mtalaj.renderer.material.mainTexture = tex;
							mtalaj.name = "t" + i + "i" + j + "j";
							talajokmatrixban[i, j] = mtalaj;
							mtalajseged = (GameObject)Instantiate(wall4, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
							mtalajseged.name = "w" + i + "i" + j + "j";
							mtalajseged.transform.rotation = Quaternion.Euler(270f, 270f, 0f);
							egyebbigyok[egyebbigyokdarabszama] = mtalajseged;
							egyebbigyokdarabszama++;
							break;
					
					
					
					// Ranges handled outside the switch. Teleports 50..59 use teleport1 for 50/51,
					// teleport2 for 52/53, teleport3 for 54/55 and teleport4 for the rest; the
					// floor is lowered to -0.2 and keeps the code as its type. For example, with
					// 52 at row 3 and 53 at row 7, ajtoi[52] is 7, so stepping on 52 leads to 53's
					// cell.
					default:
							if (palyakodok[hanyadiklevel, i, j] >= 50 && palyakodok[hanyadiklevel, i, j] <= 59)
							{
								pipeclevelertek = palyakodok[hanyadiklevel, i, j];
								if (pipeclevelertek == 50 || pipeclevelertek == 51)
								{
									mtalaj = (GameObject)Instantiate(teleport1, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
								}
								else if (pipeclevelertek == 52 || pipeclevelertek == 53)
								{
									mtalaj = (GameObject)Instantiate(teleport2, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
								}
								else if (pipeclevelertek == 54 || pipeclevelertek == 55)
								{
									mtalaj = (GameObject)Instantiate(teleport3, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
								}
								else
								{
									mtalaj = (GameObject)Instantiate(teleport4, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
								}
								mtalaj.name = "w" + i + "i" + j + "j";
								egyebbigyok[egyebbigyokdarabszama] = mtalaj;
								egyebbigyokdarabszama++;
								if (pipeclevelertek % 2 == 0)
								{
									ajtoi[pipeclevelertek + 1] = i;
									ajtoj[pipeclevelertek + 1] = j;
								}
								else
								{
									ajtoi[pipeclevelertek - 1] = i;
									ajtoj[pipeclevelertek - 1] = j;
								}
								mtalajseged = (GameObject)Instantiate(talaj, new Vector3(j * 1f, -0.2f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
								mtalajseged.name = "t" + i + "i" + j + "j";
								mtalajseged.GetComponent<sctalaj>().tipus = pipeclevelertek;
								mtalajseged.GetComponent<sctalaj>().setDefaultFlowing();
								talajokmatrixban[i, j] = mtalajseged;
							}
							else if (palyakodok[hanyadiklevel, i, j] >= 600 && palyakodok[hanyadiklevel, i, j] <= 799)
							{
								// Door cells 600..799. The type is the code without its last digit
								// (60..79), and a nonzero last digit turns the cell 90 degrees.
								// The door prefab is ajtok[(type % 60) / 2], named "a" + type,
								// starting with its "close" clip (frames 1..18); "open" is frames
								// 18..35. For example, 621 gives type 62, 90 degrees, ajtok[1] and
								// the name "a62".
								pipeclevelertek = palyakodok[hanyadiklevel, i, j];
								pipecszog = pipeclevelertek % 10;
								pipectipus = pipeclevelertek - pipecszog;
								pipectipus = pipectipus / 10;
								mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
								tex = (Texture2D)Resources.Load("wayaaa" + pipectipus);
								mtalaj.renderer.material.mainTexture = tex;
								mtalaj.name = "t" + i + "i" + j + "j";
								mtalaj.GetComponent<sctalaj>().tipus = pipectipus;
								if (pipecszog == 0)
								{
									mtalaj.GetComponent<sctalaj>().szog = 0;
									mtalaj.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
									mtalaj.GetComponent<sctalaj>().setDefaultFlowing();
								}
								else
								{
									mtalaj.GetComponent<sctalaj>().szog = 90;
									mtalaj.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
									mtalaj.GetComponent<sctalaj>().setDefaultFlowing();
									mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
								}
								talajokmatrixban[i, j] = mtalaj;
								mtalajseged = (GameObject)Instantiate(ajtok[(pipectipus % 60) / 2], new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
								mtalajseged.name = "a" + pipectipus;
								ajtoklistaban.Add(mtalajseged);
								mtalajseged.AddComponent("ajtonyitogatoscript");
								if (pipecszog == 0)
								{
									mtalajseged.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
								}
								else
								{
									mtalajseged.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
								}
								mtalajseged.animation.AddClip(mtalajseged.animation.clip, "close", 1, 18, false);
								mtalajseged.animation.AddClip(mtalajseged.animation.clip, "open", 18, 35, false);
								mtalajseged.animation.PlayQueued("close");
							}
							else if (palyakodok[hanyadiklevel, i, j] >= 60 && palyakodok[hanyadiklevel, i, j] <= 79)
							{
								// Switch cells 60..79 are rotated 180 degrees, textured from
								// ajtoon, and their cell is stored in ajtoi/ajtoj under code - 1.
								// Stepping on odd code c toggles the door named "a" + (c - 1); for
								// example, 63 toggles "a62".
								pipeclevelertek = palyakodok[hanyadiklevel, i, j];
								mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
								mtalaj.renderer.material.mainTexture = ajtoon[(pipeclevelertek % 60 - 1) / 2];
								mtalaj.name = "t" + i + "i" + j + "j";
								mtalaj.GetComponent<sctalaj>().tipus = pipeclevelertek;
								mtalaj.GetComponent<sctalaj>().szog = 180;
								mtalaj.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
								mtalaj.GetComponent<sctalaj>().setDefaultFlowing();
								talajokmatrixban[i, j] = mtalaj;
								mtalaj.GetComponent<sctalaj>().ajtokibe = true;
								ajtoi[pipeclevelertek - 1] = i;
								ajtoj[pipeclevelertek - 1] = j;
							}
							else if (palyakodok[hanyadiklevel, i, j] >= 200 && palyakodok[hanyadiklevel, i, j] <= 339)
							{
								// Pipe pieces 200..339. The tens part modulo 20 picks
								// pipecek[0..13], and a last digit of 0..3 picks the angle; any
								// other last digit leaves the piece unrotated. Type 1 blocks
								// movement.
								pipeclevelertek = palyakodok[hanyadiklevel, i, j];
								pipecszog = pipeclevelertek % 10;
								pipectipus = pipeclevelertek - pipecszog;
								pipectipus = pipectipus / 10;
								pipectipus = pipectipus % 20;
						
								mtalaj = (GameObject)Instantiate(pipecek[pipectipus], new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
								mtalaj.name = "t" + i + "i" + j + "j";
								mtalaj.GetComponent<sctalaj>().tipus = 1;
								switch (pipecszog)
								{
									case 0:
										mtalaj.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
										break;
									case 1:							
										mtalaj.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
										break;
									case 2:	
										mtalaj.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
										break;
									case 3:
										mtalaj.transform.rotation = Quaternion.Euler(0f, 270f, 0f);
										break;
								}
								talajokmatrixban[i, j] = mtalaj;
							}
							else if (palyakodok[hanyadiklevel, i, j] >= 340 && palyakodok[hanyadiklevel, i, j] <= 399)
							{
								// Pipe overlay on a floor, codes 340..399. code / 10 picks
								// pipecek[14] or [15] and its angle, and the last digit becomes
								// the floor's texture and type. For example, 375 gives pipecek[15]
								// at 90 degrees over a type-5 floor. The floor then gets a random
								// quarter turn.
								pipeclevelertek = palyakodok[hanyadiklevel, i, j];
								pipectipus = pipeclevelertek % 10;
								pipecszog = pipeclevelertek - pipectipus;
								pipecszog = pipecszog / 10;
								switch (pipecszog)
								{
									case 34:
										mpipec = (GameObject)Instantiate(pipecek[14], new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
										mpipec.name = "w" + i + "i" + j + "j";
										mpipec.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
										break;
									case 35:
										mpipec = (GameObject)Instantiate(pipecek[14], new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
										mpipec.name = "w" + i + "i" + j + "j";
										mpipec.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
										break;
									case 36:
										mpipec = (GameObject)Instantiate(pipecek[15], new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
										mpipec.name = "w" + i + "i" + j + "j";
										mpipec.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
										break;
									case 37:
										mpipec = (GameObject)Instantiate(pipecek[15], new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
										mpipec.name = "w" + i + "i" + j + "j";
										mpipec.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
										break;
									case 38:
										mpipec = (GameObject)Instantiate(pipecek[15], new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
										mpipec.name = "w" + i + "i" + j + "j";
										mpipec.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
										break;
									case 39:
										mpipec = (GameObject)Instantiate(pipecek[15], new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
										mpipec.name = "w" + i + "i" + j + "j";
										mpipec.transform.rotation = Quaternion.Euler(0f, 270f, 0f);
										break;
								}
								egyebbigyok[egyebbigyokdarabszama] = mpipec;
								egyebbigyokdarabszama++;
								mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
								tex = (Texture2D)Resources.Load("way" + pipectipus);
								mtalaj.renderer.material.mainTexture = tex;
								mtalaj.name = "t" + i + "i" + j + "j";
								mtalaj.GetComponent<sctalaj>().tipus = pipectipus;
								mtalaj.GetComponent<sctalaj>().szog = 0;
								talajokmatrixban[i, j] = mtalaj;
								mtalaj.GetComponent<sctalaj>().setDefaultFlowing();
								int quad = UnityEngine.Random.Range(0, 4);
								quad *= 90;
								mtalaj.GetComponent<sctalaj>().szog = quad;
								mtalaj.transform.rotation = Quaternion.Euler(0f, quad, 0f);
								// setCanFlowConverter is called once per 90 degrees, the same as
								// one click rotation, so its state follows the visual angle.
								switch (quad)
								{
									case 0:
										break;
									case 90:
										mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
										break;
									case 180:
										mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
										mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
										break;
									case 270:
										mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
										mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
										mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
										break;
								}
							}
							else if (palyakodok[hanyadiklevel, i, j] >= 400 && palyakodok[hanyadiklevel, i, j] <= 429)
							{
								// Fixed tiles 400..429. The type is code / 10 (40..42), the
								// texture is "wayfix" + type % 10, and the last digit times 90
								// gives the angle. For example, 412 gives type 41, wayfix1, 180
								// degrees and two converter calls.
								pipeclevelertek = palyakodok[hanyadiklevel, i, j];
								pipecszog = pipeclevelertek % 10;
								pipectipus = (pipeclevelertek - pipecszog) / 10;
								pipecfixtipus = pipectipus % 10;
								mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
								tex = (Texture2D)Resources.Load("wayfix" + pipecfixtipus);
								mtalaj.renderer.material.mainTexture = tex;
								mtalaj.name = "t" + i + "i" + j + "j";
								mtalaj.GetComponent<sctalaj>().tipus = pipectipus;
								talajokmatrixban[i, j] = mtalaj;
								mtalaj.GetComponent<sctalaj>().setDefaultFlowing();
								int quad = pipecszog * 90;
								mtalaj.GetComponent<sctalaj>().szog = quad;
								mtalaj.transform.rotation = Quaternion.Euler(0f, quad, 0f);
								switch (quad)
								{
									case 0:
										break;
									case 90:
										mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
										break;
									case 180:
										mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
										mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
										break;
									case 270:
										mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
										mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
										mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
										break;
								}
							}
							else
							{
								// Any other code becomes a floor textured "way" + code, with the
								// code as its type. Codes 4..18 are the rotatable tiles and get a
								// random quarter turn.
								mtalaj = (GameObject)Instantiate(talaj, new Vector3(j * 1f, 0f, (magassag[hanyadiklevel] - 1 - i) * 1f), Quaternion.identity);
								tex = (Texture2D)Resources.Load("way" + palyakodok[hanyadiklevel, i, j]);
								mtalaj.renderer.material.mainTexture = tex;
								mtalaj.name = "t" + i + "i" + j + "j";
								mtalaj.GetComponent<sctalaj>().tipus = palyakodok[hanyadiklevel, i, j];
								talajokmatrixban[i, j] = mtalaj;
								if (palyakodok[hanyadiklevel, i, j] > 3 && palyakodok[hanyadiklevel, i, j] <= 18)
								{
									mtalaj.GetComponent<sctalaj>().setDefaultFlowing();
									int quad = UnityEngine.Random.Range(0, 4);
									quad *= 90;
									mtalaj.GetComponent<sctalaj>().szog = quad;
									mtalaj.transform.rotation = Quaternion.Euler(0f, quad, 0f);
									switch (quad)
									{
										case 0:
											break;
										case 90:
											mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
											break;
										case 180:
											mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
											mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
											break;
										case 270:
											mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
											mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
											mtalaj.GetComponent<sctalaj>().setCanFlowConverter();
											break;
									}
								}
							}
							break;
				}
			}
		}
	}
	
	/// <summary>
	/// Adds i to pipec. FixedUpdate compares pipec with the level's cell count to start the extra
	/// setup once.
	/// </summary>
	public void setPipec(int i)
	{
		pipec += i;
	}
	
	/// <summary>
	/// fel, jobbra, le and balra each move robi by sebesseg along +z, +x, -z and -x and force y to
	/// 0; five calls cover one tile.
	/// </summary>
	void fel()
	{
		robi.transform.position = new Vector3(robi.transform.position.x, 0, robi.transform.position.z + sebesseg);
	}
	
	void jobbra()
	{
		robi.transform.position = new Vector3(robi.transform.position.x + sebesseg, 0, robi.transform.position.z);
	}
	
	void le()
	{
		robi.transform.position = new Vector3(robi.transform.position.x, 0, robi.transform.position.z - sebesseg);
	}
	
	void balra()
	{
		robi.transform.position = new Vector3(robi.transform.position.x - sebesseg, 0, robi.transform.position.z);
	}
	
	/// <summary>
	/// Applies the effects of entering ttt once, at the start of a step. Odd switch types 61..79
	/// toggle their door and switch texture with a sound, type 89 is counted, type 95 refills the
	/// budget, and types 50..59 start the teleport. Every step then costs 1 budget, and the
	/// platform flag moves from the old platform to ttt if ttt is type 880.
	/// </summary>
	void ezeklegyenekamikorrobimehettalajon()
	{
		if (ttttipus == 61 || ttttipus == 63 || ttttipus == 65 || ttttipus == 67 || ttttipus == 69 || ttttipus == 71 || ttttipus == 73 || ttttipus == 75 || ttttipus == 77 || ttttipus == 79)
		{
			sajto.audio.Play();
			foreach (GameObject ajtok in ajtoklistaban.ToList())
			{
				// Matches the door named "a" + (type - 1); for example, stepping on 63 opens or
				// closes "a62" depending on its nyitvae flag.
				if (ajtok != null && ajtok.name == "a" + (ttttipus - 1))
				{
					if (ajtok.GetComponent<ajtonyitogatoscript>().nyitvae)
					{
						ajtok.animation.PlayQueued("close");
						ajtok.GetComponent<ajtonyitogatoscript>().nyitvae = false;
						ttt.renderer.material.mainTexture = ajtoon[(ttttipus % 60 - 1) / 2];
					}
					else
					{
						ajtok.animation.PlayQueued("open");
						ajtok.GetComponent<ajtonyitogatoscript>().nyitvae = true;
						ttt.renderer.material.mainTexture = ajtooff[(ttttipus % 60 - 1) / 2];
					}
				}
			}
		}
		else if (ttttipus == 89)
		{
			padlofelhozobigyo++;
		}
		else if (ttttipus == 95)
		{
			if (ttt.GetComponent<teleaksibigyo>().valtogassaakepeket)
			{
				saksi.audio.Play();
				aktualisaksiertek += 50;
				// The refill is capped at 100: 70 + 50 = 120, and 10 * (120 / 10) = 120 is at
				// least 100, so the budget becomes 100.
				if (10 * (aktualisaksiertek / 10) >= 100)
				{
					aktualisaksiertek = 100;
				}
				ttt.GetComponent<teleaksibigyo>().valtogassaakepeket = false;
			}
		}
		else if (ttttipus == 50 || ttttipus == 51 || ttttipus == 52 || ttttipus == 53 || ttttipus == 54 || ttttipus == 55 || ttttipus == 56 || ttttipus == 57 || ttttipus == 58 || ttttipus == 59)
		{
			teleportanim = 1;
			steleport.audio.Play();
		}
		// The step cost is paid even on a refill tile, so 70 becomes 99 after refilling.
		aktualisaksiertek--;
		// At 0 the game-over flag is raised, the sound is armed, and each enemy is told through
		// gameoveraksi.
		if (aktualisaksiertek <= 0)
		{
			gameoverellensegesrobi = true;
			egyszerihang = true;
			if (ellensegesrobikdarabszama > 0)
			{
				for (int i = 0; i < ellensegesrobikdarabszama; i++)
				{
					ellensegesrobik[i].GetComponent<ellensegrobi>().gameoveraksi = true;
				}
			}
		}
		// Leaving a platform clears the riding flag on every platform, unless the game has just
		// ended.
		if (robirajtaemozgoplaton)
		{
			robirajtaemozgoplaton = false;
			if (!gameoverellensegesrobi)
			{
				for (int i = 0; i < mozgoplatdarabszama; i++)
				{
					mozgoplat[i].GetComponent<teleplatformanim>().robirajtaemozgoplaton = false;
				}
			}
		}
		if (ttt.GetComponent<sctalaj>().tipus == 880)
		{
			robirajtaemozgoplaton = true;
			ttt.GetComponent<teleplatformanim>().robirajtaemozgoplaton = true;
		}
	}
	
	/// <summary>
	/// Runs at teleport tick 40. It moves robi to the partner cell stored under the entered code,
	/// recentres the camera, and replaces the "kismano" light at the entry with a "kismano2" light
	/// at the exit. The parameter hides the field of the same name.
	/// </summary>
	void teleportvaltometodus(int ttttipus)
	{
		GameObject pgo;
		Destroy(GameObject.Find("kismano"));
		robi.transform.position = new Vector3(ajtoj[ttttipus], robi.transform.position.y, magassag[hanyadiklevel] - 1 - ajtoi[ttttipus]);
		hovakamera();
		pgo = (GameObject)Instantiate(teleportfeny, new Vector3(ajtoj[ttttipus], 0f, magassag[hanyadiklevel] - 1 - ajtoi[ttttipus]), Quaternion.identity);
		pgo.name = "kismano2";
	}
	
	/// <summary>
	/// Reads ttt's type into ttttipus and decides whether robi may enter it. Accepted types are
	/// 4..18, 96, 40..42, 60..79, 89, 880, 95 and 50..57. Even door types 60..78 also need the door
	/// object "a" + type to be open with its animation stopped; for example, 64 with "a64" closed
	/// returns false.
	/// </summary>
	bool meheterobiarraatilera()
	{
		ttttipus = ttt.GetComponent<sctalaj>().tipus;
		if ((ttttipus > 3 && ttttipus <= 18) || ttttipus == 96 || ttttipus == 40 || ttttipus == 41 || ttttipus == 42 || ttttipus == 60 || ttttipus == 61 || ttttipus == 62 || ttttipus == 63 || ttttipus == 64 || ttttipus == 65 || ttttipus == 66 || ttttipus == 67 || ttttipus == 68 || ttttipus == 69 || ttttipus == 70 || ttttipus == 71 || ttttipus == 72 || ttttipus == 73 || ttttipus == 74 || ttttipus == 75 || ttttipus == 76 || ttttipus == 77 || ttttipus == 78 || ttttipus == 79 || ttttipus == 89 || ttttipus == 880 || ttttipus == 95 || ttttipus == 50 || ttttipus == 51 || ttttipus == 52 || ttttipus == 53 || ttttipus == 54 || ttttipus == 55 || ttttipus == 56 || ttttipus == 57)
		{
			if (ttttipus != 60 || (ttttipus == 60 && GameObject.Find("a" + ttttipus).GetComponent<ajtonyitogatoscript>().nyitvae && GameObject.Find("a" + ttttipus).animation.isPlaying == false))
			{
				if (ttttipus != 62 || (ttttipus == 62 && GameObject.Find("a" + ttttipus).GetComponent<ajtonyitogatoscript>().nyitvae && GameObject.Find("a" + ttttipus).animation.isPlaying == false))
				{
					if (ttttipus != 64 || (ttttipus == 64 && GameObject.Find("a" + ttttipus).GetComponent<ajtonyitogatoscript>().nyitvae && GameObject.Find("a" + ttttipus).animation.isPlaying == false))
					{
						if (ttttipus != 66 || (ttttipus == 66 && GameObject.Find("a" + ttttipus).GetComponent<ajtonyitogatoscript>().nyitvae && GameObject.Find("a" + ttttipus).animation.isPlaying == false))
						{
							if (ttttipus != 68 || (ttttipus == 68 && GameObject.Find("a" + ttttipus).GetComponent<ajtonyitogatoscript>().nyitvae && GameObject.Find("a" + ttttipus).animation.isPlaying == false))
							{
								if (ttttipus != 70 || (ttttipus == 70 && GameObject.Find("a" + ttttipus).GetComponent<ajtonyitogatoscript>().nyitvae && GameObject.Find("a" + ttttipus).animation.isPlaying == false))
								{
									if (ttttipus != 72 || (ttttipus == 72 && GameObject.Find("a" + ttttipus).GetComponent<ajtonyitogatoscript>().nyitvae && GameObject.Find("a" + ttttipus).animation.isPlaying == false))
									{
										if (ttttipus != 74 || (ttttipus == 74 && GameObject.Find("a" + ttttipus).GetComponent<ajtonyitogatoscript>().nyitvae && GameObject.Find("a" + ttttipus).animation.isPlaying == false))
										{
											if (ttttipus != 76 || (ttttipus == 76 && GameObject.Find("a" + ttttipus).GetComponent<ajtonyitogatoscript>().nyitvae && GameObject.Find("a" + ttttipus).animation.isPlaying == false))
											{
												if (ttttipus != 78 || (ttttipus == 78 && GameObject.Find("a" + ttttipus).GetComponent<ajtonyitogatoscript>().nyitvae && GameObject.Find("a" + ttttipus).animation.isPlaying == false))
												{
													return true;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// Turns robi toward melyikirany and starts a step only if both tiles connect: the target's
	/// flowing side facing robi and the current tile's side facing the target must both be 1. Sides
	/// are indexed 0 +z, 1 +x, 2 -z, 3 -x, so moving +z needs target flowing[2] and current
	/// flowing[0]. On success the end point is one unit away, and the tile's effects apply at once.
	/// </summary>
	void melyikiranybamozogarobi()
	{
		switch (melyikirany)
		{
			case 0:
				robi.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
				if (ttt.GetComponent<sctalaj>().flowing[2] == 1 && tttrobialatt.GetComponent<sctalaj>().flowing[0]	== 1)
				{
					hovax = (int)robi.transform.position.x;
					hovaz = (int)robi.transform.position.z + 1;
					kuszaskezdes = true;
					ezeklegyenekamikorrobimehettalajon();
				}
				break;
			case 1:
				robi.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
				if (ttt.GetComponent<sctalaj>().flowing[3] == 1 && tttrobialatt.GetComponent<sctalaj>().flowing[1] == 1)
				{
					hovax = (int)robi.transform.position.x + 1;
					hovaz = (int)robi.transform.position.z;
					kuszaskezdes = true;
					ezeklegyenekamikorrobimehettalajon();
				}
				break;
			case 2:
				robi.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
				if (ttt.GetComponent<sctalaj>().flowing[0] == 1 && tttrobialatt.GetComponent<sctalaj>().flowing[2]	== 1)
				{
					hovax = (int)robi.transform.position.x;
					hovaz = (int)robi.transform.position.z - 1;
					kuszaskezdes = true;
					ezeklegyenekamikorrobimehettalajon();
				}
				break;
			case 3:
				robi.transform.rotation = Quaternion.Euler(0f, 270f, 0f);
				if (ttt.GetComponent<sctalaj>().flowing[1] == 1 && tttrobialatt.GetComponent<sctalaj>().flowing[3] == 1)
				{
					hovax = (int)robi.transform.position.x - 1;
					hovaz = (int)robi.transform.position.z;
					kuszaskezdes = true;
					ezeklegyenekamikorrobimehettalajon();
				}
				break;
		}
	}
	
	/// <summary>
	/// Parses the column from names such as "t5i12j". The final 'j' is skipped, and one or two
	/// digits before it are read depending on whether an 'i' precedes them. "t5i12j" gives 2 + 1 *
	/// 10 = 12.
	/// </summary>
	int visszaadjjj(String nev)
	{
		char ccc;
		int ja;
		ccc = nev[nev.Length - 2];
		if (nev[nev.Length - 3] == 'i')
		{
			ja = int.Parse(string.Empty + ccc);
		}
		else
		{
			ja = int.Parse(string.Empty + ccc);
			ccc = nev[nev.Length - 3];
			ja = ja + int.Parse(string.Empty + ccc) * 10;
		}
		return(ja);
	}
	
	/// <summary>
	/// Parses the row from the same name format: it first locates the 'i' from the column's digit
	/// count, then reads one or two row digits before it, using a 't' before a single digit to tell
	/// the cases apart. "t10i3j" gives 0 + 1 * 10 = 10, and "t5i12j" gives 5.
	/// </summary>
	int visszaadiii(String nev)
	{
		char ccc;
		int ih;
		ccc = nev[nev.Length - 2];
		if (nev[nev.Length - 3] == 'i')
		{
			ih = int.Parse(string.Empty + ccc);
			ccc = nev[nev.Length - 4];
			if (nev[nev.Length - 5] == 't')
			{
				ih = int.Parse(string.Empty + ccc);
			}
			else
			{
				ih = int.Parse(string.Empty + ccc);
				ccc = nev[nev.Length - 5];
				ih = ih + int.Parse(string.Empty + ccc) * 10;
			}
		}
		else
		{
			ih = int.Parse(string.Empty + ccc);
			ccc = nev[nev.Length - 3];
			ih = ih + int.Parse(string.Empty + ccc) * 10;
			ccc = nev[nev.Length - 5];
			if (nev[nev.Length - 6] == 't')
			{
				ih = int.Parse(string.Empty + ccc);
			}
			else
			{
				ih = int.Parse(string.Empty + ccc);
				ccc = nev[nev.Length - 6];
				ih = ih + int.Parse(string.Empty + ccc) * 10;
			}
		}
		return(ih);
	}
	
	/// <summary>
	/// Runs once, when pipec reaches the level's count. It sets tobbidologmegtalalasa on each enemy
	/// and platform and centres the camera on robi.
	/// </summary>
	private void betolteshezextradolgok()
	{
		for (int i = 0; i < ellensegesrobikdarabszama; i++)
		{
			ellensegesrobik[i].GetComponent<ellensegrobi>().tobbidologmegtalalasa = true;
		}
		for (int i = 0; i < mozgoplatdarabszama; i++)
		{
			mozgoplat[i].GetComponent<teleplatformanim>().tobbidologmegtalalasa = true;
		}
		hovakamera();
	}
	
	/// <summary>
	/// Puts the camera at height 13 over robi and clamps it to the level. At height 13 the x limits
	/// are 4.15 + xxxkul and 4.15 + width - 9.299 - xxxkul, and the z limits are 2.994 and 2.994 +
	/// height - 6.977. For a 13 x 12 level at 1024x768 that gives x in [4.15, 7.85] and z in
	/// [2.994, 8.017].
	/// </summary>
	private void hovakamera()
	{
		kamerayyy = 13;
		if (felbontasmagassag == 768)
		{
			xxxkul = 0;
		}
		else if (felbontasmagassag == 720)
		{
			xxxkul = xxxkul720 * (kamerayyy / 15);
		}
		else if (felbontasmagassag == 800)
		{
			xxxkul = xxxkul800 * (kamerayyy / 15);
		}
		float xszel = (kamerayyy - 15) * 0.35625f + 4.8625f;
		float xmaradek = kamerayyy * 10.73f / 15;
		float zszel = (kamerayyy - 15) * 0.265625f + 3.525f;
		float zmaradek = kamerayyy * 8.05f / 15;
		mcamera.transform.position = new Vector3(robi.transform.position.x, kamerayyy, robi.transform.position.z);
		if (mcamera.transform.position.x > xszel + szelesseg[hanyadiklevel] * 1 - xmaradek - xxxkul)
		{
			mcamera.transform.position = new Vector3(xszel + szelesseg[hanyadiklevel] * 1 - xmaradek - xxxkul, kamerayyy, mcamera.transform.position.z);
		}
		else if (mcamera.transform.position.x < xszel + xxxkul)
		{
			mcamera.transform.position = new Vector3(xszel + xxxkul, kamerayyy, mcamera.transform.position.z);
		}
		if (mcamera.transform.position.z < zszel)
		{
			mcamera.transform.position = new Vector3(mcamera.transform.position.x, kamerayyy, zszel);
		}
		else if (mcamera.transform.position.z > zszel + magassag[hanyadiklevel] * 1 - zmaradek)
		{
			mcamera.transform.position = new Vector3(mcamera.transform.position.x, kamerayyy, zszel + magassag[hanyadiklevel] * 1 - zmaradek);
		}
	}

	/// Interpolate from Current towards Target, over time
    public static Vector3 InterpolateStepOverTime( Vector3 Current, Vector3 Target, float DeltaTime, float InterpSpeed)
    {
        // Moves Current toward Target by DeltaTime * InterpSpeed per call and returns Target once
        // the step would reach or pass it. The strip snap calls it with 0.8 and 0.05, a step of
        // 0.04: from 0.1 away it moves to 0.06, then 0.02, then the ratio 0.04 / 0.02 = 2 makes it
        // return Target, so the caller's exact-equality test ends.
        Vector3 diff = Target - Current;
        if (diff.sqrMagnitude < float.Epsilon)
        {
            // disregard miniscule differences the rest of this will produce
            return Target;
        }

        Vector3 forward = Vector3.Normalize(diff);
        Vector3 frameMove = DeltaTime * InterpSpeed * forward;
        Vector3 PercentMove = Current + frameMove;

        // overshot if "next step" is closer to Current
        // project both vectors to the same plane to ensure we catch difference in any axis
        if (Vector3.Dot(PercentMove - Current, (Target-Current).normalized) / (Target - Current).magnitude >= 1.0f)
        {
            PercentMove = Target;
        }

        return PercentMove;
    }
	
	/// <summary>
	/// Physics-rate input and movement. In jatekmodi 2 it handles the strip. Otherwise it checks
	/// the one-time setup trigger and, during play with kellfixupdate set, runs the teleport
	/// timeline, keyboard and mouse steps, the goal test, step motion, zoom, camera drag and click
	/// rotation, in that order.
	/// </summary>
	void FixedUpdate()
	{
		// The ray is built from the mouse position on each tick for both the strip and play
		// branches; FindWithTag needs a camera tagged "MainCamera".
		Camera cam = GameObject.FindWithTag ("MainCamera").camera;
		Ray ray = cam.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		// Runs on every tick in every mode, so the rotation cooldown keeps counting down even on
		// the menu.
		tapololassito--;
		if (jatekmodi == 2)
		{
			if (Input.touchCount <= 1 && Input.GetMouseButton(0))
			{
				if (Physics.Raycast(ray, out hit, 100f))
				{
					// Clicking the object named "play" starts the centred level, converting its
					// one-based number to zero-based, and destroys the strip.
					if (hit.collider.name == "play")
					{
						hanyadiklevel = mostanihanyadiklevel - 1;
						if (hanyadiklevel >= 0 && hanyadiklevel <= 10 && hanyadiklevel != 1 && hanyadiklevel != 5 && hanyadiklevel != 8)
						{
							legyenetut = true;
							guitapololassito = 0;
							kellfixupdate = false;
						}
						jatekmodi = 3;
						ujjatekgombranyomas();
						for (int i = 0; i < levelkockakdarabszama; i++)
						{
							Destroy(levelkockak[i]);
						}
					}
				}
				// posi is captured on the first held tick, so the first delta is 0. Later ticks
				// move the strip by the pixel delta / 16; for example, 32 pixels gives 2 units.
				levelclick = true;
				if (!levelscrolling)
				{
					posi = Input.mousePosition;
				}
				levelscrolling = true;
				mozgataskulonbseg = (Input.mousePosition.x - posi.x)/16;
				eltolas = eltolas + mozgataskulonbseg;
				// A move that would take eltolas outside [maxeltolas, -3] is undone, so the strip
				// cannot scroll past level 1 or past the highest unlocked level.
				if (eltolas < maxeltolas || eltolas > -3)
				{
					eltolas = eltolas - mozgataskulonbseg;
				}
				else
				{
					for (int i = 0; i < levelkockakdarabszama; i = i + 3)
					{
						levelkockak[i].transform.position = new Vector3(levelkockak[i].transform.position.x + mozgataskulonbseg, levelkockak[i].transform.position.y, levelkockak[i].transform.position.z);
						levelkockak[i + 1].transform.position = new Vector3(levelkockak[i + 1].transform.position.x + mozgataskulonbseg, levelkockak[i + 1].transform.position.y, levelkockak[i + 1].transform.position.z);
						levelkockak[i + 2].transform.position = new Vector3(levelkockak[i + 2].transform.position.x + mozgataskulonbseg, levelkockak[i + 2].transform.position.y, levelkockak[i + 2].transform.position.z);
						// The level whose background lands between x -62 and -59 becomes current,
						// and i / 3 + 1 gives its number; for example, index 12 is level 5. The
						// marker and lines follow it, its triple is highlighted, and neighbours up
						// to two levels away return to the finished look unless they show the
						// unfinished texture.
						if (levelkockak[i].transform.position.x > -62 && levelkockak[i].transform.position.x < -59)
						{
							mostanihanyadiklevel = i / 3 + 1;
							potty.transform.position = new Vector3(pottyx[mostanihanyadiklevel - 1], potty.transform.position.y, pottyy[mostanihanyadiklevel - 1]);
							aktpottyy = (pottyy[mostanihanyadiklevel - 1] - 2.2f) / 2;
							vonal1.transform.position = new Vector3(-60, vonal1.transform.position.y, aktpottyy);
							aktpottyy = Vector2.Distance(new Vector2(-2.2f, 0f), new Vector2(pottyy[mostanihanyadiklevel - 1], 0f));
							vonal1.transform.localScale = new Vector3(vonal1.transform.localScale.x, vonal1.transform.localScale.y, aktpottyy + 0.055f);
							if (pottyx[mostanihanyadiklevel - 1] > -60)
							{
								aktpottyy = -60 + Vector2.Distance(new Vector2(-60f, 0f), new Vector2(pottyx[mostanihanyadiklevel - 1], 0f)) / 2;
							}
							else
							{
								aktpottyy = -60 - Vector2.Distance(new Vector2(-60f, 0f), new Vector2(pottyx[mostanihanyadiklevel - 1], 0f)) / 2;
							}
							vonal2.transform.position = new Vector3(aktpottyy, vonal2.transform.position.y, pottyy[mostanihanyadiklevel - 1]);
							aktpottyy = Vector2.Distance(new Vector2(-60f, 0f), new Vector2(pottyx[mostanihanyadiklevel - 1], 0f));
							vonal2.transform.localScale = new Vector3(vonal1.transform.localScale.x, vonal1.transform.localScale.y, aktpottyy + 0.055f);
							levelkockak[i].renderer.material.mainTexture = levelakt;
							levelkockak[i].transform.localScale = new Vector3(-3.1f, levelkockak[i].transform.localScale.y, -0.8f);
							if (mostanihanyadiklevel < 10)
							{
								levelkockak[i + 1].renderer.material.mainTexture = levelaktszamok[0];
								levelkockak[i + 2].renderer.material.mainTexture = levelaktszamok[mostanihanyadiklevel];
							}
							else
							{
								levelkockak[i + 1].renderer.material.mainTexture = levelaktszamok[mostanihanyadiklevel / 10];
								levelkockak[i + 2].renderer.material.mainTexture = levelaktszamok[mostanihanyadiklevel % 10];
							}
							levelkockak[i + 1].transform.localScale = new Vector3(-0.8f, levelkockak[i + 1].transform.localScale.y, -0.8f);
							levelkockak[i + 2].transform.localScale = new Vector3(-0.8f, levelkockak[i + 2].transform.localScale.y, -0.8f);
							// Each neighbour update is guarded by an index bound; i + 3 < count
							// guards the next triple's background.
							if (i + 3 < levelkockakdarabszama && levelkockak[i + 3].renderer.material.mainTexture != levelunfin)
							{
								levelkockak[i + 3].renderer.material.mainTexture = levelfin;
								levelkockak[i + 3].transform.localScale = new Vector3(-2.4f, levelkockak[i + 3].transform.localScale.y, -0.6f);
								if (mostanihanyadiklevel + 1 < 10)
								{
									levelkockak[i + 4].renderer.material.mainTexture = levelfinszamok[0];
									levelkockak[i + 5].renderer.material.mainTexture = levelfinszamok[mostanihanyadiklevel + 1];
								}
								else
								{
									levelkockak[i + 4].renderer.material.mainTexture = levelfinszamok[(mostanihanyadiklevel + 1) / 10];
									levelkockak[i + 5].renderer.material.mainTexture = levelfinszamok[(mostanihanyadiklevel + 1) % 10];
								}
								levelkockak[i + 4].transform.localScale = new Vector3(-0.6f, levelkockak[i + 4].transform.localScale.y, -0.6f);
								levelkockak[i + 5].transform.localScale = new Vector3(-0.6f, levelkockak[i + 5].transform.localScale.y, -0.6f);
							}
							if (i + 6 < levelkockakdarabszama && levelkockak[i + 6].renderer.material.mainTexture != levelunfin)
							{
								levelkockak[i + 6].renderer.material.mainTexture = levelfin;
								levelkockak[i + 6].transform.localScale = new Vector3(-2.4f, levelkockak[i + 6].transform.localScale.y, -0.6f);
								if (mostanihanyadiklevel + 2 < 10)
								{
									levelkockak[i + 7].renderer.material.mainTexture = levelfinszamok[0];
									levelkockak[i + 8].renderer.material.mainTexture = levelfinszamok[mostanihanyadiklevel + 2];
								}
								else
								{
									levelkockak[i + 7].renderer.material.mainTexture = levelfinszamok[(mostanihanyadiklevel + 2) / 10];
									levelkockak[i + 8].renderer.material.mainTexture = levelfinszamok[(mostanihanyadiklevel + 2) % 10];
								}
								levelkockak[i + 7].transform.localScale = new Vector3(-0.6f, levelkockak[i + 7].transform.localScale.y, -0.6f);
								levelkockak[i + 8].transform.localScale = new Vector3(-0.6f, levelkockak[i + 8].transform.localScale.y, -0.6f);
							}
							if (i - 3 >= 0 && levelkockak[i - 3].renderer.material.mainTexture != levelunfin)
							{
								levelkockak[i - 3].renderer.material.mainTexture = levelfin;
								levelkockak[i - 3].transform.localScale = new Vector3(-2.4f, levelkockak[i - 3].transform.localScale.y, -0.6f);
								if (mostanihanyadiklevel - 1 < 10)
								{
									levelkockak[i - 2].renderer.material.mainTexture = levelfinszamok[0];
									levelkockak[i - 1].renderer.material.mainTexture = levelfinszamok[mostanihanyadiklevel - 1];
								}
								else
								{
									levelkockak[i - 2].renderer.material.mainTexture = levelfinszamok[(mostanihanyadiklevel - 1) / 10];
									levelkockak[i - 1].renderer.material.mainTexture = levelfinszamok[(mostanihanyadiklevel - 1) % 10];
								}
								levelkockak[i - 2].transform.localScale = new Vector3(-0.6f, levelkockak[i - 2].transform.localScale.y, -0.6f);
								levelkockak[i - 1].transform.localScale = new Vector3(-0.6f, levelkockak[i - 1].transform.localScale.y, -0.6f);
							}
							if (i - 6 >= 0 && levelkockak[i - 6].renderer.material.mainTexture != levelunfin)
							{
								levelkockak[i - 6].renderer.material.mainTexture = levelfin;
								levelkockak[i - 6].transform.localScale = new Vector3(-2.4f, levelkockak[i - 6].transform.localScale.y, -0.6f);
								if (mostanihanyadiklevel - 2 < 10)
								{
									levelkockak[i - 5].renderer.material.mainTexture = levelfinszamok[0];
									levelkockak[i - 4].renderer.material.mainTexture = levelfinszamok[mostanihanyadiklevel - 2];
								}
								else
								{
									levelkockak[i - 5].renderer.material.mainTexture = levelfinszamok[(mostanihanyadiklevel - 2) / 10];
									levelkockak[i - 4].renderer.material.mainTexture = levelfinszamok[(mostanihanyadiklevel - 2) % 10];
								}
								levelkockak[i - 5].transform.localScale = new Vector3(-0.6f, levelkockak[i - 5].transform.localScale.y, -0.6f);
								levelkockak[i - 4].transform.localScale = new Vector3(-0.6f, levelkockak[i - 4].transform.localScale.y, -0.6f);
							}
						}
					}
				}
				posi = Input.mousePosition;
			}
			else if (Input.touchCount <= 1 && !Input.GetMouseButton(0) && levelclick)
			{
				// On release a snap starts, so the nearest level slides to honnanindul.
				levelclick = false;
				levelscrolling = false;
				induljonamenet = true;
			}
			if (induljonamenet)
			{
				// Shifts all strip objects by the same step until the current background sits
				// exactly at honnanindul; InterpolateStepOverTime returns the target on the last
				// step, so the equality is reached.
				if (levelkockak[(mostanihanyadiklevel - 1) * 3].transform.position.x != honnanindul)
				{
					mozgataskulonbseg = InterpolateStepOverTime(levelkockak[(mostanihanyadiklevel - 1) * 3].transform.position, new Vector3(honnanindul, levelkockak[(mostanihanyadiklevel - 1) * 3].transform.position.y, levelkockak[(mostanihanyadiklevel - 1) * 3].transform.position.z), 0.8f, 0.05f).x - levelkockak[(mostanihanyadiklevel - 1) * 3].transform.position.x;
					eltolas = eltolas + mozgataskulonbseg;
					for (int i = 0; i < levelkockakdarabszama; i++)
					{
						levelkockak[i].transform.position = new Vector3(levelkockak[i].transform.position.x + mozgataskulonbseg, levelkockak[i].transform.position.y, levelkockak[i].transform.position.z);
					}
				}
				else
				{
					induljonamenet = false;
				}
			}
		}
		else
		{
			// One-time extra setup. When pipec equals rows * columns (plus 1, 2 or 3 on the listed
			// levels), betolteshezextradolgok runs, and pipec++ stops the test from matching
			// again. For level 0 the count is 13 * 12 = 156.
			if (pipec == magassag[hanyadiklevel] * szelesseg[hanyadiklevel]
				|| (hanyadiklevel == 7 && pipec - 1 == magassag[hanyadiklevel] * szelesseg[hanyadiklevel])
				|| (hanyadiklevel == 10 && pipec - 1 == magassag[hanyadiklevel] * szelesseg[hanyadiklevel])
				|| (hanyadiklevel == 17 && pipec - 1 == magassag[hanyadiklevel] * szelesseg[hanyadiklevel])
				|| (hanyadiklevel == 27 && pipec - 3 == magassag[hanyadiklevel] * szelesseg[hanyadiklevel])
				|| (hanyadiklevel == 28 && pipec - 1 == magassag[hanyadiklevel] * szelesseg[hanyadiklevel])
				|| (hanyadiklevel == 34 && pipec - 3 == magassag[hanyadiklevel] * szelesseg[hanyadiklevel])
				|| (hanyadiklevel == 36 && pipec - 1 == magassag[hanyadiklevel] * szelesseg[hanyadiklevel])
				|| (hanyadiklevel == 45 && pipec - 2 == magassag[hanyadiklevel] * szelesseg[hanyadiklevel]))
			{
				betolteshezextradolgok();
				pipec++;
			}
			if (kellfixupdate && jatekmodi == 3)
			{
				// Teleport timeline in ticks: 2 spawns "kismano" at the step's end point, 40 moves
				// robi with teleportvaltometodus, and 80 removes "kismano2" and frees input.
				if (teleportanim > 0)
				{
					teleportanim++;
					if (teleportanim == 2)
					{
						GameObject pgo = (GameObject)Instantiate(teleportfeny, new Vector3(hovax, 0f, hovaz), Quaternion.identity);
						pgo.name = "kismano";
					}
					if (teleportanim == 40)
					{
						teleportvaltometodus(ttttipus);
						kuszaskezdes = false;
					}
					if (teleportanim == 80)
					{
						Destroy(GameObject.Find("kismano2"));
						teleportanim = -1;
						eppmostteleportularobi = false;
						kuszaskezdes = false;
						kuszasidozites = 0;
					}
				}
				// Keyboard steps. billtapolasvane lets each press start at most one step. A step
				// needs no move, teleport or result already in progress, and kuszasidozites at 0.
				// With several keys held, w wins over a, s and d.
				if (Input.GetKey("w") || Input.GetKey("a") || Input.GetKey("s") || Input.GetKey("d"))
				{
					if (!billtapolasvane)
					{
						billtapolasvane = true;
						if (!kuszaskezdes)
						{
							robibanrobittapoltunke = true;
							if (robibanrobittapoltunke && !levelvege && !gameoverellensegesrobi && !eppmostkuszikarobi && !eppmostteleportularobi && kuszasidozites == 0)
							{
								// The tile under robi is read from its position: row magassag - 1
								// - z, column x. On a platform the previous tttrobialatt is kept.
								if (!robirajtaemozgoplaton)
								{
									tttrobialatt = talajokmatrixban[magassag[hanyadiklevel] - 1 - (int)robi.transform.position.z, (int)robi.transform.position.x];
								}
								tttrobialattholi = visszaadiii(tttrobialatt.name);
								tttrobialattholj = visszaadjjj(tttrobialatt.name);
								if (Input.GetKey("w"))
								{
									melyikirany = 0;
									// Targets: w is the row above (z + 1), s the row below, and a
									// and d the neighbouring columns.
									tttholi = magassag[hanyadiklevel] - 1 - (int)robi.transform.position.z - 1;
									tttholj = (int)robi.transform.position.x;
								}
								else if (Input.GetKey("a"))
								{
									melyikirany = 3;
									tttholi = magassag[hanyadiklevel] - 1 - (int)robi.transform.position.z;
									tttholj = (int)robi.transform.position.x - 1;
								}
								else if (Input.GetKey("s"))
								{
									melyikirany = 2;
									tttholi = magassag[hanyadiklevel] - 1 - (int)robi.transform.position.z + 1;
									tttholj = (int)robi.transform.position.x;
								}
								else if (Input.GetKey("d"))
								{
									melyikirany = 1;
									tttholi = magassag[hanyadiklevel] - 1 - (int)robi.transform.position.z;
									tttholj = (int)robi.transform.position.x + 1;
								}
								tttiii = tttholi;
								tttjjj = tttholj;
								ttt = talajokmatrixban[tttholi, tttholj];
								ttttipus = ttt.GetComponent<sctalaj>().tipus;
								// For platform cells the target is looked up by its floor name; if
								// no object has that name, the move is refused through
								// billplatformmehete.
								if (ttttipus == 888 || ttttipus == 880)
								{
									if (GameObject.Find("t" + tttholi + "i" + tttholj + "j") != null)
									{
										ttt = GameObject.Find("t" + tttholi + "i" + tttholj + "j");
										billplatformmehete = false;
									}
									else
									{
										billplatformmehete = true;
									}
								}
								else
								{
									billplatformmehete = false;
								}
								// Robi turns toward the pressed direction even when the move is
								// refused.
								switch (melyikirany)
								{
									case 0:
										robi.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
										break;
									case 1:
										robi.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
										break;
									case 2:
										robi.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
										break;
									case 3:
										robi.transform.rotation = Quaternion.Euler(0f, 270f, 0f);
										break;
								}
								if (meheterobiarraatilera() && !billplatformmehete)
								{
									melyikiranybamozogarobi();
									eppmostkuszikarobi = true;
									// A step onto 50..59 marks robi as teleporting, which blocks
									// new moves and rotations until tick 80.
									if (ttttipus >= 50 && ttttipus <= 59 && kuszaskezdes)
									{
										eppmostteleportularobi = true;
									}
								}
							}
						}
					}
				}
				else if (!Input.GetKey("w") && !Input.GetKey("a") && !Input.GetKey("s") && !Input.GetKey("d") && billtapolasvane)
				{
					// Releasing all four keys re-arms the keyboard and clears the held flags.
					robibanrobittapoltunke = false;
					billtapolasvane = false;
					robittapoltunke = false;
					eppmostkuszikarobi = false;
				}
				// Mouse steps: pressing on robi arms the drag, and moving the held pointer onto an
				// adjacent tile then steps there. Hits on "RobotA", "t1000i1000j" and "t99i99j"
				// are not grid tiles and are skipped.
				if (Input.touchCount <= 1 && Input.GetMouseButton(0))
				{
					tapolasvane = true;
					if (Physics.Raycast(ray, out hit, 100f) && !kuszaskezdes)
					{
						if (hit.collider.name == "RobotA")
						{
							robittapoltunke = true;
							if (!robibanrobittapoltunke)
							{
								posi = Input.mousePosition;
							}
							robibanrobittapoltunke = true;
							loadingbool = false;
						}
						if (robibanrobittapoltunke && !levelvege && !gameoverellensegesrobi && !eppmostkuszikarobi && !eppmostteleportularobi)
						{
							if (hit.collider.name != "RobotA" && hit.collider.name != "t1000i1000j" && hit.collider.name != "t99i99j" && kuszasidozites == 0)
							{
								tttholi = visszaadiii(hit.collider.name);
								tttholj = visszaadjjj(hit.collider.name);
								tttiii = tttholi;
								tttjjj = tttholj;
								ttt = talajokmatrixban[tttholi, tttholj];
								ttttipus = ttt.GetComponent<sctalaj>().tipus;
								
								// Type 888 is a platform end cell, so the hit object is used
								// instead of the grid entry.
								if (ttttipus == 888)
								{
									ttt = GameObject.Find(hit.collider.name);
									ttttipus = ttt.GetComponent<sctalaj>().tipus;
								}
								
								if (!robirajtaemozgoplaton)
								{
									tttrobialatt = talajokmatrixban[magassag[hanyadiklevel] - 1 - (int)robi.transform.position.z, (int)robi.transform.position.x];
								}
								tttrobialattholi = visszaadiii(tttrobialatt.name);
								tttrobialattholj = visszaadjjj(tttrobialatt.name);
								// Only cells whose row or column differs by exactly 1 from the
								// tile under robi count. A row difference of +1 means the -z
								// direction (2), and -1 means +z (0).
								if (((tttiii - tttrobialattholi == 1 || tttiii - tttrobialattholi == -1) && tttjjj - tttrobialattholj == 0) || ((tttjjj - tttrobialattholj == 1 || tttjjj - tttrobialattholj == -1) && tttiii - tttrobialattholi == 0))
								{
									if (tttiii - tttrobialattholi == 1)
									{
										melyikirany = 2;
									}
									else if (tttiii - tttrobialattholi == -1)
									{
										melyikirany = 0;
									}
									else if (tttjjj - tttrobialattholj == 1)
									{
										melyikirany = 1;
									}
									else if (tttjjj - tttrobialattholj == -1)
									{
										melyikirany = 3;
									}
									switch (melyikirany)
									{
										case 0:
											robi.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
											break;
										case 1:
											robi.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
											break;
										case 2:
											robi.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
											break;
										case 3:
											robi.transform.rotation = Quaternion.Euler(0f, 270f, 0f);
											break;
									}
									if (meheterobiarraatilera())
									{
										melyikiranybamozogarobi();
										eppmostkuszikarobi = true;
										if (ttttipus >= 50 && ttttipus <= 59 && kuszaskezdes)
										{
											eppmostteleportularobi = true;
										}
									}
								}
							}
						}
					}
				}
				else if (Input.touchCount <= 1 && !Input.GetMouseButton(0) && tapolasvane)
				{
					// Releasing the mouse clears the drag and held flags.
					tapolasvane = false;
					robittapoltunke = false;
					robibanrobittapoltunke = false;
					eppmostkuszikarobi = false;
				}
				// Goal test: it fires when the last step's end point is the goal cell and no step
				// is in progress. celi then becomes 9999, so it fires only once.
				if (celi == magassag[hanyadiklevel] - 1 - hovaz && celj == hovax && kuszasidozites == 0)
				{
					levelvege = true;
					egyszerihang = true;
					celi = 9999;
				}
				if (kuszaskezdes && !gameoverellensegesrobi)
				{
					// Each tick moves robi by sebesseg. On tick (int)(1 / 0.2f) = 5, robi is
					// snapped to hovax, hovaz so float error does not build up across tiles.
					kuszasidozites++;
					switch (melyikirany)
					{
						case 0:
							fel();
							break;
						case 1:
							jobbra();
							break;
						case 2:
							le();
							break;
						case 3:
							balra();
							break;
					}
					if (kuszasidozites == (int)(1 / sebesseg))
					{
						// A teleport step stops here; the teleport timeline finishes it.
						if (eppmostteleportularobi)
						{
							robi.transform.position = new Vector3(hovax, 0f, hovaz);
							kuszaskezdes = false;
						}
						else
						{
							// After a normal step, the tile under robi and the next tile in the
							// same direction are found by name; a missing next tile falls back to
							// "t1000i1000j". If the next tile is passable and robi is not on a
							// platform, melyikiranybamozogarobi may start another step in the same
							// direction, so robi keeps moving along connected tiles.
							robi.transform.position = new Vector3(hovax, 0f, hovaz);
							tttrobialatt = GameObject.Find("t" + (magassag[hanyadiklevel] - 1 - (int)robi.transform.position.z) + "i" + (int)robi.transform.position.x + "j");
							switch (melyikirany)
							{
								case 0:
									ttt = GameObject.Find("t" + (magassag[hanyadiklevel] - 1 - (int)robi.transform.position.z - 1) + "i" + (int)robi.transform.position.x + "j");
									break;
								case 1:
									ttt = GameObject.Find("t" + (magassag[hanyadiklevel] - 1 - (int)robi.transform.position.z) + "i" + ((int)robi.transform.position.x + 1) + "j");
									break;
								case 2:
									ttt = GameObject.Find("t" + (magassag[hanyadiklevel] - 1 - (int)robi.transform.position.z + 1) + "i" + (int)robi.transform.position.x + "j");
									break;
								case 3:
									ttt = GameObject.Find("t" + (magassag[hanyadiklevel] - 1 - (int)robi.transform.position.z) + "i" + ((int)robi.transform.position.x - 1) + "j");
									break;
							}
							if (ttt == null)
							{
								ttt = GameObject.Find("t1000i1000j");
							}
							kuszaskezdes = false;
							if (meheterobiarraatilera() && !levelvege)
							{
								kuszaskezdes = false;
								if (!robirajtaemozgoplaton)
								{
									melyikiranybamozogarobi();
									if (ttttipus >= 50 && ttttipus <= 59 && kuszaskezdes)
									{
										eppmostteleportularobi = true;
									}
								}
							}
							else
							{
								kuszaskezdes = false;
							}
							kuszasidozites = 0;
						}
					}
				}
				// Clamp limits for dragging, from the current height; at height 15, xxxszel is
				// 4.8625 and xxxmaradek is 10.73.
				xxxszel = (mcamera.transform.position.y - 15) * 0.35625f + 4.8625f;
				xxxmaradek = mcamera.transform.position.y * 10.73f / 15;
				zzzszel = (mcamera.transform.position.y - 15) * 0.265625f + 3.525f;
				zzzmaradek = mcamera.transform.position.y * 8.05f / 15;
				// Zoom: q raises the camera by 0.5 and e lowers it. A change is only accepted
				// inside (13, 35) and below both size limits; for a 13 x 12 level at 1024x768, y
				// must stay under 18 and under 22, so under 18. The position is then clamped to
				// the new limits.
				if (Input.GetKey("q") || Input.GetKey("e"))
				{
					if (Input.GetKey("q"))
					{
						kameranovekedes = 0.5f;
					}
					else
					{
						kameranovekedes = -0.5f;
					}
					tmpcam = mcamera.transform.position;
					kamerayyy = tmpcam.y;
					if (felbontasmagassag == 768)
					{
						xxxkul = 0;
					}
					else if (felbontasmagassag == 720)
					{
						xxxkul = xxxkul720 * (tmpcam.y / 15);
					}
					else if (felbontasmagassag == 800)
					{
						xxxkul = xxxkul800 * (tmpcam.y / 15);
					}
					if (tmpcam.y + kameranovekedes > 13 && tmpcam.y + kameranovekedes < 35)
					{
						if (tmpcam.y + kameranovekedes < (szelesseg[hanyadiklevel] - 13) * 1.4f + 18 - 3 * xxxkul && tmpcam.y + kameranovekedes < (magassag[hanyadiklevel] - 12) * 2 + 22)
						{
							xxxszel = (tmpcam.y + kameranovekedes - 15) * 0.35625f + 4.8625f;
							xxxmaradek = (tmpcam.y + kameranovekedes) * 10.72f / 15;
							zzzszel = (tmpcam.y + kameranovekedes - 15) * 0.265625f + 3.525f;
							zzzmaradek = (tmpcam.y + kameranovekedes) * 8.05f / 15;
							tmpcam = new Vector3(tmpcam.x, tmpcam.y + kameranovekedes, tmpcam.z);
							if (tmpcam.x >= xxxszel + szelesseg[hanyadiklevel] * 1 - xxxmaradek - xxxkul)
							{
								tmpcam = new Vector3(xxxszel + szelesseg[hanyadiklevel] * 1 - xxxmaradek - xxxkul, tmpcam.y, tmpcam.z);
							}
							else if (tmpcam.x <= xxxszel + xxxkul)
							{
								tmpcam = new Vector3(xxxszel + xxxkul, tmpcam.y, tmpcam.z);
							}
							if (tmpcam.z <= zzzszel)
							{
								tmpcam = new Vector3(tmpcam.x,tmpcam.y,zzzszel);
							}
							else if (tmpcam.z >= zzzszel + magassag[hanyadiklevel] * 1 - zzzmaradek)
							{
								tmpcam = new Vector3(tmpcam.x,tmpcam.y,zzzszel + magassag[hanyadiklevel] * 1 - zzzmaradek);
							}
						}
					}
					mcamera.transform.position = tmpcam;
				}
				// While robi is held, tile rotation stays blocked and the camera does not drag.
				if (robittapoltunke)
				{
					tapololassito = 15;
				}
				else if (Input.touchCount <= 1 && Input.GetMouseButton(0) && !touchedzoom)
				{
					// Camera drag: the camera moves against the pointer by the pixel delta / 64,
					// so 64 pixels to the right moves it 1 unit toward -x; it is then clamped.
					click = true;
					if (!scrolling)
					{
						posi = Input.mousePosition;
						savedposi = mcamera.transform.position;
					}
					scrolling = true;
					tmpcam = mcamera.transform.position;
					mcamera.transform.position = new Vector3(mcamera.transform.position.x - (Input.mousePosition.x - posi.x) / 64, mcamera.transform.position.y, mcamera.transform.position.z - (Input.mousePosition.y - posi.y) / 64);
					if (mcamera.transform.position.x > xxxszel + szelesseg[hanyadiklevel] * 1 - xxxmaradek - xxxkul)
					{
						mcamera.transform.position = new Vector3(xxxszel + szelesseg[hanyadiklevel] * 1 - xxxmaradek - xxxkul, mcamera.transform.position.y, mcamera.transform.position.z);
					}
					else if (mcamera.transform.position.x < xxxszel + xxxkul)
					{
						mcamera.transform.position = new Vector3(xxxszel + xxxkul, mcamera.transform.position.y, mcamera.transform.position.z);
					}
					if (mcamera.transform.position.z < zzzszel)
					{
						mcamera.transform.position = new Vector3(mcamera.transform.position.x, mcamera.transform.position.y, zzzszel);
					}
					else if (mcamera.transform.position.z > zzzszel + magassag[hanyadiklevel] * 1 - zzzmaradek)
					{
						mcamera.transform.position = new Vector3(mcamera.transform.position.x, mcamera.transform.position.y, zzzszel + magassag[hanyadiklevel] * 1 - zzzmaradek);
					}
					posi = Input.mousePosition;
				}
				else if (Input.touchCount <= 1 && !Input.GetMouseButton(0) && click)
				{
					// Release: a tile is only rotated if the camera did not move since the press
					// (exact equality), the cooldown is below 0 and no teleport is running.
					click = false;
					scrolling = false;
					if (savedposi.x == mcamera.transform.position.x)
					{
						if (savedposi.z == mcamera.transform.position.z)
						{
							if (tapololassito < 0)
							{
								if (!eppmostteleportularobi)
								{
									if (Physics.Raycast(ray, out hit, 100f))
									{
										String nev = hit.collider.name;
										ttt = GameObject.Find(nev);
										if (nev != "RobotA" && nev != "t1000i1000j" && nev != "t99i99j")
										{
											tttholi = visszaadiii(nev);
											tttholj = visszaadjjj(nev);
											// Rotation skips enemy cells and non-rotatable types.
											// The angle advances by 90 modulo 360 (270 becomes 0),
											// and setCanFlowConverter is called once.
											if (ellensegesrobikhol[tttholi, tttholj] == 0)
											{
												ttttipus = ttt.GetComponent<sctalaj>().tipus;
												if (ttttipus > 3 && ttttipus <= 18)
												{
													// Compares the clicked tile's world position with
													// robi's, so the tile under robi is left unrotated.
													if (magassag[hanyadiklevel] - 1 - visszaadiii(ttt.name) != robi.transform.position.z
														|| visszaadjjj(ttt.name) != robi.transform.position.x)
													{
														ttt.transform.rotation = Quaternion.Euler(0f, (ttt.GetComponent<sctalaj>().szog + 90) % 360, 0f);
														ttt.GetComponent<sctalaj>().szog = (ttt.GetComponent<sctalaj>().szog + 90) % 360;
														ttt.GetComponent<sctalaj>().setCanFlowConverter();
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
