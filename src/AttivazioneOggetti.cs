/*
 * Turns on scene objects for the upgrades named in the shared UpgradeData.upgradeAttivati list.
 * Each upgrade family (mines, purple, orange and red buildings, ships) owns a fixed run of slots
 * in oggettiDaAttivare. A level's object is switched on only when that level and every lower level
 * of its family are in the list. The whole scan runs only on frames where the list's count differs
 * from the count seen last time. This code only ever activates objects and never turns any off.
 */
using UnityEngine;

public class AttivazioneOggetti : MonoBehaviour {

    /// <summary>
    /// Indexes 0 to 24 are read below, so the array set in the inspector needs at least 25 entries.
    /// A shorter array throws once the upgrade for a missing slot is bought, and a null entry
    /// throws once its slot is reached.
    /// </summary>
    public GameObject[] oggettiDaAttivare = new GameObject[25]; // Adesso è: 25

    /// <summary>
    /// Count of upgradeAttivati at the last scan. It starts at 0, so a list that already holds
    /// names at load is scanned on the first frame, while an empty list is not scanned until
    /// something is added.
    /// </summary>
    int numeroUpgrade;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Only the length of the list is compared, so any change in length reruns the full scan of
        // every family below.
        if (numeroUpgrade != UpgradeData.upgradeAttivati.Count)
        {   // se il numero di upgrades è diverso da quello che ricordavamo nel listener, aggiorna.
                                                                                // In pratica così si spengono/accendono questi elementi, SOLO quando ci sono aggiornamenti.
            if (UpgradeData.upgradeAttivati.Contains("miniera01"))
            {
                // The first mine level switches on two objects, slots 0 and 1, and each later
                // level adds one slot, 2 to 5.
                oggettiDaAttivare[0].SetActive(true);
                oggettiDaAttivare[1].SetActive(true);
                        // Se avrò più aggiornamenti, gli oggetti si accendono l'uno dopo l'altro.

                if (UpgradeData.upgradeAttivati.Contains("miniera02"))
                {
                    // Because the checks are nested, a level counts only with all lower ones: with
                    // miniera01 and miniera03 but no miniera02, only slots 0 and 1 come on.
                    oggettiDaAttivare[2].SetActive(true);
                    if (UpgradeData.upgradeAttivati.Contains("miniera03"))
                    {
                        oggettiDaAttivare[3].SetActive(true);
                        if (UpgradeData.upgradeAttivati.Contains("miniera04"))
                        {
                            oggettiDaAttivare[4].SetActive(true);
                            if (UpgradeData.upgradeAttivati.Contains("miniera05"))
                            {
                                oggettiDaAttivare[5].SetActive(true);
                            }
                        }
                    }
                }
            }

            // Purple buildings use slots 6 to 9, across four levels.
            if (UpgradeData.upgradeAttivati.Contains("edificioviola01"))
            {
                oggettiDaAttivare[6].SetActive(true);
                if (UpgradeData.upgradeAttivati.Contains("edificioviola02"))
                {
                    oggettiDaAttivare[7].SetActive(true);
                    if (UpgradeData.upgradeAttivati.Contains("edificioviola03"))
                    {
                        oggettiDaAttivare[8].SetActive(true);
                        if (UpgradeData.upgradeAttivati.Contains("edificioviola04"))
                        {
                            oggettiDaAttivare[9].SetActive(true);
                        }
                    }
                }
            }

            // Orange buildings use slots 10 to 14, across five levels.
            if (UpgradeData.upgradeAttivati.Contains("edificioarancione01"))
            {
                oggettiDaAttivare[10].SetActive(true);
                if (UpgradeData.upgradeAttivati.Contains("edificioarancione02"))
                {
                    oggettiDaAttivare[11].SetActive(true);
                    if (UpgradeData.upgradeAttivati.Contains("edificioarancione03"))
                    {
                        oggettiDaAttivare[12].SetActive(true);
                        if (UpgradeData.upgradeAttivati.Contains("edificioarancione04"))
                        {
                            oggettiDaAttivare[13].SetActive(true);
                            if (UpgradeData.upgradeAttivati.Contains("edificioarancione05"))
                            {
                                oggettiDaAttivare[14].SetActive(true);
                            }
                        }
                    }
                }
            }

            // Red buildings use slots 15 to 21, across seven levels.
            if (UpgradeData.upgradeAttivati.Contains("edificiorosso01"))
            {
                oggettiDaAttivare[15].SetActive(true);
                if (UpgradeData.upgradeAttivati.Contains("edificiorosso02"))
                {
                    oggettiDaAttivare[16].SetActive(true);
                    if (UpgradeData.upgradeAttivati.Contains("edificiorosso03"))
                    {
                        oggettiDaAttivare[17].SetActive(true);
                        if (UpgradeData.upgradeAttivati.Contains("edificiorosso04"))
                        {
                            oggettiDaAttivare[18].SetActive(true);
                            if (UpgradeData.upgradeAttivati.Contains("edificiorosso05"))
                            {
                                oggettiDaAttivare[19].SetActive(true);
                                if (UpgradeData.upgradeAttivati.Contains("edificiorosso06"))
                                {
                                    oggettiDaAttivare[20].SetActive(true);
                                    if (UpgradeData.upgradeAttivati.Contains("edificiorosso07"))
                                    {
                                        oggettiDaAttivare[21].SetActive(true);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The ship chain tests only navicella01, navicella03 and navicella05, for slots 22, 23
            // and 24; navicella02 and navicella04 switch on nothing here.
            if (UpgradeData.upgradeAttivati.Contains("navicella01"))
            {
                oggettiDaAttivare[22].SetActive(true);

                    if (UpgradeData.upgradeAttivati.Contains("navicella03"))
                    {
                        oggettiDaAttivare[23].SetActive(true);

                        if (UpgradeData.upgradeAttivati.Contains("navicella05"))
                        {
                            oggettiDaAttivare[24].SetActive(true);
                    }
                    }
            }
            // Stored after the scan, so later frames skip the scan until the count changes again.
            numeroUpgrade = UpgradeData.upgradeAttivati.Count;
        }
	
	}


}
