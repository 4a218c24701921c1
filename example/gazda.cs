// The host example: does Unity's part for Robi on the UnityEngine stand-in (stubs/UnityEngine).
// It builds the scenes "loading" and "robi" with their objects and prefabs, runs the frame loop,
// feeds the typed commands in as input and shows the screen as text; the game's logic stays in the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public class gazda
{
	public List<string> hibak = new List<string>();
	public bool vege;
	public int kepkockaszam;
	StringBuilder kimenet = new StringBuilder();
	List<KeyValuePair<IEnumerator, float>> korutinok = new List<KeyValuePair<IEnumerator, float>>();
	static Dictionary<string, MethodInfo> metodusok = new Dictionary<string, MethodInfo>();

	// dotnet run --project example [player prefs file]; commands one a line on standard input
	static void Main(string[] args)
	{
		gazda jatek = new gazda(args.Length > 0 ? args[0] : "robi.prefs");
		string sor;
		while (!jatek.vege && (sor = Console.ReadLine()) != null)
		{
			Console.Write(jatek.parancs(sor));
		}
	}

	public gazda(string beallitasfajl, int? mag = null)
	{
		PlayerPrefs.file = beallitasfajl;
		if (mag.HasValue)
		{
			UnityEngine.Random.seed = mag.Value;
		}
		Screen.resolutions = new Resolution[] { felbontas(1024, 768), felbontas(1280, 720), felbontas(1280, 800) };
		Screen.SetResolution(1024, 768, false);
		Time.time = 0;
		Input.keys.Clear();
		Input.mouseHeld = false;
		Input.mouseUp = false;
		Input.touches = new Touch[0];
		Application.quitting = false;
		AudioSource.played.Clear();
		jelenet("loading");
	}

	static Resolution felbontas(int szelesseg, int magassag)
	{
		return new Resolution { width = szelesseg, height = magassag };
	}

	public string parancs(string sor)
	{
		string[] r = sor.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (r.Length == 0 ? string.Empty : r[0])
		{
			case "wait":
				futtat(int.Parse(r[1]));
				break;
			case "key":
				Input.keys.Add(r[1]);
				futtat(r.Length > 2 ? int.Parse(r[2]) : 1);
				Input.keys.Remove(r[1]);
				futtat(1);
				break;
			case "click":
				huz(new Vector3(float.Parse(r[1]), float.Parse(r[2]), 0), new Vector3(float.Parse(r[1]), float.Parse(r[2]), 0), 0);
				break;
			case "tap":
				huz(kepernyopont(r[1]), kepernyopont(r[1]), 0);
				break;
			case "drag":
				huz(kepernyopont(r[1]), kepernyopont(r[2]), 10);
				break;
			case "pinch":
				csip(float.Parse(r[1]));
				break;
			case "show":
				mutat();
				break;
			case "quit":
				vege = true;
				break;
			case "":
				break;
			default:
				kimenet.AppendLine("unknown command: " + sor);
				break;
		}
		string valasz = kimenet.ToString();
		kimenet.Clear();
		return valasz;
	}

	void futtat(int darab)
	{
		for (int k = 0; k < darab && !vege; k++)
		{
			kepkocka();
		}
	}

	// a frame, as in Unity: Starts, FixedUpdate, Update, coroutines, animations (they run on Time.time), OnGUI, LoadLevel or Quit
	void kepkocka()
	{
		foreach (MonoBehaviour m in viselkedesek().Where(m => !m.started))
		{
			m.started = true;
			IEnumerator korutin = hiv(m, "Start") as IEnumerator;
			if (korutin != null)
			{
				folytat(korutin);
			}
		}
		foreach (MonoBehaviour m in viselkedesek().Where(m => m.started))
		{
			hiv(m, "FixedUpdate");
		}
		foreach (MonoBehaviour m in viselkedesek().Where(m => m.started))
		{
			hiv(m, "Update");
		}
		foreach (KeyValuePair<IEnumerator, float> k in korutinok.Where(k => Time.time >= k.Value).ToList())
		{
			korutinok.Remove(k);
			folytat(k.Key);
		}
		GUI.draws.Clear();
		foreach (MonoBehaviour m in viselkedesek().Where(m => m.started))
		{
			hiv(m, "OnGUI");
		}
		Time.time += Time.deltaTime;
		kepkockaszam++;
		if (Application.quitting)
		{
			vege = true;
		}
		else if (Application.levelToLoad != null)
		{
			jelenet(Application.levelToLoad);
		}
	}

	static List<MonoBehaviour> viselkedesek()
	{
		return GameObject.scene.ToList().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
	}

	object hiv(MonoBehaviour m, string nev)
	{
		if (!m.enabled || m.destroyed)
		{
			return null;
		}
		string kulcs = m.GetType().Name + "." + nev;
		MethodInfo metodus;
		if (!metodusok.TryGetValue(kulcs, out metodus))
		{
			metodus = m.GetType().GetMethod(nev, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			metodusok[kulcs] = metodus;
		}
		try
		{
			return metodus == null ? null : metodus.Invoke(m, null);
		}
		catch (TargetInvocationException e)
		{
			hiba(e.InnerException);
			return null;
		}
	}

	void folytat(IEnumerator korutin)
	{
		try
		{
			if (korutin.MoveNext())
			{
				WaitForSeconds varakozas = korutin.Current as WaitForSeconds;
				korutinok.Add(new KeyValuePair<IEnumerator, float>(korutin, Time.time + (varakozas == null ? 0 : varakozas.seconds)));
			}
		}
		catch (Exception e)
		{
			hiba(e);
		}
	}

	// printed as Unity's console would, and the game goes on
	void hiba(Exception e)
	{
		string sor = e.GetType().Name + ": " + e.Message + " " + e.StackTrace.Split('\n')[0].Trim();
		hibak.Add(sor);
		kimenet.AppendLine(sor);
	}

	// the GUI point (origin top left) where the named object's collider (or position) is on the screen
	Vector3 kepernyopont(string nev)
	{
		GameObject go = GameObject.Find(nev);
		if (go == null)
		{
			kimenet.AppendLine("no object " + nev);
			return new Vector3(-1, -1, 0);
		}
		Collider c = go.GetComponent<Collider>();
		Vector3 p = GameObject.FindWithTag("MainCamera").camera.WorldToScreenPoint(go.transform.position + (c == null ? new Vector3(0, 0, 0) : c.center));
		return new Vector3(p.x, Screen.height - p.y, 0);
	}

	void eger(Vector3 pont)
	{
		Input.mousePosition = new Vector3(pont.x, Screen.height - pont.y, 0);
		Input.guiMousePosition = pont;
	}

	// press at one GUI point, move to the other in the given frames while held, release in the next frame
	void huz(Vector3 honnan, Vector3 hova, int lepesek)
	{
		eger(honnan);
		Input.mouseHeld = true;
		futtat(1);
		for (int k = 1; k <= lepesek; k++)
		{
			eger(honnan + (float)k / lepesek * (hova - honnan));
			futtat(1);
		}
		Input.mouseHeld = false;
		Input.mouseUp = true;
		futtat(1);
		Input.mouseUp = false;
	}

	// two touches around the screen's centre moving d pixels apart (negative: together) in 10 frames
	void csip(float d)
	{
		float kezdet = d < 0 ? 50 - d : 50;
		for (int k = 0; k <= 10; k++)
		{
			float tavolsag = kezdet + d * k / 10;
			Input.touches = new Touch[] { erintes(Screen.width / 2 - tavolsag / 2), erintes(Screen.width / 2 + tavolsag / 2) };
			futtat(1);
		}
		Input.touches = new Touch[0];
		futtat(1);
	}

	static Touch erintes(float x)
	{
		return new Touch { position = new Vector2(x, Screen.height / 2) };
	}

	void mutat()
	{
		GameObject kamera = GameObject.FindWithTag("MainCamera");
		kimenet.AppendLine("frame " + kepkockaszam + " screen " + Screen.width + "x" + Screen.height + (Screen.fullScreen ? " fullscreen" : " window"));
		if (kamera)
		{
			kimenet.AppendLine("camera " + kamera.transform.position);
		}
		foreach (string rajz in GUI.draws)
		{
			kimenet.AppendLine(rajz);
		}
		foreach (GUIText szoveg in GameObject.scene.Select(go => go.GetComponent<GUIText>()).Where(t => t != null))
		{
			kimenet.AppendLine("text " + szoveg.name + " " + szoveg.text + " " + szoveg.material.color);
		}
		foreach (string hang in AudioSource.played)
		{
			kimenet.AppendLine("sound " + hang);
		}
		AudioSource.played.Clear();
		GameObject kodobjektum = GameObject.Find("CubeKod");
		GameObject robi = GameObject.Find("RobotA");
		if (kodobjektum && robi)
		{
			scriptrobot kod = kodobjektum.GetComponent<scriptrobot>();
			int magassag = kod.magassag[kod.hanyadiklevel];
			kimenet.AppendLine("level " + (kod.hanyadiklevel + 1) + ": tipus/rotation of each tile, row by row");
			for (int i = 0; i < magassag; i++)
			{
				StringBuilder sor = new StringBuilder();
				for (int j = 0; j < kod.szelesseg[kod.hanyadiklevel]; j++)
				{
					sctalaj talaj = kod.talajokmatrixban[i, j].GetComponent<sctalaj>();
					sor.Append(" " + talaj.tipus + (talaj.szog == 0 ? string.Empty : "/" + talaj.szog));
				}
				kimenet.AppendLine(i + ":" + sor);
			}
			foreach (GameObject go in GameObject.scene.Where(go => go == robi || go.GetComponent<ellensegrobi>() != null))
			{
				kimenet.AppendLine(go.name + " " + go.transform.position + " on t" + (magassag - 1 - (int)Math.Round(go.transform.position.z)) + "i" + (int)Math.Round(go.transform.position.x) + "j");
			}
		}
	}

	void jelenet(string nev)
	{
		Application.levelToLoad = null;
		foreach (GameObject go in GameObject.scene.ToList())
		{
			UnityEngine.Object.Destroy(go);
		}
		korutinok.Clear();
		if (nev == "loading")
		{
			new GameObject("loading").AddComponent<loadingscript>();
		}
		else
		{
			robijelenet();
		}
	}

	// the scene "robi": CubeKod with every prefab and texture its scriptrobot reads, then the scene's other objects
	void robijelenet()
	{
		scriptrobot kod = new GameObject("CubeKod").AddComponent<scriptrobot>();
		Dictionary<string, int> tombmeretek = new Dictionary<string, int> { { "aksik", 12 }, { "tutok", 15 }, { "menuhatter", 3 }, { "levelhatter", 3 }, { "texlehetsegesfelbontasokno", 3 } };
		foreach (FieldInfo f in typeof(scriptrobot).GetFields())
		{
			if (typeof(Texture).IsAssignableFrom(f.FieldType))
			{
				f.SetValue(kod, kep(f.Name));
			}
			else if (f.FieldType.IsArray && typeof(Texture).IsAssignableFrom(f.FieldType.GetElementType()))
			{
				Array kepek = Array.CreateInstance(f.FieldType.GetElementType(), tombmeretek.ContainsKey(f.Name) ? tombmeretek[f.Name] : 10);
				for (int i = 0; i < kepek.Length; i++)
				{
					kepek.SetValue(kep(f.Name + i), i);
				}
				f.SetValue(kod, kepek);
			}
		}
		foreach (string nev in new string[] { "talaj", "venti", "barel", "cylinder", "computer", "plat" })
		{
			typeof(scriptrobot).GetField(nev).SetValue(kod, elotag(nev, true));
		}
		foreach (string nev in new string[] { "finish", "wall1", "wall2", "wall3", "wall4", "doboz", "reactor", "teleportfeny", "robbanasfust", "levels", "levelszamok", "platformway", "platformwayend" })
		{
			typeof(scriptrobot).GetField(nev).SetValue(kod, elotag(nev, false));
		}
		// the platform's track: sctalaj, but no collider
		kod.platformway.AddComponent<sctalaj>();
		kod.platformwayend.AddComponent<sctalaj>();
		for (int i = 1; i <= 4; i++)
		{
			GameObject teleport = elotag("teleport" + i, false);
			teleport.AddComponent<teleportkepvaltogato>();
			typeof(scriptrobot).GetField("teleport" + i).SetValue(kod, teleport);
		}
		kod.pipecek = new GameObject[16];
		for (int i = 0; i < 16; i++)
		{
			kod.pipecek[i] = elotag("pipec" + i, i < 14);
		}
		kod.ajtok = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			kod.ajtok[i] = elotag("ajto" + i, false);
			kod.ajtok[i].AddComponent<Animation>().clip = new AnimationClip();
		}
		kod.robifiu = elotag("robifiu", false);
		Collider robitest = kod.robifiu.AddComponent<Collider>();
		robitest.center = new Vector3(0, 0.5f, 0);
		robitest.size = new Vector3(0.8f, 1, 0.8f);
		kod.robiellenseg = elotag("robiellenseg", false);
		kod.robiellenseg.AddComponent<ellensegrobi>().robbanasfust = kod.robbanasfust;
		kod.lehetsegesfelbontasok = new int[3];
		kod.egyebbigyok = new GameObject[2500];
		kod.ellensegesrobik = new GameObject[50];
		kod.mozgoplat = new GameObject[10];
		kod.mozgokezdet = new int[10];
		kod.mozgoveg = new int[10];
		kod.levelkockak = new GameObject[150];
		kod.ajtoklistaban = new List<GameObject>();
		kod.gombhoz = new GUIStyle();
		kod.felirathoz = new GUIStyle();

		GameObject kamera = new GameObject("Main Camera");
		kamera.tag = "MainCamera";
		kamera.AddComponent<Camera>();
		kamera.AddComponent<kamerazoom>();
		foreach (string nev in new string[] { "menuhatter", "levelhatter" })
		{
			new GameObject(nev).AddComponent<Renderer>();
		}
		foreach (string nev in new string[] { "potty", "vonal1", "vonal2" })
		{
			new GameObject(nev).transform.position = new Vector3(-60, 0.7f, 0);
		}
		foreach (string nev in new string[] { "spacemusic", "saksi", "steleport2", "splatform", "steleport", "swin" })
		{
			new GameObject(nev).AddComponent<AudioSource>();
		}
		GameObject play = new GameObject("play");
		play.transform.position = new Vector3(-60.5f, 0.5f, -3.33f);
		play.AddComponent<Collider>().size = new Vector3(2.4f, 0.1f, 0.6f);
		GameObject alatta = new GameObject("t1000i1000j");
		alatta.transform.position = new Vector3(0, -1, 0);
		alatta.AddComponent<sctalaj>();
		alatta.AddComponent<Collider>().size = new Vector3(10000, 0.1f, 10000);
		GameObject fps = new GameObject("fps");
		fps.AddComponent<GUIText>();
		fps.AddComponent<fpscounter>();
	}

	static Texture2D kep(string nev)
	{
		return new Texture2D(1, 1) { name = nev };
	}

	// a prefab: a template outside the scene; tiles carry sctalaj and a flat collider
	static GameObject elotag(string nev, bool talaj)
	{
		GameObject elo = new GameObject(nev);
		GameObject.scene.Remove(elo);
		elo.AddComponent<Renderer>();
		if (talaj)
		{
			elo.AddComponent<sctalaj>();
			elo.AddComponent<Collider>().size = new Vector3(1, 0.1f, 1);
		}
		return elo;
	}
}
