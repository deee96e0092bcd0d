/*
 * Runs the upgrade panel for one card type in the lab, and keeps that card's level in cardLevel.
 * The linkNumber field picks which card type this instance handles. Every frame, Update turns
 * cardLevel into the current coin cost, duplicates required, attack, hit points and experience
 * reward by picking from the numbered per-level fields. It also reads the owned duplicate count
 * from GameManagerLab's static counters and writes the card's stats and level back to them.
 * clickme spends MainManager.balance and duplicates, raises the level and starts a timed success
 * notice, or else activates one warning held by gm. Because the lookups rerun every frame, a level
 * raised by clickme shows its new cost, count and stats from the next frame on.
 */
using UnityEngine;
using UnityEngine.UI;


public class CardUpgrades : MonoBehaviour {

    /// <summary>
    /// Supplies the three warning objects that clickme activates, so it must be assigned before a
    /// failed upgrade can show a warning.
    /// </summary>
    public GameManagerLab gm;
    /// <summary>
    /// Activated by a successful clickme and hidden again by Update once successDuration seconds
    /// have passed.
    /// </summary>
    public GameObject UpgradeSuccess;

    /// <summary>
    /// Per-level attack table: cardAttackN is used while cardLevel is N. Nothing in this class
    /// writes the numbered fields, so their values come from the Inspector; the hit point, cost,
    /// required count and experience tables below follow the same pattern.
    /// </summary>
    public int cardAttack1;
    public int cardAttack2;
    public int cardAttack3;
    public int cardAttack4;
    public int cardAttack5;
    public int cardAttack6;
    public int cardAttack7;
    public int cardAttack8;
    public int cardAttack9;
    public int cardAttack10;
    public int cardAttack11;
    public int cardAttack12;
    public int cardAttack13;
    public int cardAttack14;
    public int cardAttack15;
    /// <summary>
    /// Attack for the current level, copied by IncreaseAttackAndHP and published to GameManagerLab
    /// by DisplayDetails.
    /// </summary>
    public int mainCardAttack;

    /// <summary>
    /// Per-level hit points, paired with the attack entry of the same number.
    /// </summary>
    public int cardHitPoint1;
    public int cardHitPoint2;
    public int cardHitPoint3;
    public int cardHitPoint4;
    public int cardHitPoint5;
    public int cardHitPoint6;
    public int cardHitPoint7;
    public int cardHitPoint8;
    public int cardHitPoint9;
    public int cardHitPoint10;
    public int cardHitPoint11;
    public int cardHitPoint12;
    public int cardHitPoint13;
    public int cardHitPoint14;
    public int cardHitPoint15;

    public int mainCardHP;
    /// <summary>
    /// Current level; it starts at 1 unless LoadData loads a saved one, Update raises it back to 1
    /// if it is 0, and only clickme increases it, one step per successful upgrade.
    /// </summary>
    public int cardLevel = 1;

    /// <summary>
    /// Coin cost of upgrading away from level N, selected by upgradeCost.
    /// </summary>
    public int upgradeCost1;
    public int upgradeCost2;
    public int upgradeCost3;
    public int upgradeCost4;
    public int upgradeCost5;
    public int upgradeCost6;
    public int upgradeCost7;
    public int upgradeCost8;
    public int upgradeCost9;
    public int upgradeCost10;
    public int upgradeCost11;
    public int upgradeCost12;
    public int upgradeCost13;
    public int upgradeCost14;
    public int upgradeCost15;

    /// <summary>
    /// Coins the next upgrade takes from MainManager.balance.
    /// </summary>
    public int mainUpgradeCost;

    /// <summary>
    /// Duplicates of this card needed to upgrade away from level N.
    /// </summary>
    public int reqCardCount1;
    public int reqCardCount2;
    public int reqCardCount3;
    public int reqCardCount4;
    public int reqCardCount5;
    public int reqCardCount6;
    public int reqCardCount7;
    public int reqCardCount8;
    public int reqCardCount9;
    public int reqCardCount10;
    public int reqCardCount11;
    public int reqCardCount12;
    public int reqCardCount13;
    public int reqCardCount14;
    public int reqCardCount15;

