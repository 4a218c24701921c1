using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// a level: started, its tiles turned, the robot moved, won or lost, paused, the camera; and every level of palyak.txt
public class palyateszt
{
	[Fact]
	public void a_play_megepiti_a_palyat_a_tutorial_utan_indul_a_jatek()
	{
		gazda g = seged.indit();
		g.parancs("click 640 50");
		g.parancs("tap play");
		g.parancs("wait 15");
		Assert.Equal("t2i3j", seged.kod().talajokmatrixban[2, 3].name);
		Assert.Equal(new[] { 2, 2 }, seged.robihol());
		Assert.Contains("tutok11", g.parancs("show"));
		g.parancs("key d");
		Assert.Equal(new[] { 2, 2 }, seged.robihol());
		seged.palya(g);
		string kep = g.parancs("show");
		Assert.Contains("label 145,8,40,40 numlevel1", kep);
		Assert.Equal(50, seged.akku(g));
		seged.indit(2);
		g.parancs("click 640 50");
		g.parancs("tap play");
		g.parancs("wait 15");
		Assert.DoesNotContain("tutok", g.parancs("show"));
		Assert.Equal(1, seged.kod().hanyadiklevel);
	}

	[Fact]
	public void a_kattintas_90_fokkal_forditja_a_csempet_a_robot_alattit_nem()
	{
		gazda g = seged.indit();
		seged.palya(g);
		sctalaj sarok = seged.talaj(2, 3);
		int szog = sarok.szog;
		int[] nyitas = (int[])sarok.flowing.Clone();
		g.parancs("tap t2i3j");
		Assert.Equal((szog + 90) % 360, sarok.szog);
		Assert.Equal(new[] { nyitas[3], nyitas[0], nyitas[1], nyitas[2] }, sarok.flowing);
		Assert.Equal(sarok.szog, (int)sarok.transform.rotation.eulerAngles.y);
		g.parancs("tap t2i2j");
		g.parancs("tap t2i2j");
		Assert.Equal(0, seged.talaj(2, 2).szog);
		Assert.Empty(g.hibak);
	}

	[Fact]
	public void a_robot_csak_oda_lep_ahol_a_nyilasok_talalkoznak_es_minden_lepes_egy_akku()
	{
		gazda g = seged.indit();
		seged.palya(g);
		while (seged.talaj(2, 3).flowing[3] == 1)
		{
			g.parancs("tap t2i3j");
		}
		seged.lep(g, "d");
		Assert.Equal(new[] { 2, 2 }, seged.robihol());
		seged.lep(g, "w");
		Assert.Equal(new[] { 2, 2 }, seged.robihol());
		seged.fordit(g, 2, 3, 3, 2);
		seged.lep(g, "d");
		Assert.Equal(new[] { 2, 3 }, seged.robihol());
		Assert.Equal(49, seged.akku(g));
		seged.fordit(g, 3, 3, 1, 3);
		seged.fordit(g, 4, 3, 1, 3);
		g.parancs("drag RobotA t3i3j");
		g.parancs("wait 8");
		Assert.Equal(new[] { 2, 3 }, seged.robihol());
		seged.fordit(g, 3, 3, 0, 2);
		g.parancs("drag RobotA t3i3j");
		g.parancs("wait 8");
		Assert.Equal(new[] { 3, 3 }, seged.robihol());
		Assert.Equal(48, seged.akku(g));
		seged.lep(g, "a");
		Assert.Equal(new[] { 3, 3 }, seged.robihol());
	}

	[Fact]
	public void a_cel_utan_a_kovetkezo_palya_jon_a_haladas_megmarad()
	{
		string fajl = Path.GetTempFileName();
		gazda g = seged.indit(1, fajl);
		seged.palya(g);
		seged.vegigjatszik(g);
		g.parancs("wait 1");
		Assert.Contains("guiwin", g.parancs("show"));
		Assert.Contains("maxhanyadiklevel=2", File.ReadAllText(fajl));
		g.parancs("click 640 410");
		g.parancs("wait 3");
		Assert.Equal(1, seged.kod().hanyadiklevel);
		int[] robi = seged.robihol();
		Assert.Equal("waystart", seged.talaj(robi[0], robi[1]).renderer.material.mainTexture.name);
		string kep = g.parancs("show");
		Assert.DoesNotContain("guiwin", kep);
		Assert.Contains("label 145,8,40,40 numlevel2", kep);
	}

	[Fact]
	public void a_cel_menuje_a_fomenube_visz_az_50_palya_utan_a_vegkep_jon()
	{
		gazda g = seged.indit(50);
		seged.palya(g);
		seged.vegigjatszik(g);
		g.parancs("wait 1");
		string kep = g.parancs("show");
		Assert.Contains("guiend", kep);
		Assert.DoesNotContain("guiwin", kep);
		g.parancs("click 640 480");
		Assert.Contains("button 440,10,400,85", g.parancs("wait 1") + g.parancs("show"));
		Assert.False(GameObject.Find("RobotA"));
	}

