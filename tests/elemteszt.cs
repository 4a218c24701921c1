using System.Linq;
using UnityEngine;
using Xunit;

// the level features: doors and switches, teleports, chargers, moving platforms, enemies, animated tiles
public class elemteszt
{
	[Fact]
	public void a_kapcsolo_nyitja_es_zarja_az_ajtot_a_robot_csak_nyitott_ajton_megy_at()
	{
		gazda g = seged.indit(4);
		seged.palya(g);
		seged.utvonal(g);
		seged.lep(g, "d");
		seged.lep(g, "s");
		g.parancs("show");
		seged.lep(g, "d");
		GameObject ajto = GameObject.Find("a60");
		Assert.Equal(new[] { 4, 5 }, seged.robihol());
		Assert.True(ajto.animation.IsPlaying("open"));
		Assert.Equal("ajtooff0", seged.talaj(4, 5).renderer.material.mainTexture.name);
		Assert.Contains("sound splatform", g.parancs("show"));
		seged.lep(g, "d");
		Assert.Equal(new[] { 4, 5 }, seged.robihol());
		g.parancs("wait 30");
		seged.lep(g, "a");
		seged.lep(g, "d");
		Assert.True(ajto.animation.IsPlaying("close"));
		Assert.False(ajto.GetComponent<ajtonyitogatoscript>().nyitvae);
		Assert.Equal("ajtoon0", seged.talaj(4, 5).renderer.material.mainTexture.name);
		g.parancs("wait 40");
		seged.lep(g, "d");
		Assert.Equal(new[] { 4, 5 }, seged.robihol());
		seged.lep(g, "a");
		seged.lep(g, "d");
		g.parancs("wait 40");
		seged.lep(g, "d");
		Assert.Equal(new[] { 4, 8 }, seged.robihol());
	}

	[Fact]
	public void a_zarodo_ajtoba_lepo_ellenseg_visszafordul()
	{
		gazda g = seged.indit(13);
		seged.palya(g);
		seged.utvonal(g);
		seged.lep(g, "d");
		seged.lep(g, "s");
		seged.lep(g, "d");
		ellensegrobi ellenseg = GameObject.Find("robiellenseg0").GetComponent<ellensegrobi>();
		for (int k = 0; k < 5000 && !(ellenseg.butaajto != null && ellenseg.kuszaskezdes); k++)
		{
			g.parancs("wait 1");
		}
		Assert.Equal(3, ellenseg.melyikirany);
		seged.lep(g, "a");
		seged.lep(g, "d");
		g.parancs("wait 1");
		Assert.Equal(1, ellenseg.melyikirany);
		g.parancs("wait 150");
		Assert.True(ellenseg.transform.position.x >= 7);
		Assert.False(seged.kod().gameoverellensegesrobi);
	}

	[Fact]
	public void a_teleport_a_parjahoz_viszi_a_robotot_fennyel_es_hanggal()
	{
		gazda g = seged.indit(5);
		seged.palya(g);
		seged.utvonal(g);
		g.parancs("key d");
		g.parancs("wait 10");
		Assert.True(GameObject.Find("kismano"));
		g.parancs("wait 40");
		Assert.Equal(new[] { 8, 3 }, seged.robihol());
		Assert.True(GameObject.Find("kismano2"));
		Assert.False(GameObject.Find("kismano"));
		Assert.Contains("sound steleport2", g.parancs("show"));
		seged.vegigjatszik(g);
		Assert.Contains("guiwin", g.parancs("wait 1") + g.parancs("show"));
		Assert.False(GameObject.Find("kismano2"));
	}

	[Fact]
	public void a_tolto_csak_eloszor_ad_50_et()
	{
		gazda g = seged.indit(7);
		seged.palya(g);
		seged.utvonal(g);
		seged.lep(g, "d");
		seged.lep(g, "s");
		g.parancs("show");
		seged.lep(g, "a");
		Assert.Single(g.parancs("show").Split('\n'), s => s == "sound saksi");
		Assert.Equal(new[] { 3, 1 }, seged.robihol());
		Assert.Equal(50 - 22 + 50, seged.akku(g));
		Assert.False(seged.talaj(3, 5).GetComponent<teleaksibigyo>().valtogassaakepeket);
		g.parancs("wait 5");
		Assert.Equal("CargerAnim23", seged.talaj(3, 5).renderer.material.mainTexture.name);
		seged.lep(g, "d");
		Assert.DoesNotContain("sound saksi", g.parancs("show"));
		Assert.Equal(78 - 10, seged.akku(g));
	}

