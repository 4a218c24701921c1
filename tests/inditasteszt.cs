using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// the start, the main menu and its settings, credits, level select, FPS counter and pinch zoom
public class inditasteszt
{
	[Fact]
	public void a_splash_utan_3_masodperccel_a_fomenu_jon()
	{
		gazda g = new gazda(Path.GetTempFileName(), 1);
		Assert.Contains("draw 0,0,1024,768 splash_1024x768", g.parancs("wait 1") + g.parancs("show"));
		g.parancs("wait 140");
		Assert.Contains("splash_1024x768", g.parancs("show"));
		g.parancs("wait 20");
		string kep = g.parancs("show");
		Assert.DoesNotContain("splash", kep);
		Assert.Contains("button 440,10,400,85", kep);
		Assert.Empty(g.hibak);
	}

	[Fact]
	public void a_beallitasok_felbontast_hangot_es_teljes_kepernyot_valtanak_es_a_felbontas_megmarad()
	{
		string fajl = Path.GetTempFileName();
		gazda g = seged.indit(1, fajl);
		Assert.Equal(1280, Screen.width);
		g.parancs("click 200 50");
		Assert.Contains("draw 384,104,512,512 guisettings", g.parancs("show"));
		g.parancs("click 548 390");
		Assert.Equal(1024, Screen.width);
		Assert.Equal(768, Screen.height);
		Assert.Equal("menuhatter0", GameObject.Find("menuhatter").renderer.material.mainTexture.name);
		Assert.Equal(-10.35f, GameObject.Find("menuhatter").transform.localScale.x);
		Assert.Contains("milyenfelbontas=0", File.ReadAllText(fajl));
		bool teljes = Screen.fullScreen;
		g.parancs("click 664 284");
		Assert.Equal(!teljes, Screen.fullScreen);
		g.parancs("click 444 500");
		g.parancs("click 614 500");
		string kep = g.parancs("wait 1") + g.parancs("show");
		Assert.True(GameObject.Find("spacemusic").audio.mute);
		Assert.True(GameObject.Find("saksi").audio.mute && GameObject.Find("splatform").audio.mute);
		Assert.Contains("musicoff", kep);
		Assert.Contains("soundoff", kep);
		g.parancs("click 444 500");
		Assert.False(GameObject.Find("spacemusic").audio.mute);
		seged.indit(1, fajl);
		Assert.Equal(1024, Screen.width);
		Assert.Equal("levelhatter0", GameObject.Find("levelhatter").renderer.material.mainTexture.name);
	}

	[Fact]
	public void a_keszitok_kattintasra_nyilnak_es_zarulnak_a_kilepes_leallit()
	{
		gazda g = seged.indit();
		g.parancs("click 1000 50");
		Assert.Contains("guicredits", g.parancs("show"));
		g.parancs("click 640 360");
		Assert.DoesNotContain("guicredits", g.parancs("wait 1") + g.parancs("show"));
		Assert.False(g.vege);
		g.parancs("click 1200 700");
		Assert.True(g.vege);
	}

	[Fact]
	public void a_palyavalaszto_csak_a_megnyitott_palyak_kozott_huz_es_egyre_all_be()
	{
		gazda g = seged.indit(5);
		g.parancs("click 640 50");
		GameObject[] kockak = seged.kod().levelkockak.Where((x, i) => i % 3 == 0).ToArray();
		Assert.All(kockak, x => Assert.Equal("levels(Clone)", x.name));
		Assert.Equal(new[] { "levelfin", "levelfin", "levelfin", "levelfin", "levelakt", "levelunfin" }, kockak.Take(6).Select(x => x.renderer.material.mainTexture.name));
		Assert.Equal(-60.5f, kockak[4].transform.position.x);
		g.parancs("drag potty vonal1");
		g.parancs("wait 100");
		Assert.Equal(-60.5f, kockak[4].transform.position.x);
		g.parancs("drag vonal1 potty");
		g.parancs("wait 200");
		int hanyadik = seged.kod().mostanihanyadiklevel;
		Assert.InRange(hanyadik, 1, 4);
		Assert.Equal(-60.5f, kockak[hanyadik - 1].transform.position.x);
		g.parancs("click 60 40");
		Assert.Contains("button 440,10,400,85", g.parancs("wait 1") + g.parancs("show"));
		Assert.All(kockak, x => Assert.False(x));
	}

	[Fact]
	public void az_fps_szamlalo_a_kepkockak_idejebol_szamol()
	{
		gazda g = seged.indit();
		g.parancs("wait 30");
		Assert.Contains("text fps 50.00 FPS RGBA(0.000, 1.000, 0.000, 1.000)", g.parancs("show"));
	}

	[Fact]
	public void a_csippentes_emeli_es_sullyeszti_a_kamerat_15_es_50_kozott()
	{
		gazda g = seged.indit();
		Transform kamera = GameObject.Find("Main Camera").transform;
		g.parancs("pinch -300");
		Assert.Equal(25, kamera.position.y, 3);
		g.parancs("pinch 600");
		Assert.InRange(kamera.position.y, 15.001f, 17);
		g.parancs("pinch -2000");
		Assert.InRange(kamera.position.y, 40, 49.999f);
	}
}