    /// <summary>
    /// Duplicates the next upgrade consumes; clickme needs cardCount to be at least this value.
    /// </summary>
    public int mainReqCardCount;
    /// <summary>
    /// Local copy of this card type's owned duplicates, refreshed every frame from GameManagerLab
    /// by assignCardCount.
    /// </summary>
    public int cardCount;

    /// <summary>
    /// Experience earned for upgrading away from level N; RewardExp reads entries up to level 15.
    /// </summary>
    public int expGained1;
    public int expGained2;
    public int expGained3;
    public int expGained4;
    public int expGained5;
    public int expGained6;
    public int expGained7;
    public int expGained8;
    public int expGained9;
    public int expGained10;
    public int expGained11;
    public int expGained12;
    public int expGained13;
    public int expGained14;
    public int expGained15;

    /// <summary>
    /// Experience added to MainManager.currentEXP by the next successful upgrade.
    /// </summary>
    public int mainExpGained;

    public Text cardCountText;
    public Text upgradeCostText;

    /// <summary>
    /// Card type from 1 to 15, which decides the GameManagerLab counter and stat fields this
    /// instance reads and writes; clicks only take effect while it equals
    /// GameManagerCards.linkNumber.
    /// </summary>
    public int linkNumber;
    /// <summary>
    /// Upgrades go through only while cardLevel is below this value.
    /// </summary>
    public int maxLevel;
    /// <summary>
    /// Seconds the success notice stays visible.
    /// </summary>
    public int successDuration;
    /// <summary>
    /// Seconds since the notice appeared, counted only while startTime is set.
    /// </summary>
    public float currentTime;
    public bool startTime;


    /// <summary>
    /// Leaves the level as it is, so a level loaded from the save stays. The lookups run once so
    /// cost, count and stats are set before the first frame.
    /// </summary>
    void Start() {

        upgradeCost();
        IncreaseAttackAndHP();
        assignCardCount();
        DisplayDetails();
        
        
        
       
    }
	
