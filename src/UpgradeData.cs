/*
 * Holds the game's economy and combat tuning as static fields that any script can read, and
 * UpgradeMetodi applies a purchased upgrade by name. Each recognised name adds to or subtracts
 * from one or two of these fields and appends the name to upgradeAttivati. Other scripts, such as
 * UpgradeIcon, call Contains on that list to tell what has been bought. A name that matches no
 * case changes nothing and is not recorded. Nothing checks for repeats, so applying the same name
 * twice applies its bonus twice and lists the name twice.
 */
using UnityEngine;

public class UpgradeData : MonoBehaviour {

	/// <summary>
	/// Gold total, held as an unsigned 64-bit value; it starts at zero and no code in this class
	/// changes it.
	/// </summary>
	public static ulong oro = 0000000;
	/// <summary>
	/// Gold per tap starts at 1; the click, edificio, miniera and navicella cases all add to it.
	/// </summary>
	public static uint oroPerClick = 1;
	/// <summary>
	/// Gold per automatic tick starts at zero, and only the autoclick cases raise it.
	/// </summary>
	public static uint oroAutoClick = 00;

	/// <summary>
	/// The second currency mirrors the gold fields: a total, a per-tap amount starting at 1 and an
	/// automatic amount starting at zero.
	/// </summary>
	public static ulong arancio = 0000000;
	public static uint arancioPerClick = 1;
	public static uint arancioAutoClick = 00;

	
	/// <summary>
	/// Each of the seven cannonepotenza cases adds 5, so applying all of them takes this from 5.0
	/// to 40.0.
	/// </summary>
	public static float forzaCannone = 5.0f;
	/// <summary>
	/// Lowered by the seven cannonevelocita cases, to about 0.20 after all of them, since float
	/// rounding keeps the result from being exact.
	/// </summary>
	public static float rateCannone = 0.55f;

	/// <summary>
	/// UpgradeMetodi changes only frequenzaDeltaplano of this pair and never touches
	/// vitaDeltaplano.
	/// </summary>
	public static float vitaDeltaplano = 10.0f;
	public static float frequenzaDeltaplano = 100.0f;

	/// <summary>
	/// Raised by 10 per riducinemici case, reaching 130 after all seven.
	/// </summary>
	public static float frequenzaNemici = 60.0f;

	/// <summary>
	/// Only rubatoNemici is changed by UpgradeMetodi; numeroNemici is not touched in this class.
	/// </summary>
	public static int rubatoNemici = 10;
	public static int numeroNemici = 5;
	

	/// <summary>
	/// Applied upgrade names in the order they were applied. Being static, the list survives scene
	/// loads for as long as the process runs.
	/// </summary>
	public static System.Collections.Generic.List<string> upgradeAttivati = new System.Collections.Generic.List<string>();

	private static System.Collections.Generic.Dictionary<string, int> costiUpgrade;
	