	[Fact]
	public void ha_lemerul_az_akku_vege_a_menu_a_fomenube_visz()
	{
		gazda g = seged.indit();
		seged.palya(g);
		seged.fordit(g, 2, 3, 3);
		for (int k = 0; k < 25; k++)
		{
			seged.lep(g, "d");
			seged.lep(g, "a");
		}
		g.parancs("wait 1");
		Assert.Contains("guibattery", g.parancs("show"));
		g.parancs("click 640 480");
		Assert.Contains("button 440,10,400,85", g.parancs("wait 1") + g.parancs("show"));
		Assert.False(GameObject.Find("RobotA"));
	}

	[Fact]
	public void a_szunet_megallitja_az_ellenseget_az_ujrakezdes_ujratolti_a_palyat()
	{
		gazda g = seged.indit(10);
		seged.palya(g);
		g.parancs("wait 20");
		g.parancs("click 287 40");
		Vector3 hol = GameObject.Find("robiellenseg0").transform.position;
		g.parancs("wait 150");
		Assert.Contains("guimenu", g.parancs("show"));
		Assert.Equal(hol, GameObject.Find("robiellenseg0").transform.position);
		g.parancs("click 572 500");
		Assert.True(GameObject.Find("spacemusic").audio.mute);
		g.parancs("click 640 290");
		g.parancs("wait 150");
		Assert.NotEqual(hol, GameObject.Find("robiellenseg0").transform.position);
		seged.fordit(g, 2, 3, 1, 3);
		seged.lep(g, "d");
		Assert.NotEqual(new[] { 2, 2 }, seged.robihol());
		g.parancs("click 375 40");
		Assert.Contains("guireset", g.parancs("wait 1") + g.parancs("show"));
		g.parancs("click 770 435");
		Assert.DoesNotContain("guireset", g.parancs("wait 1") + g.parancs("show"));
		Assert.NotEqual(new[] { 2, 2 }, seged.robihol());
		g.parancs("click 375 40");
		g.parancs("click 560 435");
		g.parancs("wait 3");
		Assert.Equal(new[] { 2, 2 }, seged.robihol());
		Assert.Equal(50, seged.akku(g));
		g.parancs("click 287 40");
		g.parancs("click 640 390");
		Assert.Contains("button 440,10,400,85", g.parancs("wait 1") + g.parancs("show"));
		Assert.Empty(g.hibak);
	}

	[Fact]
	public void a_kamera_a_palya_hataran_belul_zoomol_gorget_es_visszater_a_robothoz()
	{
		gazda g = seged.indit();
		seged.palya(g);
		Transform kamera = GameObject.Find("Main Camera").transform;
		Vector3 robinal = kamera.position;
		g.parancs("key q 30");
		Assert.Equal(17.5f, kamera.position.y);
		g.parancs("key e 30");
		Assert.Equal(13.5f, kamera.position.y);
		g.parancs("drag t10i10j t10i1j");
		Assert.Equal(7.67f, kamera.position.x, 2);
		Assert.InRange(kamera.position.z, 3.13f, 7.86f);
		g.parancs("click 1248 680");
		Assert.Equal(robinal, kamera.position);
	}

	[Fact]
	public void minden_palya_betolt_egy_robottal_egy_cellal_es_elinditja_az_ellensegeket_es_platformokat()
	{
		for (int szint = 1; szint <= 50; szint++)
		{
			gazda g = seged.indit(szint);
			g.parancs("click 640 50");
			g.parancs("tap play");
			g.parancs("wait 3");
			scriptrobot kod = seged.kod();
			int mag = kod.magassag[szint - 1], szel = kod.szelesseg[szint - 1];
			sctalaj[] talajok = Enumerable.Range(0, mag * szel).Select(c => seged.talaj(c / szel, c % szel)).ToArray();
			Assert.Single(talajok, t => t.renderer.material.mainTexture != null && t.renderer.material.mainTexture.name == "waystart");
			Assert.Same(seged.talaj(kod.celi, kod.celj), Assert.Single(talajok, t => t.tipus == 96));
			Assert.Equal(mag * szel + kod.mozgoplatdarabszama + 1, kod.pipec);
			Assert.Equal(13, GameObject.Find("Main Camera").transform.position.y);
			Assert.All(kod.ellensegesrobik.Take(kod.ellensegesrobikdarabszama), e => Assert.NotNull(e.GetComponent<ellensegrobi>().sargarobi));
			Assert.All(kod.mozgoplat.Take(kod.mozgoplatdarabszama), p => Assert.Equal(0, p.GetComponent<teleplatformanim>().meheterobi));
			Assert.Empty(g.hibak);
		}
	}
}