	// Update is called once per frame
	void Update () {


        // The lookups run before DisplayDetails and the label code, so both use the current
        // level's values in the same frame. Each lookup depends only on cardLevel, linkNumber, the
        // tables and GameManagerLab's counters.
        upgradeCost();
        IncreaseAttackAndHP();
        assignCardCount();
        RewardExp();
        DisplayDetails();
        

        // A level of 0 matches no lookup branch, so the main fields keep their previous values
        // this frame. The level is raised to 1 here and the lookups pick it up on the next frame.
        if (cardLevel == 0)
        {
            cardLevel = 1;
        }

        // Every branch writes the same two labels, so only the instance whose linkNumber equals
        // the selected GameManagerCards.linkNumber, within 1 to 15, updates them. For example,
        // with 3 owned and 5 required the count label reads "3 / 5".
        if (GameManagerCards.linkNumber == 1 && linkNumber == 1)
        {
            cardCountText.text = cardCount + " / " + mainReqCardCount.ToString();
            upgradeCostText.text = "Cost   " + mainUpgradeCost.ToString();
        }
        else if (GameManagerCards.linkNumber == 2 && linkNumber == 2)
        {
            cardCountText.text = cardCount + " / " + mainReqCardCount.ToString();
            upgradeCostText.text = "Cost   " + mainUpgradeCost.ToString();
        }
		else if (GameManagerCards.linkNumber == 3 && linkNumber == 3)
        {
            cardCountText.text = cardCount + " / " + mainReqCardCount.ToString();
            upgradeCostText.text = "Cost   " + mainUpgradeCost.ToString();
        }
		else if (GameManagerCards.linkNumber == 4 && linkNumber == 4)
        {
            cardCountText.text = cardCount + " / " + mainReqCardCount.ToString();
            upgradeCostText.text = "Cost   " + mainUpgradeCost.ToString();
        }
		else if (GameManagerCards.linkNumber == 5 && linkNumber == 5)
        {
            cardCountText.text = cardCount + " / " + mainReqCardCount.ToString();
            upgradeCostText.text = "Cost   " + mainUpgradeCost.ToString();
        }
		else if (GameManagerCards.linkNumber == 6 && linkNumber == 6)
        {
            cardCountText.text = cardCount + " / " + mainReqCardCount.ToString();
            upgradeCostText.text = "Cost   " + mainUpgradeCost.ToString();
        }
		else if (GameManagerCards.linkNumber == 7 && linkNumber == 7)
        {
            cardCountText.text = cardCount + " / " + mainReqCardCount.ToString();
            upgradeCostText.text = "Cost   " + mainUpgradeCost.ToString();
        }
		else if (GameManagerCards.linkNumber == 8 && linkNumber == 8)
        {
            cardCountText.text = cardCount + " / " + mainReqCardCount.ToString();
            upgradeCostText.text = "Cost   " + mainUpgradeCost.ToString();
        }
		else if (GameManagerCards.linkNumber == 9 && linkNumber == 9)
        {
            cardCountText.text = cardCount + " / " + mainReqCardCount.ToString();
            upgradeCostText.text = "Cost   " + mainUpgradeCost.ToString();
        }
		else if (GameManagerCards.linkNumber == 10 && linkNumber == 10)
        {
            cardCountText.text = cardCount + " / " + mainReqCardCount.ToString();
            upgradeCostText.text = "Cost   " + mainUpgradeCost.ToString();
        }
		else if (GameManagerCards.linkNumber == 11 && linkNumber == 11)
        {
            cardCountText.text = cardCount + " / " + mainReqCardCount.ToString();
            upgradeCostText.text = "Cost   " + mainUpgradeCost.ToString();
        }
		else if (GameManagerCards.linkNumber == 12 && linkNumber == 12)
        {
            cardCountText.text = cardCount + " / " + mainReqCardCount.ToString();
            upgradeCostText.text = "Cost   " + mainUpgradeCost.ToString();
        }
		else if (GameManagerCards.linkNumber == 13 && linkNumber == 13)
        {
            cardCountText.text = cardCount + " / " + mainReqCardCount.ToString();
            upgradeCostText.text = "Cost   " + mainUpgradeCost.ToString();
        }
		else if (GameManagerCards.linkNumber == 14 && linkNumber == 14)
        {
            cardCountText.text = cardCount + " / " + mainReqCardCount.ToString();
            upgradeCostText.text = "Cost   " + mainUpgradeCost.ToString();
        }
		else if (GameManagerCards.linkNumber == 15 && linkNumber == 15)
        {
            cardCountText.text = cardCount + " / " + mainReqCardCount.ToString();
            upgradeCostText.text = "Cost   " + mainUpgradeCost.ToString();
        }
		
		// currentTime adds each frame's duration. With successDuration 2, the notice hides on the
		// first frame after more than 2 seconds have passed, and the counter returns to 0 ready
		// for the next upgrade.
		if (startTime)
        {
            currentTime += Time.deltaTime;

            if (currentTime > successDuration)
            {
                startTime = false;
                UpgradeSuccess.SetActive(false);
                currentTime = 0;
            }
        }
    }

