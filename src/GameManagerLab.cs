/*
 * Holds the lab's shared state and its warning panels. Static fields keep each card type's owned
 * duplicates, plus the hit points, attack and level that CardUpgrades instances publish. Because
 * they are static, every instance reads and writes the same values without needing a reference.
 * The three warning objects are activated by CardUpgrades.clickme and hidden by CloseWarning.
 */
using UnityEngine;

public class GameManagerLab : MonoBehaviour {

    /// <summary>
    /// errorCount, errorMoney and errorLevel are shown for too few duplicates, too few coins and a
    /// reached level cap.
    /// </summary>
    public GameObject errorCount;
    public GameObject errorMoney;
    public GameObject errorLevel;

    //CardCount
    public static int peopleCardCount = 1;
    /// <summary>
    /// The first three card types start with one owned copy, and from bioCardCount on counts start
    /// at zero. Upgrades subtract from these counters.
    /// </summary>
    public static int soldierCardCount = 1;
    public static int tankCardCount = 1;
    public static int bioCardCount;
    public static int missileCardCount;
    public static int droneCardCount;
    public static int nuclearCardCount;
    public static int medicCardCount;
    public static int jetCardCount;
    public static int unknownCardCount;
    public static int laserCardCount;
    public static int recoverCardCount;
    public static int furyCardCount;
    public static int fussCardCount;
    public static int gShieldCardCount;

    /// <summary>
    /// Each stat is filled every frame by the CardUpgrades instance for that type and stays 0 until
    /// one has run.
    /// </summary>
    public static int mainHpPeople;
    public static int mainHpSoldiers;
    public static int mainHpTanks;
    public static int mainHpJet;
    public static int mainHpNuclear;
    public static int mainHpBio;
    public static int mainHpMedics;
    public static int mainHpMissile;
    public static int mainHpDrone;
    public static int mainHpUnknown;
    public static int mainHpLaser;
    public static int mainHpRecover;
    public static int mainHpFury;
    public static int mainHpFuss;
    public static int mainHpGShield;


    public static int mainAttackPeople;
    public static int mainAttackSoldiers;
    public static int mainAttackTanks;
    public static int mainAttackJet;
    public static int mainAttackNuclear;
    public static int mainAttackBio;
    public static int mainAttackMedics;
    public static int mainAttackMissile;
    public static int mainAttackDrone;
    public static int mainAttackUnknown;
    public static int mainAttackLaser;
    public static int mainAttackRecover;
    public static int mainAttackFury;
    public static int mainAttackFuss;
    public static int mainAttackGShield;

    public static int mainLevelPeople;
    public static int mainLevelSoldiers;
    public static int mainLevelMedics;
    public static int mainLevelJet;
    public static int mainLevelMissiles;
    public static int mainLevelTanks;
    public static int mainLevelDrone;
    public static int mainLevelNuclear;
    public static int mainLevelBio;
    public static int mainLevelUnknown;
    public static int mainLevelLaser;
    public static int mainLevelRecover;
    public static int mainLevelFury;
    public static int mainLevelFuss;
    public static int mainLevelGShield;



    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


    }

    /// <summary>
    /// Hides one warning per call, checking count, then level, then money. If several are active at
    /// once, each further call closes the next one.
    /// </summary>
    public void CloseWarning()
    {
        if (errorCount.activeInHierarchy)
        {
            errorCount.SetActive(false);
        }

        else if (errorLevel.activeInHierarchy)
        {
            errorLevel.SetActive(false);
        }

        else if (errorMoney.activeInHierarchy)
        {
            errorMoney.SetActive(false);
        }
    }
}
