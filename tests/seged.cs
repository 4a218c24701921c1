using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// helpers: the host started as a player starts the game, then typed commands
public static class seged
{
	static readonly int[,] lepes = { { -1, 0 }, { 0, 1 }, { 1, 0 }, { 0, -1 } };
	static readonly string[] billentyuk = { "w", "d", "s", "a" };

	// a new progress file says the last unlocked level (a given one is kept); the host runs the loading scene into the main menu
	public static gazda indit(int maxlevel = 1, string fajl = null)
	{
		if (fajl == null)
		{
			fajl = Path.GetTempFileName();
			File.WriteAllText(fajl, "maxhanyadiklevel=" + maxlevel + "\n");
		}
		gazda g = new gazda(fajl, 1);
		g.parancs("wait 160");
		return g;
	}

	// main menu -> level select -> tap play -> the tutorial screens clicked away
	public static scriptrobot palya(gazda g)
	{
		g.parancs("click 640 50");
		g.parancs("wait 2");
		g.parancs("tap play");
		g.parancs("wait 15");
		while (g.parancs("show").Contains(" tutok"))
		{
			g.parancs("click 640 360");
			g.parancs("wait 12");
		}
		return kod();
	}

	public static scriptrobot kod()
	{
		return GameObject.Find("CubeKod").GetComponent<scriptrobot>();
	}

	public static sctalaj talaj(int i, int j)
	{
		return kod().talajokmatrixban[i, j].GetComponent<sctalaj>();
	}

	public static int[] robihol()
	{
		scriptrobot k = kod();
		Vector3 p = GameObject.Find("RobotA").transform.position;
		return new int[] { k.magassag[k.hanyadiklevel] - 1 - (int)Math.Round(p.z), (int)Math.Round(p.x) };
	}

	// taps a path piece until it is open to each direction given (0 up, 1 right, 2 down, 3 left)
	public static void fordit(gazda g, int i, int j, params int[] iranyok)
	{
		for (int k = 0; k < 4 && !iranyok.All(d => talaj(i, j).flowing[d] == 1); k++)
		{
			g.parancs("tap t" + i + "i" + j + "j");
		}
	}

	// a key press, then the frames until the robot stands still again
	public static void lep(gazda g, string billentyu)
	{
		g.parancs("key " + billentyu);
		for (int k = 0; k < 500 && (kod().kuszaskezdes || kod().eppmostteleportularobi); k++)
		{
			g.parancs("wait 1");
		}
	}

	// the battery as the HUD draws it
	public static int akku(gazda g)
	{
		string kep = g.parancs("show");
		Match egyes = Regex.Match(kep, "label 130,52,50,50 numaksi(piros)?(\\d)");
		Match tizes = Regex.Match(kep, "label 100,52,50,50 numaksi(\\d)");
		return (tizes.Success ? 10 * int.Parse(tizes.Groups[1].Value) : 0) + int.Parse(egyes.Groups[2].Value);
	}

	// the loaded level played to its finish along its route
	public static void vegigjatszik(gazda g)
	{
		Dictionary<int, int> merre = utvonal(g);
		for (int lepesek = 0; lepesek < 200 && !kod().levelvege; lepesek++)
		{
			int[] r = robihol();
			lep(g, billentyuk[merre[r[0] * 100 + r[1]]]);
		}
	}

	// the route from the robot to the finish over walkable tiles (a teleport leads to its pair), every path piece
	// on it turned to join its neighbours; gives the way on from each tile (i * 100 + j)
	public static Dictionary<int, int> utvonal(gazda g)
	{
		scriptrobot k = kod();
		int mag = k.magassag[k.hanyadiklevel];
		int szel = k.szelesseg[k.hanyadiklevel];
		int[] r = robihol();
		// a state: tile * 5 + the side the robot came in (4: none); each reached state: the state before and the way taken
		Dictionary<int, int[]> honnan = new Dictionary<int, int[]>();
		Queue<int> sor = new Queue<int>();
		sor.Enqueue((r[0] * 100 + r[1]) * 5 + 4);
		honnan[sor.Peek()] = new int[] { -1, -1 };
		while (sor.Count > 0)
		{
			int allapot = sor.Dequeue();
			int i = allapot / 500, j = allapot / 5 % 100, be = allapot % 5;
			for (int d = 0; d < 4; d++)
			{
				int ni = i + lepes[d, 0], nj = j + lepes[d, 1];
				if (ni < 0 || nj < 0 || ni >= mag || nj >= szel || !lephet(talaj(ni, nj).tipus) || !nyithato(talaj(i, j), be, d))
				{
					continue;
				}
				int tipus = talaj(ni, nj).tipus;
				int uj = (ni * 100 + nj) * 5 + (d + 2) % 4;
				if (tipus >= 50 && tipus <= 57)
				{
					int par = Enumerable.Range(0, mag * szel).First(c => talaj(c / szel, c % szel).tipus == (tipus ^ 1));
					uj = (par / szel * 100 + par % szel) * 5 + 4;
				}
				if (!honnan.ContainsKey(uj))
				{
					honnan[uj] = new int[] { allapot, d };
					sor.Enqueue(uj);
				}
			}
		}
		int vege = honnan.Keys.First(a => a / 5 == k.celi * 100 + k.celj);
		Dictionary<int, int> merre = new Dictionary<int, int>();
		for (int a = vege; honnan[a][0] >= 0; a = honnan[a][0])
		{
			int elozo = honnan[a][0], d = honnan[a][1];
			merre[elozo / 5] = d;
			sctalaj t = talaj(elozo / 500, elozo / 5 % 100);
			for (int x = 0; x < 4 && t.tipus > 3 && t.tipus <= 18 && !(t.flowing[d] == 1 && (elozo % 5 == 4 || t.flowing[elozo % 5] == 1)); x++)
			{
				g.parancs("tap t" + elozo / 500 + "i" + elozo / 5 % 100 + "j");
			}
		}
		return merre;
	}

	static bool lephet(int tipus)
	{
		return (tipus > 3 && tipus <= 18) || (tipus >= 40 && tipus <= 42) || (tipus >= 50 && tipus <= 79) || tipus == 95 || tipus == 96;
	}

	// whether the tile can be open both ways (a path piece turned, any other as it lies)
	static bool nyithato(sctalaj t, int be, int ki)
	{
		for (int k = 0; k < (t.tipus > 3 && t.tipus <= 18 ? 4 : 1); k++)
		{
			if (t.flowing[(ki + 4 - k) % 4] == 1 && (be == 4 || t.flowing[(be + 4 - k) % 4] == 1))
			{
				return true;
			}
		}
		return false;
	}
}