    /// <summary>
    /// Picks the reward for the current level. It runs in Update before any later click uses
    /// mainExpGained, so the reward is the one for the level being left. A level outside 1 to 15
    /// leaves mainExpGained unchanged.
    /// </summary>
    public void RewardExp()
    {
        if (cardLevel == 1)
        {
            mainExpGained = expGained1;
        }

        else if (cardLevel == 2)
        {
            mainExpGained = expGained2;
        }

        else if (cardLevel == 3)
        {
            mainExpGained = expGained3;
        }

        else if (cardLevel == 4)
        {
            mainExpGained = expGained4;
        }

        else if (cardLevel == 5)
        {
            mainExpGained = expGained5;
        }

        else if (cardLevel == 6)
        {
            mainExpGained = expGained6;
        }

        else if (cardLevel == 7)
        {
            mainExpGained = expGained7;
        }

        else if (cardLevel == 8)
        {
            mainExpGained = expGained8;
        }

        else if (cardLevel == 9)
        {
            mainExpGained = expGained9;
        }

        else if (cardLevel == 10)
        {
            mainExpGained = expGained10;
        }
        else if (cardLevel == 11)
        {
            mainExpGained = expGained11;
        }
        else if (cardLevel == 12)
        {
            mainExpGained = expGained12;
        }
        else if (cardLevel == 13)
        {
            mainExpGained = expGained13;
        }
        else if (cardLevel == 14)
        {
            mainExpGained = expGained14;
        }
        else if (cardLevel == 15)
        {
            mainExpGained = expGained15;
        }
    }

    /// <summary>
    /// Copies the attack and hit points for the current level; levels 1 to 15 each select their own
    /// pair of table entries.
    /// </summary>
    public void IncreaseAttackAndHP()
    {
        if (cardLevel == 1)
        {
            mainCardAttack = cardAttack1;
            mainCardHP = cardHitPoint1;
        }

        else if (cardLevel == 2)
        {
            mainCardAttack = cardAttack2;
            mainCardHP = cardHitPoint2;
        }

        else if (cardLevel == 3)
        {
            mainCardAttack = cardAttack3;
            mainCardHP = cardHitPoint3;
        }

        else if (cardLevel == 4)
        {
            mainCardAttack = cardAttack4;
            mainCardHP = cardHitPoint4;
        }

        else if (cardLevel == 5)
        {
            mainCardAttack = cardAttack5;
            mainCardHP = cardHitPoint5;
        }

        else if (cardLevel == 6)
        {
            mainCardAttack = cardAttack6;
            mainCardHP = cardHitPoint6;
        }

        else if (cardLevel == 7)
        {
            mainCardAttack = cardAttack7;
            mainCardHP = cardHitPoint7;
        }

        else if (cardLevel == 8)
        {
            mainCardAttack = cardAttack8;
            mainCardHP = cardHitPoint8;
        }

        else if (cardLevel == 9)
        {
            mainCardAttack = cardAttack9;
            mainCardHP = cardHitPoint9;
        }

        else if (cardLevel == 10)
        {
            mainCardAttack = cardAttack10;
            mainCardHP = cardHitPoint10;
        }
        else if (cardLevel == 11)
        {
            mainCardAttack = cardAttack11;
            mainCardHP = cardHitPoint11;
        }
        else if (cardLevel == 12)
        {
            mainCardAttack = cardAttack12;
            mainCardHP = cardHitPoint12;
        }
        else if (cardLevel == 13)
        {
            mainCardAttack = cardAttack13;
            mainCardHP = cardHitPoint13;
        }
        else if (cardLevel == 14)
        {
            mainCardAttack = cardAttack14;
            mainCardHP = cardHitPoint14;
        }
        else if (cardLevel == 15)
        {
            mainCardAttack = cardAttack15;
            mainCardHP = cardHitPoint15;
        }
    }

