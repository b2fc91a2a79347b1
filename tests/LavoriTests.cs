/*
 * Each test restarts the game on a level through Gioco.Avvia, with level 0 holding the menu and
 * level 1 the main game, and then drives it. It taps objects by name, advances game time with
 * Aspetta and asserts on UpgradeData's static totals, PlayerPrefs, scene objects and the recorded
 * plays and states of sounds and animators. The upgrade data is reset on every start, so a test
 * only sees the values it sets itself plus the starting ones.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Gioco;

/// <summary>One test for each job of the game, through the example's scenes.</summary>
public class LavoriTests
{
	[Fact]
	public void NewGame_PlaysLoaderThenLoadsMainWithCaricaZero()
	{
		Avvia(0);
		// Set to 1 first, so that the final check shows New Game writes 0 rather than leaving the
		// key as it was.
		PlayerPrefs.SetInt("carica", 1);
		Assert.True(Tocca("NewGame"));
		Assert.Equal(1, Di<AudioSource>("NewGame").plays);
		Assert.Equal("Scendi", Di<Animator>("MenuContainer").state);
		// The menu scene is still loaded at 0.9 s; by 1.1 s Main has replaced it.
		Aspetta(0.9f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Aspetta(0.2f);
		Assert.Equal("Main", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("carica"));
	}

	[Fact]
	public void Continue_GreyedWithoutSave_ThenBringsSavedProgressBack()
	{
		Avvia(0);
		Assert.False(Tocca("Continue"));
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f), Di<SpriteRenderer>("Continue").color);
		// Two taps at the starting oroPerClick of 1 make 2 gold, and five seconds is enough for
		// the save that the restart reads back.
		Tocca("NewGame");
		Aspetta(1.1f);
		Tocca("MinieraOro");
		Tocca("MinieraOro");
		Aspetta(5);

		// Restarting with the same folder resets UpgradeData to 0 but keeps the save file, so the
		// 2 gold can only come from Continue, which also sets carica to 1.
		Avvia(0, Application.persistentDataPath);
		Assert.Equal(0UL, UpgradeData.oro);
		Assert.True(Tocca("Continue"));
		Aspetta(1.1f);
		Assert.Equal("Main", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("carica"));
		Assert.Equal(2UL, UpgradeData.oro);
	}

	[Fact]
	public void MenuContainer_PlaysEsciOverMainAndGoes_NoDestroyOnLoadStays()
	{
		Avvia(0);
		Tocca("NewGame");
		Aspetta(1.1f);
		// The menu's own buttons are gone once Main loads, while MenuContainer lives on to play
		// its exit animation over the new scene.
		Assert.Null(GameObject.Find("NewGame"));
		Assert.Equal("Scendi", Di<Animator>("MenuContainer").state);
		Aspetta(0.5f);
		Assert.Equal("esci", Di<Animator>("MenuContainer").state);
		Aspetta(4.7f);
		Assert.Equal(2, Di<Animator>("MenuContainer").plays);
		Assert.NotNull(GameObject.Find("MenuContainer"));
		// About 6.8 s after New Game the container has played its two states and been removed;
		// Musica is still there afterwards.
		Aspetta(0.5f);
		Assert.Null(GameObject.Find("MenuContainer"));
		Assert.NotNull(GameObject.Find("Musica"));
	}

	[Fact]
	public void GoldMine_TapAddsPerClickWithNumber_AutoClickEveryFiveSeconds()
	{
		Avvia(1);
		// Setting the click and auto-click values to different numbers shows which one produced
		// each gain: 3 from the tap, then 3 + 7 = 10 once the 5 s timer fires between 4.9 s and
		// 5.1 s.
		UpgradeData.oroPerClick = 3;
		UpgradeData.oroAutoClick = 7;
		Tocca("MinieraOro");
		Assert.Equal(3UL, UpgradeData.oro);
		Assert.Equal("+ 3", Attivi("MineNumber(Clone)").Single().GetComponent<TextMesh>().text);
		Aspetta(4.9f);
		Assert.Equal(3UL, UpgradeData.oro);
		Aspetta(0.2f);
		Assert.Equal(10UL, UpgradeData.oro);
		Assert.Equal("+ 7", Attivi("MineNumber(Clone)").Single().GetComponent<TextMesh>().text);
	}

	[Fact]
	public void OrangeMine_TapAddsPerClickWithNumber_AutoClickEveryTenSeconds()
	{
		Avvia(1);
		// oroPerClick is set as well, so that oro staying at 0 shows the orange mine never pays
		// gold; 4 + 9 = 13 after the 10 s timer.
		UpgradeData.oroPerClick = 3;
		UpgradeData.arancioPerClick = 4;
		UpgradeData.arancioAutoClick = 9;
		Tocca("MinieraArancio");
		Assert.Equal(4UL, UpgradeData.arancio);
		Assert.Equal("+ 4", Attivi("MineNumberArancio(Clone)").Single().GetComponent<TextMesh>().text);
		Aspetta(9.9f);
		Assert.Equal(4UL, UpgradeData.arancio);
		Aspetta(0.2f);
		Assert.Equal(13UL, UpgradeData.arancio);
		Assert.Equal(0UL, UpgradeData.oro);
	}

	[Fact]
	public void Counters_EaseToTheFormattedTotals()
	{
		Avvia(1);
		UpgradeData.oro = 12345;
		UpgradeData.arancio = 1234567;
		// One frame in, the counter is still easing up, here at 6k17, about half of 12345; after
		// half a second it shows the full 12k34.
		Aspetta(1 / 60f);
		Assert.Equal("6k17", Di<TextMesh>("ContatoreOro").text);
		Aspetta(0.5f);
		Assert.Equal("12k34", Di<TextMesh>("ContatoreOro").text);
		Assert.Equal("1M23k", Di<TextMesh>("ContatoreArancio").text);
		Assert.Equal("GUI", Di<Renderer>("ContatoreOro").sortingLayerName);
		Assert.Equal("TextOnGUI", Di<Renderer>("Descrizione").sortingLayerName);
		// 16999999 has eight digits, so it prints as the first two, then M, then the next two and
		// k.
		UpgradeData.oro = 16999999;
		UpgradeData.arancio = 16999999;
		Aspetta(1);
		Assert.Equal("16M99k", Di<TextMesh>("ContatoreOro").text);
		Assert.Equal("16M99k", Di<TextMesh>("ContatoreArancio").text);
	}

	[Fact]
	public void ShopButton_OpensAndClosesTheShop()
	{
		Avvia(1);
		Tocca("BottoneShop");
		Aspetta(0.2f);
		// Open puts the shop at y = -2 and closed puts it back at y = -20; each tap plays the
		// button sound.
		Assert.Equal(new Vector3(0, -2, 0), GameObject.Find("Negozio").transform.position);
		Tocca("BottoneShop");
		Aspetta(0.2f);
		Assert.Equal(new Vector3(0, -20, 0), GameObject.Find("Negozio").transform.position);
		Assert.Equal(2, Di<AudioSource>("BottoneShop").plays);
	}

	[Fact]
	public void PageArrows_MoveBetweenZeroAndMaxPagina_GreyedAtTheEnds()
	{
		Avvia(1);
		Color grigio = new Color(0.5f, 0.5f, 0.5f);
		Tocca("arrowLeft");
		Assert.Equal(0, Di<MuoviPagine>("Pagine").numeroPagina);
		Assert.Equal(grigio, Di<SpriteRenderer>("arrowLeft").color);
		// Four taps against three steps from page 0 to page 3: the fourth, at the greyed end,
		// neither moves the page nor plays a sound, hence 3 plays.
		for (int i = 0; i < 4; i++)
			Tocca("arrowRight");
		Aspetta(1);
		Assert.Equal(3, Di<MuoviPagine>("Pagine").numeroPagina);
		Assert.Equal(grigio, Di<SpriteRenderer>("arrowRight").color);
		Assert.Equal(Color.white, Di<SpriteRenderer>("arrowLeft").color);
		// Page 3 sits at x = -75.3, that is 25.1 to the left for each page.
		Assert.Equal(-75.3f, GameObject.Find("Pagine").transform.position.x, 2);
		Assert.Equal(3, Di<AudioSource>("arrowRight").plays);
	}

	[Fact]
	public void UpgradeIcon_FillsThePanel_ColoursFollowOwnership()
	{
		Avvia(1);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f), Di<SpriteRenderer>("click02").color);
		// click02 stays grey until its prerequisite click01 is owned; adding click01 makes the tap
		// fill the panel.
		UpgradeData.upgradeAttivati.Add("click01");
		Tocca("click02");
		Aspetta(1 / 60f);
		Assert.Equal("Piccone rinforzato: +30 oro a tocco", Di<TextMesh>("Descrizione").text);
		// A gold cost of 1500 shown through the counter format as 1k50.
		Assert.Equal("1k50", Di<TextMesh>("CostoOro").text);
		Assert.Equal("200", Di<TextMesh>("CostoArancio").text);
		Assert.Equal(new Vector3(-2, -2, 0), GameObject.Find("Attivazione").transform.position);
		Assert.Equal(new Color(0, 1, 0), Di<SpriteRenderer>("click01").color);
		Assert.Equal(Color.white, Di<SpriteRenderer>("click02").color);
	}

	[Fact]
	public void BottoneBuy_EnoughOfBoth_AppliesEffectTakesCostsRecordsName()
	{
		Avvia(1);
		UpgradeData.oro = 25;
		// With 25 gold, click01 takes 10, leaving 15, and raises oroPerClick from 1 to 6.
		Tocca("click01");
		Tocca("BottoneBuy");
		Assert.Equal(6u, UpgradeData.oroPerClick);
		Assert.Equal(15UL, UpgradeData.oro);
		Assert.Contains("click01", UpgradeData.upgradeAttivati);
		// The name is recorded once, and it is the only entry in the list.
		Assert.All(UpgradeData.upgradeAttivati, nome => Assert.Equal("click01", nome));
		Assert.Equal("ok", Di<AudioSource>("BottoneBuy").clip.name);
	}

	[Fact]
	public void AttivazioneOggetti_BoughtMineRevealsItsBuildings()
	{
		Avvia(1);
		// 50 gold and 20 orange are what miniera01 costs, as the refusal test shows with 49 gold.
		UpgradeData.oro = 50;
		UpgradeData.arancio = 20;
		Tocca("miniera01");
		Tocca("BottoneBuy");
		Aspetta(1 / 60f);
		// Buying miniera01 reveals Edificio0 and Edificio1 but not the next level's building.
		Assert.Single(Attivi("Edificio0"));
		Assert.Single(Attivi("Edificio1"));
		Assert.Empty(Attivi("Edificio2"));
	}

	[Fact]
	public void Cannon_ShootsAtTheCrosshairForOroPerClick_UntilTappedAgain()
	{
		Avvia(1);
		UpgradeData.oro = 100;
		// Taps the cannon on, then places the crosshair; one second of fire at oroPerClick 1 costs
		// 2 gold, so two shots went out.
		Spara(1, 3);
		Aspetta(1);
		Assert.Equal(98UL, UpgradeData.oro);
		Assert.Equal(new Vector3(1, 3, 0), Attivi("Proiettile(Clone)").First().transform.position);
		// A second tap stops firing and removes the crosshair, so the total stays at 98 for the
		// next two seconds.
		Tocca("Cannone");
		Aspetta(0.1f);
		Assert.Null(GameObject.Find("mirino"));
		Aspetta(2);
		Assert.Equal(98UL, UpgradeData.oro);
	}

	[Fact]
	public void EnemyWave_OneShipASecond_AliveAtTheEndSteals()
	{
		Avvia(1);
		UpgradeData.frequenzaNemici = 2;
		UpgradeData.numeroNemici = 2;
		UpgradeData.oro = 1000;
		UpgradeData.arancio = 1000;
		UpgradeData.arancioPerClick = 2;
		// The spawner fires at 2 s and plays its sound, then the wave releases one ship per
		// second.
		Aspetta(2.05f);
		UpgradeData.frequenzaNemici = 60;
		Assert.Equal(1, Di<AudioSource>("NemiciSpawner").plays);
		Assert.Empty(Attivi("Nemico(Clone)"));
		Aspetta(1);
		Assert.Single(Attivi("Nemico(Clone)"));
		Aspetta(1);
		// Each ship's kind is taken as the digit that ends its sprite name; the theft below scales
		// with that sum.
		int tipi = Attivi("Nemico(Clone)").Sum(n => n.GetComponent<SpriteRenderer>().sprite.name.Last() - '0');
		Assert.Equal(2, Attivi("Nemico(Clone)").Count);
		Aspetta(7);
		Assert.Empty(Attivi("Nemico(Clone)"));
		// Each unit of kind takes 10 gold and 20 orange here, the orange share being doubled by
		// arancioPerClick = 2.
		Assert.Equal(1000UL - (ulong)(tipi * 10), UpgradeData.oro);
		Assert.Equal(1000UL - (ulong)(tipi * 20), UpgradeData.arancio);
	}

	[Fact]
	public void Glider_ShotDownPaysTenToHundredTimesPerClick()
	{
		Avvia(1);
		// Frequency 1 brings a glider within the first second; 100 keeps a second one away for the
		// rest of the test.
		UpgradeData.frequenzaDeltaplano = 1;
		UpgradeData.forzaCannone = 100;
		Aspetta(1);
		UpgradeData.frequenzaDeltaplano = 100;
		Assert.NotNull(GameObject.Find("Deltaplano"));
		Spara(0, 6);
		Aspetta(5);
		Assert.Null(GameObject.Find("Deltaplano"));
		// Host.objects still holds the glider after it leaves the scene tree, so its animator can
		// be checked for the death flag.
		Assert.True(Host.objects.Single(o => o.name == "Deltaplano").GetComponent<Animator>().GetBool("morto"));
		Assert.InRange(UpgradeData.arancio, 10UL, 100UL);
	}

	[Fact]
	public void SaveLoad_SavesEveryFiveSeconds()
	{
		Avvia(1);
		UpgradeData.oro = 4242;
		string file = Application.persistentDataPath + "/playerProgress.dat";
		// No file exists before the 5 s save; just after it the file holds the gold as XML.
		Aspetta(4.9f);
		Assert.False(File.Exists(file));
		Aspetta(0.2f);
		Assert.Contains("<oro>4242</oro>", File.ReadAllText(file));
	}

	[Fact]
	public void ResetButton_PutsStartingValuesBackAndReloadsMain()
	{
		Avvia(1);
		GameObject vecchio = GameObject.Find("MinieraOro");
		UpgradeData.oro = 500;
		UpgradeData.oroPerClick = 9;
		UpgradeData.rubatoNemici = 3;
		UpgradeData.upgradeAttivati.Add("click01");
		PlayerPrefs.SetInt("carica", 1);
		// Reset restores the starting values (0 gold, 1 per click, 10 for rubatoNemici, no
		// upgrades), writes carica 0 and reloads Main, so the old mine object is replaced by a new
		// one.
		Tocca("Reset");
		Aspetta(1 / 60f);
		Assert.Equal(0UL, UpgradeData.oro);
		Assert.Equal(1u, UpgradeData.oroPerClick);
		Assert.Equal(10, UpgradeData.rubatoNemici);
		Assert.Empty(UpgradeData.upgradeAttivati);
		Assert.Equal(0, PlayerPrefs.GetInt("carica"));
		Assert.DoesNotContain(vecchio, Host.objects);
		Assert.NotNull(GameObject.Find("MinieraOro"));
	}

	[Fact]
	public void AdMobCall_BannerCycleFifteenSecondsAfterAWave()
	{
		Avvia(1);
		// The wave starts at 1 s; the banner is expected 15 s later, hence false at 15.9 s and
		// true at 16.2 s, with the shop opened in between.
		UpgradeData.frequenzaNemici = 1;
		Aspetta(1.1f);
		UpgradeData.frequenzaNemici = 60;
		Tocca("BottoneShop");
		Aspetta(14.8f);
		Assert.False(Di<AdmobVNTIS>("AdmobVNTISObject").bannerShown);
		Aspetta(0.3f);
		Assert.True(Di<AdmobVNTIS>("AdmobVNTISObject").bannerShown);
		// Real time for the connectivity worker to answer; after that the background is shown, the
		// shop is forced shut, the mine is moved off to y = 20 and the shop button refuses taps.
		AspettaRisposta(500);
		Assert.NotNull(GameObject.Find("advertBackGround"));
		Assert.False(Di<ShopButton>("BottoneShop").menuAperto);
		Assert.Equal(20, GameObject.Find("MinieraOro").transform.position.y);
		Assert.False(Tocca("BottoneShop"));
		// Seven seconds later the banner is hidden, the background is gone and the orange mine is
		// back at its place, so the shop button works again.
		Aspetta(7);
		Assert.False(Di<AdmobVNTIS>("AdmobVNTISObject").bannerShown);
		Assert.Null(GameObject.Find("advertBackGround"));
		Assert.Equal(3.549383f, GameObject.Find("MinieraArancio").transform.position.y);
		Assert.True(Tocca("BottoneShop"));
	}

	[Fact]
	public void AdMobCallInterstitial_AskedEveryThirtySeconds()
	{
		Avvia(1);
		// The interstitial is asked for once at 30 s: not yet at 29.9 s, once at 30.1 s.
		Aspetta(29.9f);
		Assert.Equal(0, Di<AdmobVNTIS_Interstitial>("AdmobVNTISInterstitialObject").shown);
		Aspetta(0.2f);
		Assert.Equal(1, Di<AdmobVNTIS_Interstitial>("AdmobVNTISInterstitialObject").shown);
	}

	[Fact]
	public void AdButtons_EachClickCallsThePlugIn()
	{
		Avvia(1);
		AdmobVNTIS banner = Di<AdmobVNTIS>("AdmobVNTISObject");
		// These buttons are GUI objects reached through Host.Click, not tap gestures; each
		// assertion reads what the plug-in was last asked to do.
		Host.Click(GameObject.Find("ShowBanner"));
		Assert.True(banner.bannerShown);
		Assert.Equal("240 144", Di<GUIText>("ShowBanner").text);
		Host.Click(GameObject.Find("HideBanner"));
		Assert.False(banner.bannerShown);
		Host.Click(GameObject.Find("ShowMargin"));
		Assert.Equal("setMargins 0.3 0.3", banner.asked);
		Host.Click(GameObject.Find("ShowMarginAndThenAlign"));
		Assert.Equal("setRules ALIGN_PARENT_BOTTOM", banner.asked);
		Host.Click(GameObject.Find("ShowRules"));
		Assert.Equal("setRules ALIGN_PARENT_LEFT CENTER_VERTICAL", banner.asked);
		Host.Click(GameObject.Find("LoadInterstitial"));
		Assert.Equal(1, Di<AdmobVNTIS_Interstitial>("AdmobVNTISInterstitialObject").shown);
	}
}
