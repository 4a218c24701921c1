/*
 * Animates a platform's texture and, once set up, moves the platform back and forth along one grid
 * axis, carrying the robot when it rides along. After tobbidologmegtalalasa is set, the next fixed
 * step reads level data and the end cell from the scriptrobot component on CubeKod, and the start
 * cell from its own sctalaj. The platform then loops: travel to the end, wait, travel back, wait.
 * While travelling it is named t99i99j, and at rest it takes the t{row}i{column}j name of its
 * cell.
 */
using UnityEngine;

public class teleplatformanim : MonoBehaviour {

	
	public Texture2D[] kepek;
	public Texture2D tex;
	public int szamlalo;
	
	//Mert minden teleport platformnak ő is megcsinálja azt, hogy menjen.
	//De nem a sajátját kreálta a szerveren, hanem a platformkezdet[i][j]-ben levőt
	public int sajatmagam;
	public int milyenmagam;
	
	public GameObject kod;
	/// <summary>
	/// Per-level grid heights from scriptrobot. The expression magassag[hanyadiklevel] - 1 - row
	/// turns a row into a z position.
	/// </summary>
	public int[] magassag;
	public int hanyadiklevel;
	
	public int mozgokezdet;
	public int mozgoveg;
	public int mozgomagassag;
	
	/// <summary>
	/// State of the movement cycle: 0 travels to the end, 1 waits at the end, 2 travels back, 3
	/// waits at the start. Start sets -1, which no case handles, so the platform stays still until
	/// setup sets 0.
	/// </summary>
	public int meheterobi;
	/// <summary>
	/// Counts fixed steps in a waiting state. It is incremented before the test, so a wait lasts
	/// 101 steps and then the counter resets to 0.
	/// </summary>
	public int mozgoplatvarakoztato;
	
	//Nem ad hibát, ha nincs rajta, de így spóroltunk a közben robotmozgatgatásokból származó
	//függvényekkel.
	public bool robirajtaemozgoplaton;
	public GameObject robi;
	public bool tobbidologmegtalalasa;
	// Use this for initialization
	void Start () {
		kepek = new Texture2D[48];
		szamlalo = 0;
		for (int i = 0; i < 24; i++)
		{
			tex = Resources.Load("PlatformAnim" + i) as Texture2D;
			kepek[i] = tex;
			kepek[47 - i] = tex;
		}
		kod = GameObject.Find("CubeKod");
		tobbidologmegtalalasa = false;
		meheterobi = -1;
	}
	