    /// <summary>
    /// Does two separate jobs. The first if-block copies the owned count for this card type from
    /// GameManagerLab; a linkNumber outside 1 to 15 leaves cardCount unchanged. The second block
    /// picks the duplicates required at the current level.
    /// </summary>
    public void assignCardCount()
    {
        if (linkNumber == 1)
        {
            cardCount = GameManagerLab.peopleCardCount;
        }

        if (linkNumber == 2)
        {
            cardCount = GameManagerLab.soldierCardCount;
        }

        if (linkNumber == 3)
        {
            cardCount = GameManagerLab.tankCardCount;
        }

        if (linkNumber == 4)
        {
            cardCount = GameManagerLab.bioCardCount;
        }

        if (linkNumber == 5)
        {
            cardCount = GameManagerLab.missileCardCount;
        }

        if (linkNumber == 6)
        {
            cardCount = GameManagerLab.droneCardCount;
        }

        if (linkNumber == 7)
        {
            cardCount = GameManagerLab.nuclearCardCount;
        }

        if (linkNumber == 8)
        {
            cardCount = GameManagerLab.medicCardCount;
        }

        if (linkNumber == 9)
        {
            cardCount = GameManagerLab.jetCardCount;
        }

        if (linkNumber == 10)
        {
            cardCount = GameManagerLab.unknownCardCount;
        }

        if (linkNumber == 11)
        {
            cardCount = GameManagerLab.laserCardCount;
        }

        if (linkNumber == 12)
        {
            cardCount = GameManagerLab.recoverCardCount;
        }

        if (linkNumber == 13)
        {
            cardCount = GameManagerLab.furyCardCount;
        }

        if (linkNumber == 14)
        {
            cardCount = GameManagerLab.fussCardCount;
        }

        if (linkNumber == 15)
        {
            cardCount = GameManagerLab.gShieldCardCount;
        }

        // This chain is keyed on cardLevel, not linkNumber, and covers levels 1 to 15.
        if (cardLevel == 1)
        {
            mainReqCardCount = reqCardCount1;
        }

        else if (cardLevel == 2)
        {
            mainReqCardCount = reqCardCount2;
        }

        else if (cardLevel == 3)
        {
            mainReqCardCount = reqCardCount3;
        }

        else if (cardLevel == 4)
        {
            mainReqCardCount = reqCardCount4;
        }

        else if (cardLevel == 5)
        {
            mainReqCardCount = reqCardCount5;
        }

        else if (cardLevel == 6)
        {
            mainReqCardCount = reqCardCount6;
        }

        else if (cardLevel == 7)
        {
            mainReqCardCount = reqCardCount7;
        }

        else if (cardLevel == 8)
        {
            mainReqCardCount = reqCardCount8;
        }

        else if (cardLevel == 9)
        {
            mainReqCardCount = reqCardCount9;
        }

        else if (cardLevel == 10)
        {
            mainReqCardCount = reqCardCount10;
        }
        else if (cardLevel == 11)
        {
            mainReqCardCount = reqCardCount11;
        }
        else if (cardLevel == 12)
        {
            mainReqCardCount = reqCardCount12;
        }
        else if (cardLevel == 13)
        {
            mainReqCardCount = reqCardCount13;
        }
        else if (cardLevel == 14)
        {
            mainReqCardCount = reqCardCount14;
        }
        else if (cardLevel == 15)
        {
            mainReqCardCount = reqCardCount15;
        }
    }

    /// <summary>
    /// Picks the coin cost for the current level, from upgradeCost1 to upgradeCost15.
    /// </summary>
    public void upgradeCost()
    {
        if (cardLevel == 1)
        {
            mainUpgradeCost = upgradeCost1;
        }

        else if (cardLevel == 2)
        {
            mainUpgradeCost = upgradeCost2;
        }

        else if (cardLevel == 3)
        {
            mainUpgradeCost = upgradeCost3;
        }

        else if (cardLevel == 4)
        {
            mainUpgradeCost = upgradeCost4;
        }

        else if (cardLevel == 5)
        {
            mainUpgradeCost = upgradeCost5;
        }

        else if (cardLevel == 6)
        {
            mainUpgradeCost = upgradeCost6;
        }

        else if (cardLevel == 7)
        {
            mainUpgradeCost = upgradeCost7;
        }

        else if (cardLevel == 8)
        {
            mainUpgradeCost = upgradeCost8;
        }

        else if (cardLevel == 9)
        {
            mainUpgradeCost = upgradeCost9;
        }

        else if (cardLevel == 10)
        {
            mainUpgradeCost = upgradeCost10;
        }
        else if (cardLevel == 11)
        {
            mainUpgradeCost = upgradeCost11;
        }
        else if (cardLevel == 12)
        {
            mainUpgradeCost = upgradeCost12;
        }
        else if (cardLevel == 13)
        {
            mainUpgradeCost = upgradeCost13;
        }
        else if (cardLevel == 14)
        {
            mainUpgradeCost = upgradeCost14;
        }
        else if (cardLevel == 15)
        {
            mainUpgradeCost = upgradeCost15;
        }
    }