	[Fact]
	public void a_mozgo_platform_ingazik_es_atviszi_a_robotot()
	{
		gazda g = seged.indit(8);
		seged.palya(g);
		seged.fordit(g, 2, 3, 1, 3);
		seged.fordit(g, 2, 4, 2, 3);
		seged.fordit(g, 3, 4, 0, 2);
		seged.fordit(g, 4, 4, 0, 2);
		seged.fordit(g, 5, 4, 0, 1);
		seged.fordit(g, 5, 9, 1, 3);
		seged.fordit(g, 5, 10, 2, 3);
		seged.lep(g, "d");
		seged.lep(g, "s");
		Assert.Equal(new[] { 5, 4 }, seged.robihol());
		teleplatformanim platform = seged.kod().mozgoplat[0].GetComponent<teleplatformanim>();
		int allapot = platform.meheterobi, hossz = -1000;
		for (int k = 0; k < 600; k++, hossz++)
		{
			g.parancs("wait 1");
			if (platform.meheterobi != allapot)
			{
				Assert.True(hossz < 0 || hossz == 101 || (allapot % 2 == 0 && hossz >= 30 && hossz <= 31));
				Assert.Equal(allapot == 0 ? 8 : allapot == 2 ? 5 : platform.transform.position.x, platform.transform.position.x);
				allapot = platform.meheterobi;
				hossz = 0;
			}
		}
		while (platform.meheterobi != 3)
		{
			g.parancs("wait 1");
		}
		Assert.Equal(5, platform.transform.position.x);
		g.parancs("tap w5i6j");
		g.parancs("tap w5i8j");
		Assert.Empty(g.hibak);
		seged.lep(g, "d");
		Assert.True(platform.robirajtaemozgoplaton);
		while (platform.meheterobi != 1)
		{
			g.parancs("wait 1");
		}
		Assert.Equal(new[] { 5, 8 }, seged.robihol());
		seged.lep(g, "d");
		Assert.Equal(new[] { 5, 10 }, seged.robihol());
		Assert.False(platform.robirajtaemozgoplaton);
	}

	[Fact]
	public void az_ellensegek_jart_csempen_vandorolnak_kulon_es_a_robothoz_erve_robbannak()
	{
		gazda g = seged.indit(10);
		scriptrobot kod = seged.palya(g);
		for (int k = 0; k < 1500; k++)
		{
			g.parancs("wait 1");
			Assert.Equal(2, Enumerable.Range(0, 10000).Count(c => kod.ellensegesrobikhol[c / 100, c % 100] == 7));
			foreach (ellensegrobi e in new[] { "robiellenseg0", "robiellenseg1" }.Select(n => GameObject.Find(n).GetComponent<ellensegrobi>()))
			{
				sctalaj alatta = seged.talaj(kod.magassag[9] - 1 - (int)e.transform.position.z, (int)e.transform.position.x);
				Assert.True(alatta.tipus > 3 && alatta.tipus <= 18);
			}
		}
		seged.utvonal(g);
		while (seged.talaj(6, 6).flowing[0] == 1)
		{
			g.parancs("tap t6i6j");
		}
		seged.lep(g, "d");
		seged.lep(g, "s");
		Assert.Equal(new[] { 5, 6 }, seged.robihol());
		for (int k = 0; k < 5000 && !kod.gameoverellensegesrobi; k++)
		{
			g.parancs("wait 1");
		}
		Assert.True(GameObject.Find("nagybumm"));
		Assert.Contains("guigameover", g.parancs("wait 1") + g.parancs("show"));
		g.parancs("click 640 410");
		g.parancs("wait 3");
		Assert.False(GameObject.Find("nagybumm"));
		Assert.Equal(new[] { 2, 2 }, seged.robihol());
		Assert.True(GameObject.Find("robiellenseg0") && GameObject.Find("robiellenseg1"));
		Assert.Equal(50, seged.akku(g));
	}

	[Fact]
	public void a_teleport_a_tolto_es_a_platform_kepkockarol_kepkockara_valt()
	{
		gazda g = seged.indit(18);
		scriptrobot kod = seged.palya(g);
		Renderer[] kepek = {
			kod.egyebbigyok.First(x => x.GetComponent<teleportkepvaltogato>() != null).renderer,
			Enumerable.Range(0, 29 * 13).Select(c => seged.talaj(c / 29, c % 29)).First(t => t.tipus == 95).renderer,
			kod.mozgoplat[0].renderer };
		string[] elotte = kepek.Select(r => r.material.mainTexture.name).ToArray();
		g.parancs("wait 2");
		string[] utana = kepek.Select(r => r.material.mainTexture.name).ToArray();
		Assert.Equal(new[] { "TeleportAnim", "CargerAnim", "PlatformAnim" }, elotte.Select(n => n.TrimEnd("0123456789".ToCharArray())));
		Assert.All(Enumerable.Range(0, 3), k => Assert.NotEqual(elotte[k], utana[k]));
	}
}
