/*
 * Tests the rules the game's jobs depend on: number formatting by length, the object pool's reuse
 * and growth, the purchase checks, building prerequisites, crosshair limits, totals that stop at
 * zero, what loading does with bad or unwanted saves, and the connectivity check behind the
 * banner. The last two tests serve a page from a local HttpListener built by Pagina and answered
 * by Rispondi on a pool thread, and point the ad object's check address at it.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;
using static Gioco;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RegoleTests
{
	/// <summary>
	/// Up to three digits stay as they are; 4–6 digits keep the leading digits plus k and two more,
	/// 7–9 use M and k, 10–12 use B, three digits and M, and 13 digits fall back to the plain
	/// string.
	/// </summary>
	[Theory]
	[InlineData("123", "123")]
	[InlineData("1234", "1k23")]
	[InlineData("12345", "12k34")]
	[InlineData("123456", "123k45")]
	[InlineData("1234567", "1M23k")]
	[InlineData("12345678", "12M34k")]
	[InlineData("123456789", "123M45k")]
	[InlineData("1234567890", "1B234M")]
	[InlineData("12345678901", "12B345M")]
	[InlineData("123456789012", "123B456M")]
	[InlineData("1234567890123", "1234567890123")]
	public void NumeroFormattato_CutsEachLength(string numero, string atteso)
	{
		Assert.Equal(atteso, NumeroFormattato.FormattaNumero(numero));
	}

	[Fact]
	public void ObjectPooler_ReusesInactive_GrowsWhenAllowed_ElseNull()
	{
		Avvia(1);
		ObjectPooler pool = Di<ObjectPooler>("PoolNemici");
		// Asking again without activating returns the same inactive object.
		GameObject primo = pool.GetPooledObject();
		Assert.Same(primo, pool.GetPooledObject());
		// Activating what the pool hands out, starting with primo, uses all five existing objects,
		// so the next request makes a sixth, inactive one.
		for (int i = 0; i < 5; i++)
			pool.GetPooledObject().SetActive(true);
		GameObject nuovo = pool.GetPooledObject();
		Assert.False(nuovo.activeInHierarchy);
		Assert.Equal(6, Host.objects.Count(o => o.name == "Nemico(Clone)"));
		nuovo.SetActive(true);
		// With growth off and all six active, the pool returns null until one is deactivated
		// again.
		pool.willGrow = false;
		Assert.Null(pool.GetPooledObject());
		primo.SetActive(false);
		Assert.Same(primo, pool.GetPooledObject());
	}

	[Fact]
	public void BottoneBuy_RefusesUnselectedTooLittleMoneyAndOwned()
	{
		Avvia(1);
		AudioSource suono = Di<AudioSource>("BottoneBuy");
		UpgradeData.oro = 1000;
		// Nothing is selected yet, so the button does nothing, not even a sound.
		Tocca("BottoneBuy");
		Assert.Equal(0, suono.plays);
		Tocca("miniera01");
		Tocca("BottoneBuy");
		Assert.Equal("negato", suono.clip.name);
		// 49 gold is one short of miniera01's 50, so the buy is refused and oroPerClick stays 1.
		UpgradeData.oro = 49;
		UpgradeData.arancio = 20;
		Tocca("BottoneBuy");
		Assert.Equal("negato", suono.clip.name);
		Assert.Equal(1u, UpgradeData.oroPerClick);
		UpgradeData.oro = 100;
		Tocca("BottoneBuy");
		Assert.Equal("ok", suono.clip.name);
		// A second buy of an upgrade already owned is refused; the first one raised oroPerClick by
		// 25 to 26 and left 100 − 50 = 50 gold.
		UpgradeData.arancio = 20;
		Tocca("BottoneBuy");
		Assert.Equal("negato", suono.clip.name);
		Assert.Equal(26u, UpgradeData.oroPerClick);
		Assert.Equal(50UL, UpgradeData.oro);
		Aspetta(1 / 60f);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f), Di<SpriteRenderer>("BottoneBuy").color);
	}

	[Fact]
	public void UpgradeIcon_TapBeforePrerequisiteOnlyPlaysItsSound()
	{
		Avvia(1);
		Tocca("click02");
		Aspetta(1 / 60f);
		Assert.Equal(1, Di<AudioSource>("click02").plays);
		Assert.False(Di<Attivazione>("Attivazione").selected);
		Assert.Equal("0", Di<TextMesh>("CostoOro").text);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f), Di<SpriteRenderer>("click02").color);
	}

	[Fact]
	public void AttivazioneOggetti_ALevelShowsOnlyWithEveryEarlierOne()
	{
		Avvia(1);
		// miniera03 is owned without miniera02, so it adds nothing; exactly these five buildings
		// are expected to show.
		UpgradeData.upgradeAttivati.AddRange(new[] { "miniera01", "miniera03", "edificioviola01", "edificioviola02", "navicella01", "navicella02" });
		Aspetta(1 / 60f);
		string[] visibili = Host.objects.Where(o => o.activeInHierarchy && o.name.StartsWith("Edificio")).Select(o => o.name).ToArray();
		Assert.Equal(new[] { "Edificio0", "Edificio1", "Edificio6", "Edificio7", "Edificio22" }, visibili);
	}

	[Fact]
	public void Mirino_StaysWithinItsLimits()
	{
		Avvia(1);
		// (20, −10) is clamped to (8, −2).
		Spara(20, -10);
		Aspetta(1 / 60f);
		Assert.Equal(new Vector3(8, -2, 0), GameObject.Find("mirino").transform.position);
	}

	[Fact]
	public void Enemy_ShotDown_ExplodesAndStealsNothing()
	{
		Avvia(1);
		UpgradeData.forzaCannone = 100;
		UpgradeData.arancio = 1000;
		// The crosshair waits at (0, 4) before the ship arrives; a shot-down ship turns inactive
		// with its death flag and explosion sound, and the orange total is untouched.
		Spara(0, 4);
		UnaNave();
		Aspetta(7);
		GameObject nemico = Host.objects.First(o => o.name == "Nemico(Clone)");
		Assert.False(nemico.activeInHierarchy);
		Assert.True(nemico.GetComponent<Animator>().GetBool("morto"));
		Assert.Equal("esplosione", nemico.GetComponent<AudioSource>().clip.name);
		Assert.Equal(1000UL, UpgradeData.arancio);
	}

	[Fact]
	public void ShotsAndTheft_NeverTakeATotalBelowZero()
	{
		Avvia(1);
		UpgradeData.oro = 1;
		UpgradeData.arancio = 5;
		// The single gold goes on shots and the ship takes more orange than the 5 there are; both
		// totals end at 0 and do not wrap around the unsigned type.
		Spara(-8, -2);
		UnaNave();
		Aspetta(8);
		Assert.Equal(0UL, UpgradeData.oro);
		Assert.Equal(0UL, UpgradeData.arancio);
	}

	[Fact]
	public void Glider_EscapingPaysNothing()
	{
		Avvia(1);
		UpgradeData.frequenzaDeltaplano = 1;
		Aspetta(1);
		UpgradeData.frequenzaDeltaplano = 100;
		Assert.NotNull(GameObject.Find("Deltaplano"));
		Aspetta(8);
		Assert.Null(GameObject.Find("Deltaplano"));
		Assert.Equal(0UL, UpgradeData.oro);
		Assert.Equal(0UL, UpgradeData.arancio);
	}

	[Theory]
	[InlineData(1, "non è XML")]
	[InlineData(0, "<PlayerProgress><oro>77</oro></PlayerProgress>")]
	public void SaveLoad_KeepsTheValues_WhenTheFileIsMalformedOrCaricaIsZero(int carica, string contenuto)
	{
		Avvia(1);
		// Loading goes ahead only when carica is 1, and a file that cannot be parsed is ignored,
		// so in both cases the 5 gold set afterwards stays.
		File.WriteAllText(Application.persistentDataPath + "/playerProgress.dat", contenuto);
		PlayerPrefs.SetInt("carica", carica);
		UpgradeData.oro = 5;
		Host.Load(1);
		Assert.Equal(5UL, UpgradeData.oro);
	}

	[Theory]
	[InlineData(200, "<html itemtype=\"http://schema.org/WebPage\">", false)]
	[InlineData(200, "<html>altra pagina</html>", true)]
	[InlineData(404, "assente", true)]
	[InlineData(0, "", true)]
	public void ConnectivityCheck_OnlyAnAnsweredPageWithTheMarkerCountsAsOnline(int stato, string corpo, bool sfondo)
	{
		Avvia(1);
		using HttpListener server = Pagina(stato, corpo, 0, out string indirizzo);
		AdMobCall adMob = Di<AdMobCall>("AdmobVNTISObject");
		adMob.indirizzoVerifica = indirizzo;
		// GetHtmlFromUri yields the body only for a 200 answer and an empty string otherwise;
		// trailing nulls are trimmed before comparing.
		Assert.Equal(stato == 200 ? corpo : "", adMob.GetHtmlFromUri(adMob.indirizzoVerifica).TrimEnd('\0'));
		adMob.Invoke("MostraBanner", 0);
		Aspetta(1 / 60f);
		AspettaRisposta(500);
		// The background shows in every case except the 200 answer carrying the marker attribute.
		Assert.Equal(sfondo, GameObject.Find("advertBackGround") != null);
	}

	[Fact]
	public void ConnectivityCheck_ASlowAnswerLetsTheGameGoOn_ThenCounts()
	{
		Avvia(1);
		using HttpListener server = Pagina(200, "<html>altra pagina</html>", 1500, out string indirizzo);
		AdMobCall adMob = Di<AdMobCall>("AdmobVNTISObject");
		adMob.indirizzoVerifica = indirizzo;
		// The server answers after 1.5 s, yet one game second passes in under a real second, so
		// the check does not hold the frames back.
		adMob.Invoke("MostraBanner", 0);
		Stopwatch orologio = Stopwatch.StartNew();
		Aspetta(1);
		Assert.InRange(orologio.ElapsedMilliseconds, 0, 1000);
		Assert.Null(GameObject.Find("advertBackGround"));
		AspettaRisposta(2500);
		Assert.NotNull(GameObject.Find("advertBackGround"));
	}

	/// <summary>A page on this machine answering after attesa ms; for stato 0 nothing listens.</summary>
	static HttpListener Pagina(int stato, string corpo, int attesa, out string indirizzo)
	{
		// Binding to port 0 lets the system pick a free port, which is read and released for the
		// HttpListener to take.
		TcpListener libera = new TcpListener(IPAddress.Loopback, 0);
		libera.Start();
		int porta = ((IPEndPoint)libera.LocalEndpoint).Port;
		libera.Stop();
		indirizzo = "http://localhost:" + porta + "/verifica";
		// For stato 0 no server is started, so requests to the address are refused; using a null
		// listener is allowed.
		if (stato == 0)
			return null;
		HttpListener server = new HttpListener();
		server.Prefixes.Add("http://localhost:" + porta + "/");
		server.Start();
		Task.Run(() => Rispondi(server, stato, corpo, attesa));
		return server;
	}

	static void Rispondi(HttpListener server, int stato, string corpo, int attesa)
	{
		// Answers each request in turn until GetContext throws, which happens once the listener is
		// disposed and ends the task.
		while (true)
		{
			HttpListenerContext contesto;
			try
			{
				contesto = server.GetContext();
			}
			catch
			{
				return;
			}
			// The delay comes before the status and body, so the client sees nothing until it has
			// passed.
			Thread.Sleep(attesa);
			contesto.Response.StatusCode = stato;
			contesto.Response.OutputStream.Write(Encoding.UTF8.GetBytes(corpo));
			contesto.Response.Close();
		}
	}
}