    /// <summary>
    /// Writes the current hit points, attack and level into the GameManagerLab statics for this
    /// card type every frame. Values read from those fields therefore follow the level reached
    /// here.
    /// </summary>
    public void DisplayDetails()
    {
        if (linkNumber == 1)
        {
            GameManagerLab.mainHpPeople = mainCardHP;
            GameManagerLab.mainAttackPeople = mainCardAttack;
            GameManagerLab.mainLevelPeople = cardLevel;
        }

        if (linkNumber == 2)
        {
            GameManagerLab.mainHpSoldiers = mainCardHP;
            GameManagerLab.mainAttackSoldiers = mainCardAttack;
            GameManagerLab.mainLevelSoldiers = cardLevel;
        }

        if (linkNumber == 3)
        {
            GameManagerLab.mainHpTanks = mainCardHP;
            GameManagerLab.mainAttackTanks = mainCardAttack;
            GameManagerLab.mainLevelTanks = cardLevel;
        }

        if (linkNumber == 4)
        {
            GameManagerLab.mainHpBio = mainCardHP;
            GameManagerLab.mainAttackBio = mainCardAttack;
            GameManagerLab.mainLevelBio = cardLevel;
        }

        if (linkNumber == 5)
        {
            GameManagerLab.mainHpMissile = mainCardHP;
            GameManagerLab.mainAttackMissile = mainCardAttack;
            GameManagerLab.mainLevelMissiles = cardLevel;
        }

        if (linkNumber == 6)
        {
            GameManagerLab.mainHpDrone = mainCardHP;
            GameManagerLab.mainAttackDrone = mainCardAttack;
            GameManagerLab.mainLevelDrone = cardLevel;
        }

        if (linkNumber == 7)
        {
            GameManagerLab.mainHpNuclear = mainCardHP;
            GameManagerLab.mainAttackNuclear = mainCardAttack;
            GameManagerLab.mainLevelNuclear = cardLevel;
        }

        if (linkNumber == 8)
        {
            GameManagerLab.mainHpMedics = mainCardHP;
            GameManagerLab.mainAttackMedics = mainCardAttack;
            GameManagerLab.mainLevelMedics = cardLevel;
        }

        if (linkNumber == 9)
        {
            GameManagerLab.mainHpJet = mainCardHP;
            GameManagerLab.mainAttackJet = mainCardAttack;
            GameManagerLab.mainLevelJet = cardLevel;
        }

        if (linkNumber == 10)
        {
            GameManagerLab.mainHpUnknown = mainCardHP;
            GameManagerLab.mainAttackUnknown = mainCardAttack;
            GameManagerLab.mainLevelUnknown = cardLevel;
        }

        if (linkNumber == 11)
        {
            GameManagerLab.mainHpLaser = mainCardHP;
            GameManagerLab.mainAttackLaser = mainCardAttack;
            GameManagerLab.mainLevelLaser = cardLevel;
        }

        if (linkNumber == 12)
        {
            GameManagerLab.mainHpRecover = mainCardHP;
            GameManagerLab.mainAttackRecover = mainCardAttack;
            GameManagerLab.mainLevelRecover = cardLevel;
        }

        if (linkNumber == 13)
        {
            GameManagerLab.mainHpFury = mainCardHP;
            GameManagerLab.mainAttackFury = mainCardAttack;
            GameManagerLab.mainLevelFury = cardLevel;
        }

        if (linkNumber == 14)
        {
            GameManagerLab.mainHpFuss = mainCardHP;
            GameManagerLab.mainAttackFuss = mainCardAttack;
            GameManagerLab.mainLevelFuss = cardLevel;
        }

        if (linkNumber == 15)
        {
            GameManagerLab.mainHpGShield = mainCardHP;
            GameManagerLab.mainAttackGShield = mainCardAttack;
            GameManagerLab.mainLevelGShield = cardLevel;
        }
    }




