/*
 * Runs one crate slot: the player starts a timed unlock, the slot counts it down on a progress
 * bar, and claiming pays money, gold, trophies, experience and cards into static totals on
 * MainManager and GameManagerLab. Only one crate unlocks at a time, guarded by the shared
 * mm.crateUnlocking flag, and the unlocking type lives in the static
 * MainManager.crateTypeUnlocking. Each frame Update calls CrateProperties, which sets the duration
 * and rerolls rewards from that type and the level, then RewardCrate, which advances the timer.
 * ClaimRewards pays out the last roll and frees the lock; CalculateIdleProgress credits time spent
 * away.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Advertisements;
/// <summary>
/// One instance per crate slot; the inspector fields link its own UI and the shared MainManager
/// that holds the lock, card pools and reward fields.
/// </summary>
public class Chests : MonoBehaviour
{
    /// <summary>
    /// Shows unlock progress as currentTime / unlockTime; Start makes it non-interactable, so only
    /// code writes its value.
    /// </summary>
    public Slider progressSlider;
    /// <summary>
    /// Shared manager holding the one-at-a-time unlock flag, the card pools, the reward fields this
    /// class fills and reads, and the reward panel objects.
    /// </summary>
    public MainManager mm;
    /// <summary>
    /// This slot's crate object; ClaimRewards hides it once the rewards are paid.
    /// </summary>
    public GameObject crate;
    /// <summary>
    /// Timer label, shown while the countdown runs and hidden when it ends or the slot is idle.
    /// </summary>
    public GameObject timeText;
    /// <summary>
    /// Hidden while a countdown runs and shown again after a claim.
    /// </summary>
    public GameObject UnlockButton;
    /// <summary>
    /// Shown when the countdown finishes or idle time covers it; hidden while counting and again
    /// after a claim.
    /// </summary>
    public GameObject OpenButton;
    /// <summary>
    /// Slot id 1–20. Groups of four map to crate types 1–5 in StartUnlock and to a crate image in
    /// ClaimRewards, and each value has its own existence flag that ClaimRewards clears. A value
    /// outside 1–20 makes StartUnlock do nothing.
    /// </summary>
    public int linkNumber;
    /// <summary>
    /// Countdown length in seconds. CrateProperties sets it from the static crate type being
    /// unlocked, not from this slot's linkNumber.
    /// </summary>
    public int unlockTime;
    /// <summary>
    /// True while this slot's countdown runs; RewardCrate only advances the timer while it is set.
    /// </summary>
    public bool startTime;
    /// <summary>
    /// Seconds counted so far; reset to 0 when the countdown ends or the crate is claimed.
    /// </summary>
    public float currentTime;

    /// <summary>
    /// Credits secondsIdle seconds spent away to a countdown that stood at lastTimerValue.
    /// RewardCrate runs once first, but whenever the idle branch is taken its change to currentTime
    /// is overwritten below. Nothing is credited if the slot isn't counting, or if secondsIdle is
    /// zero or negative.
    /// </summary>
    public void CalculateIdleProgress(float secondsIdle,float lastTimerValue)
    {
        // Needed first so that unlockTime is the duration of the crate type now unlocking before
        // the remaining time is computed below.
        CrateProperties();
        RewardCrate();
        // Idle time only applies to a slot whose countdown is still marked as running.
        if (startTime && secondsIdle>0)
        {
            // The remaining time is unlockTime - lastTimerValue. Example: unlockTime 14400 (4 h)
            // and lastTimerValue 10000 leave 4400, so 5000 idle seconds take this branch and 3000
            // do not.
            if (secondsIdle > (unlockTime - lastTimerValue))
            {
                // The crate has finished. currentTime becomes the remainder of the idle time over
                // the remaining time plus the old value, e.g. 5000 % 4400 + 10000 = 10600. Because
                // startTime turns false, RewardCrate no longer advances it.
                currentTime = secondsIdle % (unlockTime - lastTimerValue) + lastTimerValue;
                startTime = false;
                OpenButton.SetActive(true);
                // The bar is reset to 0 rather than shown full, and the Open button above is what
                // marks the crate as ready.
                progressSlider.value = 0;
            }
            else
            {
                // Not finished yet: the idle time is added straight on, e.g. 1000 + 3000 = 4000 of
                // 14400, and RewardCrate continues counting from there on the next frame.
                currentTime = lastTimerValue + secondsIdle;
                // Logs both inputs to the console.
                Debug.Log(lastTimerValue);
                Debug.Log(secondsIdle);
            }
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        // Stops the player from dragging the bar, since its value only reflects the timer.
        progressSlider.interactable = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Rewards are rerolled every frame from the static crate type and level, so ClaimRewards
        // pays out the values rolled on the last frame before the claim.
        CrateProperties();
        // Advances the countdown before the button checks below. On the frame it finishes,
        // startTime is already false, so the else branch hides the timer while the Open button
        // that RewardCrate just showed stays visible.
        RewardCrate();
        if (startTime == true)
        {
            // Neither button can be pressed while a countdown is running.
            UnlockButton.SetActive(false);
            OpenButton.SetActive(false);
        }
        else
        {
            // Covers both idle slots and finished ones that are waiting to be opened.
            timeText.SetActive(false);
        }
    }

    /// <summary>
    /// Begins a countdown for this slot if no other crate holds the lock, otherwise shows
    /// mm.errorChest. It records the crate type (1 for slots 1–4, 2 for 5–8, 3 for 9–12, 4 for
    /// 13–16, 5 for 17–20) in the static MainManager.crateTypeUnlocking, which every slot's
    /// CrateProperties reads. It also sets the shared lock, so a second StartUnlock fails until
    /// ClaimRewards clears it. A linkNumber outside 1–20 matches no branch and changes nothing.
    /// </summary>
    public void StartUnlock()
    {
        if (mm.crateUnlocking == false)
        {
            // Example: linkNumber 7 skips this group and falls into the 5–8 branch below, which
            // sets crate type 2.
            if (linkNumber == 1 || linkNumber == 2 || linkNumber == 3 || linkNumber == 4)
            {
                // Stored statically, so from now on every Chests instance's CrateProperties uses
                // this type's duration and rewards.
                MainManager.crateTypeUnlocking = 1;
                mm.crateUnlocking = true;
                startTime = true;
            }
            else if (linkNumber == 5 || linkNumber == 6 || linkNumber == 7 || linkNumber == 8)
            {
                MainManager.crateTypeUnlocking = 2;
                mm.crateUnlocking = true;
                startTime = true;
            }
            else if (linkNumber == 9 || linkNumber == 10 || linkNumber == 11 || linkNumber == 12)
            {
                MainManager.crateTypeUnlocking = 3;
                mm.crateUnlocking = true;
                startTime = true;
            }
            else if (linkNumber == 13 || linkNumber == 14 || linkNumber == 15 || linkNumber == 16)
            {
                MainManager.crateTypeUnlocking = 4;
                mm.crateUnlocking = true;
                startTime = true;
            }
            else if (linkNumber == 17 || linkNumber == 18 || linkNumber == 19 || linkNumber == 20)
            {
                MainManager.crateTypeUnlocking = 5;
                mm.crateUnlocking = true;
                startTime = true;
            }
        }
        else
        {
            // Another crate already holds the lock, so only the error panel is shown and no state
            // changes.
            mm.errorChest.SetActive(true);
        }
    }

    /// <summary>
    /// Sets unlockTime and rolls a fresh set of rewards into mm from MainManager.crateTypeUnlocking
    /// and MainManager.currentLevel. Each level branch sets a money range and one random common
    /// card id. Higher crate types also roll rare, epic or legendary ids, and every branch sets
    /// fixed card counts and gold. A field that a branch doesn't assign keeps its earlier value on
    /// mm. With crate type 0 (nothing unlocking) or any value outside 1–5, only trophyInc changes.
    /// </summary>
    public void CrateProperties()
    {
        // Integer Random.Range excludes the upper bound, so trophies fall in 10–29. This roll
        // happens on every call, whatever the crate type.
        mm.trophyInc = UnityEngine.Random.Range(10, 30);
        if (MainManager.crateTypeUnlocking == 1)
        {
            // Type 1 lasts 4 × 60 × 60 = 14400 seconds and gives money, gold and a number of
            // copies of one common card.
            unlockTime = 4 * 60 * 60; //seconds

            // Levels 1–11 each have a branch; any other level leaves the reward fields as they
            // were and only sets unlockTime.
            if (MainManager.currentLevel == 1)
            {
                // The upper bound is exclusive, so this gives 15–20 money.
                mm.moneyReward = UnityEngine.Random.Range(15, 21);
                // The random index picks an entry of commonCards, and that entry's value is the
                // card id that ClaimRewards and crateRewardPanel match against 1, 2, 4 and 5.
                // commonCards must not be empty, or index 0 is out of range.
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                // Counts are fixed per level; only which card is given, and the money amount, are
                // random.
                mm.ccardAmountInc = 3;
                mm.goldInc = 1;
            }
            else if (MainManager.currentLevel == 2)
            {
                mm.moneyReward = UnityEngine.Random.Range(17, 22);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.ccardAmountInc = 3;
                mm.goldInc = 2;
            }
            else if (MainManager.currentLevel == 3)
            {
                mm.moneyReward = UnityEngine.Random.Range(20, 25);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.ccardAmountInc = 4;
                mm.goldInc = 2;
            }
            else if (MainManager.currentLevel == 4)
            {
                mm.moneyReward = UnityEngine.Random.Range(22, 30);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.ccardAmountInc = 4;
                mm.goldInc = 2;
            }
            else if (MainManager.currentLevel == 5)
            {
                mm.moneyReward = UnityEngine.Random.Range(25, 35);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.ccardAmountInc = 5;
                mm.goldInc = 2;
            }
            else if (MainManager.currentLevel == 6)
            {
                mm.moneyReward = UnityEngine.Random.Range(30, 42);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.ccardAmountInc = 6;
                mm.goldInc = 2;
            }
            else if (MainManager.currentLevel == 7)
            {
                mm.moneyReward = UnityEngine.Random.Range(35, 49);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.ccardAmountInc = 7;
                mm.goldInc = 2;
            }
            else if (MainManager.currentLevel == 8)
            {
                mm.moneyReward = UnityEngine.Random.Range(40, 56);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.ccardAmountInc = 8;
                mm.goldInc = 2;
            }
            else if (MainManager.currentLevel == 9)
            {
                mm.moneyReward = UnityEngine.Random.Range(45, 63);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.ccardAmountInc = 9;
                mm.goldInc = 2;
            }
            else if (MainManager.currentLevel == 10)
            {
                mm.moneyReward = UnityEngine.Random.Range(50, 70);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.ccardAmountInc = 10;
                mm.goldInc = 2;
            }
            else if (MainManager.currentLevel == 11)
            {
                mm.moneyReward = UnityEngine.Random.Range(55, 77);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.ccardAmountInc = 11;
                mm.goldInc = 2;
            }
        }
        else if (MainManager.crateTypeUnlocking == 2)
        {
            // Type 2 lasts 8 × 60 × 60 = 28800 seconds and adds one rare card id, whose count goes
            // in rcardAmountInc.
            unlockTime = 8 * 60 * 60; //seconds
            // In types 2 to 5, levels 1–3 share the same money range and card counts and differ
            // only in gold.
            if (MainManager.currentLevel == 1)
            {
                mm.moneyReward = UnityEngine.Random.Range(50, 70);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                // The rare card id is matched against 3 and 8 when paying out.
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 9;
                mm.rcardAmountInc = 1;
                mm.goldInc = 2;
            }
            else if (MainManager.currentLevel == 2)
            {
                mm.moneyReward = UnityEngine.Random.Range(50, 70);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 9;
                mm.rcardAmountInc = 1;
                mm.goldInc = 3;
            }
            else if (MainManager.currentLevel == 3)
            {
                mm.moneyReward = UnityEngine.Random.Range(50, 70);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 9;
                mm.rcardAmountInc = 1;
                mm.goldInc = 4;
            }
            else if (MainManager.currentLevel == 4)
            {
                // From level 4 the money range and card counts of type 2 start to grow.
                mm.moneyReward = UnityEngine.Random.Range(70, 98);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 13;
                mm.rcardAmountInc = 1;
                mm.goldInc = 4;
            }
            else if (MainManager.currentLevel == 5)
            {
                mm.moneyReward = UnityEngine.Random.Range(85, 119);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 16;
                mm.rcardAmountInc = 1;
                mm.goldInc = 4;
            }
            else if (MainManager.currentLevel == 6)
            {
                mm.moneyReward = UnityEngine.Random.Range(100, 140);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 18;
                // From level 6 this type gives two copies of the chosen rare card, and three from
                // level 10.
                mm.rcardAmountInc = 2;
                mm.goldInc = 4;
            }
            else if (MainManager.currentLevel == 7)
            {
                mm.moneyReward = UnityEngine.Random.Range(115, 161);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 21;
                mm.rcardAmountInc = 2;
                mm.goldInc = 5;
            }
            else if (MainManager.currentLevel == 8)
            {
                mm.moneyReward = UnityEngine.Random.Range(130, 182);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 24;
                mm.rcardAmountInc = 2;
                mm.goldInc = 5;
            }
            else if (MainManager.currentLevel == 9)
            {
                mm.moneyReward = UnityEngine.Random.Range(145, 203);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 27;
                mm.rcardAmountInc = 2;
                mm.goldInc = 5;
            }
            else if (MainManager.currentLevel == 10)
            {
                mm.moneyReward = UnityEngine.Random.Range(160, 224);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 29;
                // Type 2 at level 10 is the only branch in this method that also rolls a legendary
                // card, matched against ids 9 and 10 when paying out, with a count of 1.
                mm.randomlCardInc = UnityEngine.Random.Range(0, mm.legendaryCards.Length);
                mm.finallCardInc = mm.legendaryCards[mm.randomlCardInc];
                mm.lcardAmountInc = 1;
                mm.rcardAmountInc = 3;
                mm.goldInc = 5;
            }
            else if (MainManager.currentLevel == 11)
            {
                mm.moneyReward = UnityEngine.Random.Range(190, 266);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 35;
                mm.rcardAmountInc = 3;
                mm.goldInc = 5;
            }
        }
        else if (MainManager.crateTypeUnlocking == 3)
        {
            // Type 3 lasts 12 × 60 × 60 = 43200 seconds and gives common and rare cards plus one
            // epic card id (matched against 6 and 7), with its count in ecardAmountInc.
            unlockTime = 12 * 60 * 60; //seconds
            if (MainManager.currentLevel == 1)
            {
                mm.moneyReward = UnityEngine.Random.Range(150, 210);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 23;
                mm.rcardAmountInc = 6;
                mm.ecardAmountInc = 1;
                mm.goldInc = 10;
            }
            else if (MainManager.currentLevel == 2)
            {
                mm.moneyReward = UnityEngine.Random.Range(150, 210);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 23;
                mm.rcardAmountInc = 6;
                mm.ecardAmountInc = 1;
                mm.goldInc = 12;
            }
            else if (MainManager.currentLevel == 3)
            {
                mm.moneyReward = UnityEngine.Random.Range(150, 210);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 23;
                mm.rcardAmountInc = 6;
                mm.ecardAmountInc = 1;
                mm.goldInc = 15;
            }
            else if (MainManager.currentLevel == 4)
            {
                mm.moneyReward = UnityEngine.Random.Range(205, 287);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 32;
                mm.rcardAmountInc = 8;
                mm.ecardAmountInc = 1;
                mm.goldInc = 17;
            }
            else if (MainManager.currentLevel == 5)
            {
                mm.moneyReward = UnityEngine.Random.Range(255, 357);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 40;
                mm.rcardAmountInc = 10;
                mm.ecardAmountInc = 1;
                mm.goldInc = 18;
            }
            else if (MainManager.currentLevel == 6)
            {
                mm.moneyReward = UnityEngine.Random.Range(300, 420);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 46;
                mm.rcardAmountInc = 12;
                mm.ecardAmountInc = 2;
                // From level 6 two copies of the epic card are given, and three from level 10.
                mm.goldInc = 19;
            }
            else if (MainManager.currentLevel == 7)
            {
                mm.moneyReward = UnityEngine.Random.Range(345, 483);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 54;
                mm.rcardAmountInc = 13;
                mm.ecardAmountInc = 2;
                mm.goldInc = 20;
            }
            else if (MainManager.currentLevel == 8)
            {
                mm.moneyReward = UnityEngine.Random.Range(390, 546);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 61;
                mm.rcardAmountInc = 15;
                mm.ecardAmountInc = 2;
                mm.goldInc = 22;
            }
            else if (MainManager.currentLevel == 9)
            {
                mm.moneyReward = UnityEngine.Random.Range(435, 609);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 68;
                mm.rcardAmountInc = 17;
                mm.ecardAmountInc = 2;
                mm.goldInc = 23;
            }
            else if (MainManager.currentLevel == 10)
            {
                mm.moneyReward = UnityEngine.Random.Range(480, 672);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 74;
                mm.rcardAmountInc = 19;
                mm.ecardAmountInc = 3;
                mm.goldInc = 25;
            }
            else if (MainManager.currentLevel == 11)
            {
                mm.moneyReward = UnityEngine.Random.Range(570, 798);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 89;
                mm.rcardAmountInc = 22;
                mm.ecardAmountInc = 3;
                mm.goldInc = 30;
            }
        }
        else if (MainManager.crateTypeUnlocking == 4)
        {
            // Type 4 also lasts 43200 seconds, but unlike type 3 it gives only common and rare
            // cards, in larger counts.
            unlockTime = 12 * 60 * 60; //seconds
            if (MainManager.currentLevel == 1)
            {
                mm.moneyReward = UnityEngine.Random.Range(400, 560);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 72;
                mm.rcardAmountInc = 8;
                mm.goldInc = 15;
            }
            else if (MainManager.currentLevel == 2)
            {
                mm.moneyReward = UnityEngine.Random.Range(400, 560);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 72;
                mm.rcardAmountInc = 8;
                mm.goldInc = 18;
            }
            else if (MainManager.currentLevel == 3)
            {
                mm.moneyReward = UnityEngine.Random.Range(400, 560);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 72;
                mm.rcardAmountInc = 8;
                mm.goldInc = 20;
            }
            else if (MainManager.currentLevel == 4)
            {
                mm.moneyReward = UnityEngine.Random.Range(540, 756);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 98;
                mm.rcardAmountInc = 10;
                mm.goldInc = 22;
            }
            else if (MainManager.currentLevel == 5)
            {
                mm.moneyReward = UnityEngine.Random.Range(680, 952);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 123;
                mm.rcardAmountInc = 13;
                mm.goldInc = 24;
            }
            else if (MainManager.currentLevel == 6)
            {
                mm.moneyReward = UnityEngine.Random.Range(800, 1120);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 144;
                mm.rcardAmountInc = 16;
                mm.goldInc = 23;
            }
            else if (MainManager.currentLevel == 7)
            {
                mm.moneyReward = UnityEngine.Random.Range(920, 1188);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 166;
                mm.rcardAmountInc = 18;
                mm.goldInc = 30;
            }
            else if (MainManager.currentLevel == 8)
            {
                mm.moneyReward = UnityEngine.Random.Range(1040, 1456);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 188;
                mm.rcardAmountInc = 30;
                mm.goldInc = 33;
            }
            else if (MainManager.currentLevel == 9)
            {
                mm.moneyReward = UnityEngine.Random.Range(1160, 1624);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 209;
                mm.rcardAmountInc = 23;
                mm.goldInc = 35;
            }
            else if (MainManager.currentLevel == 10)
            {
                mm.moneyReward = UnityEngine.Random.Range(1280, 1792);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 231;
                mm.rcardAmountInc = 25;
                mm.goldInc = 40;
            }
            else if (MainManager.currentLevel == 11)
            {
                mm.moneyReward = UnityEngine.Random.Range(1520, 2128);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.ccardAmountInc = 274;
                mm.rcardAmountInc = 30;
                mm.goldInc = 50;
            }
        }
        else if (MainManager.crateTypeUnlocking == 5)
        {
            // Type 5 lasts 43200 seconds and gives common, rare and epic cards, with the largest
            // counts and gold of all types.
            unlockTime = 12 * 60 * 60; //seconds
            if (MainManager.currentLevel == 1)
            {
                mm.moneyReward = UnityEngine.Random.Range(900, 1260);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 138;
                mm.rcardAmountInc = 36;
                mm.ecardAmountInc = 6;
                mm.goldInc = 50;
            }
            else if (MainManager.currentLevel == 2)
            {
                mm.moneyReward = UnityEngine.Random.Range(900, 1260);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 138;
                mm.rcardAmountInc = 36;
                mm.ecardAmountInc = 6;
                mm.goldInc = 60;
            }
            else if (MainManager.currentLevel == 3)
            {
                mm.moneyReward = UnityEngine.Random.Range(900, 1260);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 138;
                mm.rcardAmountInc = 36;
                mm.ecardAmountInc = 6;
                mm.goldInc = 70;
            }
            else if (MainManager.currentLevel == 4)
            {
                mm.moneyReward = UnityEngine.Random.Range(1215, 1701);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 187;
                mm.rcardAmountInc = 48;
                mm.ecardAmountInc = 8;
                mm.goldInc = 80;
            }
            else if (MainManager.currentLevel == 5)
            {
                mm.moneyReward = UnityEngine.Random.Range(1530, 2142);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 235;
                mm.rcardAmountInc = 61;
                mm.ecardAmountInc = 10;
                mm.goldInc = 90;
            }
            else if (MainManager.currentLevel == 6)
            {
                mm.moneyReward = UnityEngine.Random.Range(1800, 2520);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 276;
                mm.rcardAmountInc = 72;
                mm.ecardAmountInc = 12;
                mm.goldInc = 100;
            }
            else if (MainManager.currentLevel == 7)
            {
                mm.moneyReward = UnityEngine.Random.Range(2070, 2898);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 319;
                mm.rcardAmountInc = 82;
                mm.ecardAmountInc = 13;
                mm.goldInc = 120;
            }
            else if (MainManager.currentLevel == 8)
            {
                mm.moneyReward = UnityEngine.Random.Range(2340, 3276);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 360;
                mm.rcardAmountInc = 93;
                mm.ecardAmountInc = 15;
                mm.goldInc = 140;
            }
            else if (MainManager.currentLevel == 9)
            {
                mm.moneyReward = UnityEngine.Random.Range(2610, 3654);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 401;
                mm.rcardAmountInc = 104;
                mm.ecardAmountInc = 17;
                mm.goldInc = 160;
            }
            else if (MainManager.currentLevel == 10)
            {
                mm.moneyReward = UnityEngine.Random.Range(2880, 4032);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 442;
                mm.rcardAmountInc = 115;
                mm.ecardAmountInc = 19;
                mm.goldInc = 180;
            }
            else if (MainManager.currentLevel == 11)
            {
                // Highest branch: money from 3420 to 4787, since the upper bound is exclusive.
                mm.moneyReward = UnityEngine.Random.Range(3420, 4788);
                mm.randomcCardInc = UnityEngine.Random.Range(0, mm.commonCards.Length);
                mm.finalcCardInc = mm.commonCards[mm.randomcCardInc];
                mm.randomrCardInc = UnityEngine.Random.Range(0, mm.rareCards.Length);
                mm.finalrCardInc = mm.rareCards[mm.randomrCardInc];
                mm.randomeCardInc = UnityEngine.Random.Range(0, mm.epicCards.Length);
                mm.finaleCardInc = mm.epicCards[mm.randomeCardInc];
                mm.ccardAmountInc = 526;
                mm.rcardAmountInc = 136;
                mm.ecardAmountInc = 22;
                mm.goldInc = 200;
            }
        }

    }
    /// <summary>
    /// Advances a running countdown by the frame's Time.deltaTime and drives the bar and buttons;
    /// when startTime is false it does nothing. It sets mm.crateUnlocking again every frame, so the
    /// lock holds for as long as this slot counts. It uses unlockTime as CrateProperties set it, so
    /// CrateProperties must run first.
    /// </summary>
    public void RewardCrate()
    {
        if (startTime == true)
        {
            mm.crateUnlocking = true;
            UnlockButton.SetActive(false);
            timeText.SetActive(true);
            currentTime += Time.deltaTime;
            // Fraction done: with unlockTime 14400 and currentTime 7200 the bar reads 0.5. The
            // float-by-int division keeps the result fractional.
            progressSlider.value = currentTime / unlockTime;
            // The test is strictly greater, so the countdown ends on the first frame past
            // unlockTime. The bar keeps its last value until ClaimRewards or CalculateIdleProgress
            // resets it.
            if (currentTime > unlockTime)
            {
                timeText.SetActive(false);
                // Shown so that the finished crate can be claimed; ClaimRewards hides it again.
                OpenButton.SetActive(true);
                startTime = false;
                // mm.crateUnlocking stays set here and only ClaimRewards releases it, so no other
                // crate can start until this one is opened.
                currentTime = 0;

            }
        }
    }

    /// <summary>
    /// Pays out the rewards currently held in mm and frees the slot. It shows the reward panel with
    /// this crate's image, fills the panel through crateRewardPanel, adds money, gold, trophies and
    /// 3 experience to MainManager's static totals, and adds card counts to GameManagerLab's static
    /// counters by card id. It then releases the shared lock, clears the static crate type,
    /// decrements MainManager.currentCrates, clears this slot's existence flag and restores its
    /// buttons.
    /// </summary>
    public void ClaimRewards()
    {
        mm.chestRewardPanel.SetActive(true);
        // Uses the same grouping as StartUnlock: four slots per crate image, crate1 through
        // crate5.
        if (linkNumber == 1 || linkNumber == 2 || linkNumber == 3 || linkNumber == 4)
        {
            mm.crate1.SetActive(true);
        }
        else if (linkNumber == 5 || linkNumber == 6 || linkNumber == 7 || linkNumber == 8)
        {
            mm.crate2.SetActive(true);
        }
        else if (linkNumber == 9 || linkNumber == 10 || linkNumber == 11 || linkNumber == 12)
        {
            mm.crate3.SetActive(true);
        }
        else if (linkNumber == 13 || linkNumber == 14 || linkNumber == 15 || linkNumber == 16)
        {
            mm.crate4.SetActive(true);
        }
        else if (linkNumber == 17 || linkNumber == 18 || linkNumber == 19 || linkNumber == 20)
        {
            mm.crate5.SetActive(true);
        }
        // The panel is filled before the totals change. Both read the same mm fields, so the
        // numbers shown match what is added.
        crateRewardPanel();
        // Money, gold and trophies go into MainManager's static totals, and experience rises by a
        // fixed 3 per crate.
        MainManager.balance += mm.moneyReward;
        MainManager.gold += mm.goldInc;
        MainManager.trophy += mm.trophyInc;
        MainManager.currentEXP += 3;
        // Card ids 1, 2, 4 and 5 come from the common roll and add ccardAmountInc; 3 and 8 come
        // from the rare roll and add rcardAmountInc; 6 and 7 come from the epic roll and add
        // ecardAmountInc; 9 and 10 come from the legendary roll and add lcardAmountInc. Each check
        // stands alone, so one claim can credit one card of each rarity. This mapping must stay in
        // step with crateRewardPanel.
        if (mm.finalcCardInc == 1)
        {
            GameManagerLab.peopleCardCount += mm.ccardAmountInc;
        }
        if (mm.finalcCardInc == 2)
        {
            GameManagerLab.soldierCardCount += mm.ccardAmountInc;
        }
        if (mm.finalrCardInc == 3)
        {
            GameManagerLab.tankCardCount += mm.rcardAmountInc;
        }
        if (mm.finalcCardInc == 4)
        {
            GameManagerLab.bioCardCount += mm.ccardAmountInc;
        }
        if (mm.finalcCardInc == 5)
        {
            GameManagerLab.missileCardCount += mm.ccardAmountInc;
        }
        if (mm.finaleCardInc == 6)
        {
            GameManagerLab.droneCardCount += mm.ecardAmountInc;
        }
        if (mm.finaleCardInc == 7)
        {
            GameManagerLab.nuclearCardCount += mm.ecardAmountInc;
        }
        if (mm.finalrCardInc == 8)
        {
            GameManagerLab.medicCardCount += mm.rcardAmountInc;
        }
        if (mm.finallCardInc == 9)
        {
            GameManagerLab.jetCardCount += mm.lcardAmountInc;
        }
        if (mm.finallCardInc == 10)
        {
            GameManagerLab.unknownCardCount += mm.lcardAmountInc;
        }

        // Releasing the lock lets any slot's StartUnlock succeed again. Setting the type to 0
        // makes later CrateProperties calls leave unlockTime and card rewards alone until the next
        // unlock.
        mm.crateUnlocking = false;
        MainManager.crateTypeUnlocking = 0;
        // One crate fewer is counted as held after each claim.
        MainManager.currentCrates--;
        startTime = false;
        currentTime = 0;
        // Each slot has its own flag: slots 1–4 silver, 5–8 gold, 9–12 epic, 13–16 rare and 17–20
        // black, numbered 1–4 within each group. For example, slot 10 clears epicCrateExist2.
        if (linkNumber == 1)
        {
            MainManager.silverCrateExist1 = 0;
        }
        else if (linkNumber == 2)
        {
            MainManager.silverCrateExist2 = 0;
        }
        else if (linkNumber == 3)
        {
            MainManager.silverCrateExist3 = 0;
        }
        else if (linkNumber == 4)
        {
            MainManager.silverCrateExist4 = 0;
        }
        else if (linkNumber == 5)
        {
            MainManager.goldCrateExist1 = 0;
        }
        else if (linkNumber == 6)
        {
            MainManager.goldCrateExist2 = 0;
        }
        else if (linkNumber == 7)
        {
            MainManager.goldCrateExist3 = 0;
        }
        else if (linkNumber == 8)
        {
            MainManager.goldCrateExist4 = 0;
        }
        else if (linkNumber == 9)
        {
            MainManager.epicCrateExist1 = 0;
        }
        else if (linkNumber == 10)
        {
            MainManager.epicCrateExist2 = 0;
        }
        else if (linkNumber == 11)
        {
            MainManager.epicCrateExist3 = 0;
        }
        else if (linkNumber == 12)
        {
            MainManager.epicCrateExist4 = 0;
        }
        else if (linkNumber == 13)
        {
            MainManager.rareCrateExist1 = 0;
        }
        else if (linkNumber == 14)
        {
            MainManager.rareCrateExist2 = 0;
        }
        else if (linkNumber == 15)
        {
            MainManager.rareCrateExist3 = 0;
        }
        else if (linkNumber == 16)
        {
            MainManager.rareCrateExist4 = 0;
        }
        else if (linkNumber == 17)
        {
            MainManager.blackCrateExist1 = 0;
        }
        else if (linkNumber == 18)
        {
            MainManager.blackCrateExist2 = 0;
        }
        else if (linkNumber == 19)
        {
            MainManager.blackCrateExist3 = 0;
        }
        else if (linkNumber == 20)
        {
            MainManager.blackCrateExist4 = 0;
        }
        // Returns the buttons and bar to the idle state, ready for another StartUnlock.
        OpenButton.SetActive(false);
        UnlockButton.SetActive(true);
        progressSlider.value = 0;
        // Hides this slot's crate object after the payout.
        crate.SetActive(false);
    }

    /// <summary>
    /// Shows one panel entry for each rolled card, plus the gold, money and trophy entries.
    /// rewardCountText index n-1 belongs to card id n (ids 1–10), then index 10 is gold, 11 money
    /// and 12 trophies, so the array needs at least 13 entries. Entries are only switched on here;
    /// this method never hides an entry.
    /// </summary>
    public void crateRewardPanel()
    {
        if (mm.finalcCardInc == 1)
        {
            mm.rewardCard1.SetActive(true);
            // Card counts get a plus sign, e.g. a ccardAmountInc of 3 shows "+3".
            mm.rewardCountText[0].text = "+" + mm.ccardAmountInc;
        }
        if (mm.finalcCardInc == 2)
        {
            mm.rewardCard2.SetActive(true);
            mm.rewardCountText[1].text = "+" + mm.ccardAmountInc;
        }
        // Rare ids 3 and 8 use the rare count; epic ids 6 and 7 and legendary ids 9 and 10 below
        // use their own counts, matching ClaimRewards.
        if (mm.finalrCardInc == 3)
        {
            mm.rewardCard3.SetActive(true);
            mm.rewardCountText[2].text = "+" + mm.rcardAmountInc;
        }
        if (mm.finalcCardInc == 4)
        {
            mm.rewardCard4.SetActive(true);
            mm.rewardCountText[3].text = "+" + mm.ccardAmountInc;
        }
        if (mm.finalcCardInc == 5)
        {
            mm.rewardCard5.SetActive(true);
            mm.rewardCountText[4].text = "+" + mm.ccardAmountInc;
        }
        if (mm.finaleCardInc == 6)
        {
            mm.rewardCard6.SetActive(true);
            mm.rewardCountText[5].text = "+" + mm.ecardAmountInc;
        }
        if (mm.finaleCardInc == 7)
        {
            mm.rewardCard7.SetActive(true);
            mm.rewardCountText[6].text = "+" + mm.ecardAmountInc;
        }
        if (mm.finalrCardInc == 8)
        {
            mm.rewardCard8.SetActive(true);
            mm.rewardCountText[7].text = "+" + mm.rcardAmountInc;
        }
        // In this file the legendary id is only rolled for crate type 2 at level 10.
        if (mm.finallCardInc==9)
        {
            mm.rewardCard9.SetActive(true);
            mm.rewardCountText[8].text = "+"+mm.lcardAmountInc;
        }
        if (mm.finallCardInc == 10)
        {
            mm.rewardCard10.SetActive(true);
            mm.rewardCountText[9].text = "+" + mm.lcardAmountInc;
        }
        // Gold, money and trophy entries are always shown, whatever the crate type.
        mm.rewardGold.SetActive(true);
        // Concatenating with string.Empty turns the number into text without a sign, e.g. a gold
        // amount of 2 shows "2".
        mm.rewardCountText[10].text = string.Empty + mm.goldInc;
        mm.rewardMoney.SetActive(true);
        mm.rewardCountText[11].text = string.Empty + mm.moneyReward;
        mm.rewardtrophy.SetActive(true);
        mm.rewardCountText[12].text = string.Empty + mm.trophyInc;
    }




}