	void FixedUpdate () {
		szamlalo++;
		// The halved counter slows the animation, so szamlalo 5 shows kepek[2] and a full cycle
		// takes 96 fixed steps.
		renderer.material.mainTexture = kepek[(szamlalo / 2) % 48];
		
		// One-shot setup that clears its own flag. The movement code below runs in this same step
		// with meheterobi already 0.
		if (tobbidologmegtalalasa)
		{
			magassag = kod.GetComponent<scriptrobot>().magassag;
			robi = GameObject.Find("RobotA");
			hanyadiklevel = kod.GetComponent<scriptrobot>().hanyadiklevel;
			meheterobi = 0;
			// Along x, start and end are columns and iii stays the fixed row. Along z, they are
			// rows and jjj stays the fixed column.
			if (milyenmagam == 1)//x-ben megy
			{
				mozgokezdet = GetComponent<sctalaj>().jjj;
				mozgoveg = kod.GetComponent<scriptrobot>().mozgoveg[sajatmagam];
				mozgomagassag = GetComponent<sctalaj>().iii;
			}
			if (milyenmagam == 2)//z-ben megy
			{
				mozgokezdet = GetComponent<sctalaj>().iii;
				mozgoveg = kod.GetComponent<scriptrobot>().mozgoveg[sajatmagam];
				mozgomagassag = GetComponent<sctalaj>().jjj;
			}
			tobbidologmegtalalasa = false;
		}
		if (milyenmagam == 1)
		{
		switch(meheterobi)
		{
		  //Menni jobbra.
		  case 0:
				// Moves 0.1 units per fixed step, so a run of three cells takes about 30 steps.
				// The >= test and the snap to mozgoveg absorb float drift.
				transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
				name = "t99i99j";
				if (robirajtaemozgoplaton)
				{
					robi.transform.position = new Vector3(robi.transform.position.x + 0.1f, robi.transform.position.y, robi.transform.position.z);
					// Turns the robot to face its travel direction: 90 degrees for +x here, 270
					// for -x, 180 for -z and 0 for +z.
					robi.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
				}
				if (transform.position.x >= mozgoveg)
				{
					name = "t" + mozgomagassag + "i" + mozgoveg + "j";
					transform.position = new Vector3(mozgoveg, transform.position.y, transform.position.z);
					if (robirajtaemozgoplaton)
					{
						robi.transform.position = new Vector3(mozgoveg, robi.transform.position.y, robi.transform.position.z);
						// Converts the robot's z back to a row to find the cell object under it.
						// With magassag[hanyadiklevel] at 10 and z at 6, that is row 3. The (int)
						// cast truncates the float z.
						kod.GetComponent<scriptrobot>().tttrobialatt = GameObject.Find("t" + (magassag[hanyadiklevel] - 1 - (int)robi.transform.position.z) + "i" + mozgoveg + "j");
					}
					
					meheterobi = 1;
				}
				break;
		  //Varakozzon, hogy a dolgokhoz tudjanak szólni.	
		  case 1:
				mozgoplatvarakoztato++;
				name = "t" + mozgomagassag + "i" + mozgoveg + "j";
				if (mozgoplatvarakoztato > 100)
				{
					meheterobi = 2;
					mozgoplatvarakoztato = 0;
				}
				break;
		  //Menni balra.
		  case 2:
				transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
				name = "t99i99j";
				if (robirajtaemozgoplaton)
				{
					robi.transform.position = new Vector3(robi.transform.position.x - 0.1f, robi.transform.position.y, robi.transform.position.z);
					robi.transform.rotation = Quaternion.Euler(0f, 270f, 0f);
				}
				if (transform.position.x <= mozgokezdet)
				{
					name = "t" + mozgomagassag + "i" + mozgokezdet + "j";
					transform.position = new Vector3(mozgokezdet, transform.position.y, transform.position.z);
					if (robirajtaemozgoplaton)
					{
						robi.transform.position = new Vector3(mozgokezdet, robi.transform.position.y, robi.transform.position.z);
						kod.GetComponent<scriptrobot>().tttrobialatt = GameObject.Find("t" + (magassag[hanyadiklevel] - 1 - (int)robi.transform.position.z) + "i" + mozgokezdet + "j");
					}
					meheterobi = 3;
				}
				break;
		  //Varakozzon, hogy a dolgokhoz tudjanak szólni.	
		  case 3:
				mozgoplatvarakoztato++;
				name = "t" + mozgomagassag + "i" + mozgokezdet + "j";
				if (mozgoplatvarakoztato > 100)
				{
					meheterobi = 0;
					mozgoplatvarakoztato = 0;
				}
				break;
		}
		}
		else if (milyenmagam == 2)//z-ben megy
		{
		switch(meheterobi)
		{
		  //Menni fel.
		  case 0:
				transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 0.1f);
				name = "t99i99j";
				if (robirajtaemozgoplaton)
				{
					robi.transform.position = new Vector3(robi.transform.position.x, robi.transform.position.y, robi.transform.position.z - 0.1f);
					robi.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
				}
				// The end row becomes a z target. With magassag[hanyadiklevel] at 10 and mozgoveg
				// at 3, the platform moves toward smaller z until z <= 6, then snaps to 6.
				if (transform.position.z <= (magassag[hanyadiklevel] - 1 - mozgoveg))
				{
					name = "t" + mozgoveg + "i" + mozgomagassag + "j";
					transform.position = new Vector3(transform.position.x, transform.position.y, magassag[hanyadiklevel] - 1 - mozgoveg);
					if (robirajtaemozgoplaton)
					{
						robi.transform.position = new Vector3(robi.transform.position.x, robi.transform.position.y, magassag[hanyadiklevel] - 1 - mozgoveg);
						// Along z, the robot's column is read straight from its x, while its row
						// is the end row just reached.
						kod.GetComponent<scriptrobot>().tttrobialatt = GameObject.Find("t" + mozgoveg + "i" + (int)robi.transform.position.x + "j");
					}
					meheterobi = 1;
				}
				break;
		  //Varakozzon, hogy a dolgokhoz tudjanak szólni.	
		  case 1:
				mozgoplatvarakoztato++;
				name = "t" + mozgoveg + "i" + mozgomagassag + "j";
				if (mozgoplatvarakoztato > 100)
				{
					meheterobi = 2;
					mozgoplatvarakoztato = 0;
				}
				break;
		  //Menni le.
		  case 2:
				transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 0.1f);
				name = "t99i99j";
				if (robirajtaemozgoplaton)
				{
					robi.transform.position = new Vector3(robi.transform.position.x, robi.transform.position.y, robi.transform.position.z + 0.1f);
					robi.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
				}
				if (transform.position.z >= magassag[hanyadiklevel] - 1 - mozgokezdet)
				{
					name = "t" + mozgokezdet + "i" + mozgomagassag + "j";
					transform.position = new Vector3(transform.position.x, transform.position.y, magassag[hanyadiklevel] - 1 - mozgokezdet);
					if (robirajtaemozgoplaton)
					{
						robi.transform.position = new Vector3(robi.transform.position.x, robi.transform.position.y, magassag[hanyadiklevel] - 1 - mozgokezdet);
						kod.GetComponent<scriptrobot>().tttrobialatt = GameObject.Find("t" + mozgokezdet + "i" + (int)robi.transform.position.x + "j");
					}
					meheterobi = 3;
				}
				break;
		  //Varakozzon, hogy a dolgokhoz tudjanak szólni.	
		  case 3:
				mozgoplatvarakoztato++;
				name = "t" + mozgokezdet + "i" + mozgomagassag + "j";
				if (mozgoplatvarakoztato > 100)
				{
					meheterobi = 0;
					mozgoplatvarakoztato = 0;
				}
				break;
		}
		}
	}
}