    /// <summary>
    /// Upgrade button handler, which does nothing unless this instance's card is the selected one.
    /// All three conditions must hold for an upgrade. Otherwise one warning appears, checked in the
    /// order cards, coins, level. Example: at level 2 with reqCardCount2 = 4, upgradeCost2 = 100, 6
    /// owned and a balance of 250, the upgrade leaves a balance of 150 and 2 owned, raises the card
    /// to level 3 and adds expGained2.
    /// </summary>
    public void clickme()
    {
        if (linkNumber == GameManagerCards.linkNumber)
        {
            if (cardCount >= mainReqCardCount && MainManager.balance >= mainUpgradeCost && cardLevel < maxLevel)
            {
                // The main values were set by the last Update, so the cost, the duplicates removed
                // and the experience added all belong to the level being left, even after
                // cardLevel is raised below.
                MainManager.balance -= mainUpgradeCost;
                // Lowers the GameManagerLab counter; cardCount picks up the new total on the next
                // frame.
                SubtractCardCount();
                cardLevel += 1;
                MainManager.currentEXP += mainExpGained;
                UpgradeSuccess.SetActive(true);
                startTime = true;
                
                

            }

            else if (cardCount < mainReqCardCount)
            {
                // Shown when duplicates are short, even if coins are also short.
                gm.errorCount.SetActive(true);
            }

            else if (MainManager.balance < mainUpgradeCost)
            {
                // Reached only when enough duplicates are owned but coins are short.
                gm.errorMoney.SetActive(true);
            }

            else if (cardLevel >= maxLevel)
            {
                // Reached only when duplicates and coins both suffice but the level has reached
                // maxLevel.
                gm.errorLevel.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Removes the required duplicates from this card type's static counter. It is called only by
    /// clickme, after cardCount was checked against mainReqCardCount.
    /// </summary>
    public void SubtractCardCount()
    {
        if (linkNumber == 1)
        {
            GameManagerLab.peopleCardCount -= mainReqCardCount;
        }

        else if (linkNumber == 2)
        {
            GameManagerLab.soldierCardCount -= mainReqCardCount;
        }

        else if (linkNumber == 3)
        {
            GameManagerLab.tankCardCount -= mainReqCardCount;
        }

        else if (linkNumber == 4)
        {
            GameManagerLab.bioCardCount -= mainReqCardCount;
        }

        else if (linkNumber == 5)
        {
            GameManagerLab.missileCardCount -= mainReqCardCount;
        }

        else if (linkNumber == 6)
        {
            GameManagerLab.droneCardCount -= mainReqCardCount;
        }

        else if (linkNumber == 7)
        {
            GameManagerLab.nuclearCardCount -= mainReqCardCount;
        }

        else if (linkNumber == 8)
        {
            GameManagerLab.medicCardCount -= mainReqCardCount;
        }

        else if (linkNumber == 9)
        {
            GameManagerLab.jetCardCount -= mainReqCardCount;
        }

        else if (linkNumber == 10)
        {
            GameManagerLab.unknownCardCount -= mainReqCardCount;
        }

        else if (linkNumber == 11)
        {
            GameManagerLab.laserCardCount -= mainReqCardCount;
        }

        else if (linkNumber == 12)
        {
            GameManagerLab.recoverCardCount -= mainReqCardCount;
        }

        else if (linkNumber == 13)
        {
            GameManagerLab.furyCardCount -= mainReqCardCount;
        }

        else if (linkNumber == 14)
        {
            GameManagerLab.fussCardCount -= mainReqCardCount;
        }

        else if (linkNumber == 15)
        {
            GameManagerLab.gShieldCardCount -= mainReqCardCount;
        }

    }




}