	/// <summary>
	/// Matches nomeUpgrade exactly and case-sensitively. A null or unknown name falls through every
	/// case and leaves all state unchanged.
	/// </summary>
	public static void UpgradeMetodi (string nomeUpgrade){
		// For example, from a fresh start, click01 followed by click02 leaves oroPerClick at 1 + 5
		// + 30 = 36, with both names in upgradeAttivati.
		switch (nomeUpgrade){
		
		// In this gold-per-tap tier the steps add 5, 30, 500, 1000, 3000, 5000 and 10000, so
		// buying all seven on top of the starting 1 gives 19536. Nothing here requires the steps
		// to be bought in order.
		case "click01":
			oroPerClick+=5;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "click02":
			oroPerClick+=30;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "click03":
			oroPerClick+=500;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "click04":
			oroPerClick+=1000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "click05":
			oroPerClick+=3000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "click06":
			oroPerClick+=5000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "click07":
			oroPerClick+=10000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
		//------------------------------------------------
		case "autoclick01":
			// This automatic gold tier adds 52625 when all seven steps are applied; steps 06 and
			// 07 each add 20000.
			oroAutoClick+=25;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "autoclick02":
			oroAutoClick+=100;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "autoclick03":
			oroAutoClick+=500;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "autoclick04":
			oroAutoClick+=2000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "autoclick05":
			oroAutoClick+=10000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "autoclick06":
			oroAutoClick+=20000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "autoclick07":
			oroAutoClick+=20000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
		//---------------------------------------------------
		case "clickarancio01":
			// All seven steps of this per-tap tier for the second currency add 41425 in total,
			// giving 41426 from the starting 1.
			arancioPerClick+=25;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "clickarancio02":
			arancioPerClick+=150;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "clickarancio03":
			arancioPerClick+=250;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "clickarancio04":
			arancioPerClick+=1000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "clickarancio05":
			arancioPerClick+=5000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "clickarancio06":
			arancioPerClick+=10000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "clickarancio07":
			arancioPerClick+=25000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
		//------------------------------------------------
		case "autoclickarancio01":
			// This automatic tier for the second currency adds 68750 across its seven steps.
			arancioAutoClick+=50;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "autoclickarancio02":
			arancioAutoClick+=200;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "autoclickarancio03":
			arancioAutoClick+=500;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "autoclickarancio04":
			arancioAutoClick+=3000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "autoclickarancio05":
			arancioAutoClick+=10000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "autoclickarancio06":
			arancioAutoClick+=20000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "autoclickarancio07":
			arancioAutoClick+=35000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
		//-----------------------------------------------------	
		case "edificioviola01":
			// Building tiers raise both per-tap values at once. For this building all seven steps
			// add 26510 gold and 11810 of the second currency, and steps 06 and 07 are identical.
			oroPerClick+=10;
			arancioPerClick+=10;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificioviola02":
			oroPerClick+=200;
			arancioPerClick+=100;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificioviola03":
			oroPerClick+=300;
			arancioPerClick+=200;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificioviola04":
			oroPerClick+=1000;
			arancioPerClick+=500;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificioviola05":
			oroPerClick+=5000;
			arancioPerClick+=1000;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificioviola06":
			oroPerClick+=10000;
			arancioPerClick+=5000;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificioviola07":
			oroPerClick+=10000;
			arancioPerClick+=5000;
			upgradeAttivati.Add(nomeUpgrade);
			break;
		//-----------------------------------------------------
		case "edificioarancione01":
			// This tier has the same shape with different early steps, for totals of 26390 gold
			// and 11840 of the second currency.
			oroPerClick+=30;
			arancioPerClick+=20;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificioarancione02":
			oroPerClick+=50;
			arancioPerClick+=20;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificioarancione03":
			oroPerClick+=300;
			arancioPerClick+=300;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificioarancione04":
			oroPerClick+=1000;
			arancioPerClick+=500;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificioarancione05":
			oroPerClick+=5000;
			arancioPerClick+=1000;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificioarancione06":
			oroPerClick+=10000;
			arancioPerClick+=5000;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificioarancione07":
			oroPerClick+=10000;
			arancioPerClick+=5000;
			upgradeAttivati.Add(nomeUpgrade);
			break;
		//-----------------------------------------------------------
		case "edificiorosso01":
			// All seven steps of this building add 26600 gold and 12050 of the second currency per
			// tap.
			oroPerClick+=100;
			arancioPerClick+=100;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificiorosso02":
			oroPerClick+=200;
			arancioPerClick+=150;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificiorosso03":
			oroPerClick+=300;
			arancioPerClick+=300;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificiorosso04":
			oroPerClick+=1000;
			arancioPerClick+=500;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificiorosso05":
			oroPerClick+=5000;
			arancioPerClick+=1000;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificiorosso06":
			oroPerClick+=10000;
			arancioPerClick+=5000;
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "edificiorosso07":
			oroPerClick+=10000;
			arancioPerClick+=5000;
			upgradeAttivati.Add(nomeUpgrade);
			break;
		//-----------------------------------------------------------
		case "miniera01":
			// Only the first mine step leaves the second currency alone. The full tier adds 26225
			// gold and 12600 of the second currency.
			oroPerClick+=25;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "miniera02":
			oroPerClick+=50;
			arancioPerClick+=25;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "miniera03":
			oroPerClick+=150;
			arancioPerClick+=75;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "miniera04":
			oroPerClick+=1000;
			arancioPerClick+=500;		
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "miniera05":
			oroPerClick+=5000;
			arancioPerClick+=2000;		
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "miniera06":
			oroPerClick+=10000;
			arancioPerClick+=5000;		
			upgradeAttivati.Add(nomeUpgrade);
			break;
			
		case "miniera07":
			oroPerClick+=10000;
			arancioPerClick+=5000;		
			upgradeAttivati.Add(nomeUpgrade);
			break;
		//---------------------------------------------------------
		case "cannonepotenza01":
			// These seven steps are identical; the numeric suffix only gives each purchase its own
			// entry in upgradeAttivati, which is what UpgradeIcon looks up.
			forzaCannone+=5;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "cannonepotenza02":
			forzaCannone+=5;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "cannonepotenza03":
			forzaCannone+=5;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "cannonepotenza04":
			forzaCannone+=5;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "cannonepotenza05":
			forzaCannone+=5;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "cannonepotenza06":
			forzaCannone+=5;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "cannonepotenza07":
			forzaCannone+=5;			
			upgradeAttivati.Add(nomeUpgrade);
			break;		
		//-------------------------------------------------------------
		case "cannonevelocita01":
			// Each step lowers the value by 0.05, so the first purchase turns 0.55 into 0.50.
			rateCannone -= 0.05f;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "cannonevelocita02":
			rateCannone -= 0.05f;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "cannonevelocita03":
			rateCannone -= 0.05f;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "cannonevelocita04":
			rateCannone -= 0.05f;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "cannonevelocita05":
			rateCannone -= 0.05f;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "cannonevelocita06":
			rateCannone -= 0.05f;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "cannonevelocita07":
			rateCannone -= 0.05f;			
			upgradeAttivati.Add(nomeUpgrade);
			break;		
		//--------------------------------------------------------
		case "riducirubato01":
			// Each step lowers the value by 1: 10 becomes 9 after the first step and 3 after all
			// seven.
			rubatoNemici -= 1;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "riducirubato02":
			rubatoNemici -= 1;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "riducirubato03":
			rubatoNemici -= 1;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "riducirubato04":
			rubatoNemici -= 1;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "riducirubato05":
			rubatoNemici -= 1;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "riducirubato06":
			rubatoNemici -= 1;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "riducirubato07":
			rubatoNemici -= 1;			
			upgradeAttivati.Add(nomeUpgrade);
			break;		
		//------------------------------------------------
		case "riducinemici01":
			// Each step adds 10, so the first purchase turns 60 into 70.
			frequenzaNemici += 10;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "riducinemici02":
			frequenzaNemici += 10;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "riducinemici03":
			frequenzaNemici += 10;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "riducinemici04":
			frequenzaNemici += 10;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "riducinemici05":
			frequenzaNemici += 10;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "riducinemici06":
			frequenzaNemici += 10;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "riducinemici07":
			frequenzaNemici += 10;			
			upgradeAttivati.Add(nomeUpgrade);
			break;	
		//--------------------------------------------------
		case "bonus01":
			// Each step lowers frequenzaDeltaplano by 10: 100 becomes 90 after the first step and
			// 30 after all seven.
			frequenzaDeltaplano -= 10;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "bonus02":
			frequenzaDeltaplano -= 10;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "bonus03":
			frequenzaDeltaplano -= 10;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "bonus04":
			frequenzaDeltaplano -= 10;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "bonus05":
			frequenzaDeltaplano -= 10;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "bonus06":
			frequenzaDeltaplano -= 10;			
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "bonus07":
			frequenzaDeltaplano -= 10;			
			upgradeAttivati.Add(nomeUpgrade);
			break;	
		//-------------------------------------------------
		case "navicella01":
			// This is the largest tier. Steps 01 to 05 add 25000 to both per-tap values, 06 adds
			// 50000 gold and 25000 of the second currency, and 07 adds 100000 to both, for totals
			// of 275000 and 250000.
			oroPerClick += 25000;		
			arancioPerClick += 25000;
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "navicella02":
			oroPerClick += 25000;		
			arancioPerClick += 25000;
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "navicella03":
			oroPerClick += 25000;		
			arancioPerClick += 25000;
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "navicella04":
			oroPerClick += 25000;		
			arancioPerClick += 25000;
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "navicella05":
			oroPerClick += 25000;		
			arancioPerClick += 25000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "navicella06":
			oroPerClick += 50000;		
			arancioPerClick += 25000;
			upgradeAttivati.Add(nomeUpgrade);
			break;
		
		case "navicella07":
			oroPerClick += 100000;		
			arancioPerClick += 100000;	
			upgradeAttivati.Add(nomeUpgrade);
			break;			
		}
	}
	
}
