/*
 * Runs an in-game shop and its reward display. Accept charges goldCost from MainManager.gold, then
 * grants the reward for the first item flag that is set: money, gold, a crate, cards, a boost flag
 * or a rewarded ad. A crate purchase runs Crate, which fills the shared per-crate fields and
 * applies them through RewardCrate, and then ClaimRewards, which shows those same fields on the
 * panel before Accept zeroes them. Update redraws one card id per rarity pool every frame, and
 * RewardCards reads those ids for card purchases.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System;


public class TreasureManager : MonoBehaviour
{
    

    public Text confirmationText;
    /// <summary>
    /// Set to 1 in OnEnable each time the component is enabled, which moves the scrollbar to the
    /// value-1 end of its range.
    /// </summary>
    public Scrollbar scrollview;

    /// <summary>
    /// Public per-item flags. In this class they are only read by nothing and cleared by Decline.
    /// </summary>
    public bool item1;
    public bool item2;
    public bool item3;
    public bool item4;
    public bool item5;
    public bool item6;
    public bool item7;
    public bool item8;
    public bool item9;
    public bool item10;
    public bool item11;
    public bool item12;
    public bool item13;
    public bool item14;
    public bool item15;
    public bool item16;
    public bool item17;
    public bool item18;
    public bool item19;
    public bool item20;
    public bool item21;
    public bool item22;
    public bool item23;
    public bool item24;
    public bool item25;
    public bool item26;
    public bool item27;
    public bool item28;
    public bool item29;
    public bool item30;
    public bool item31;
    public bool item32;
    public bool item33;

    /// <summary>
    /// Purchase-kind flags tested by Accept in the order money, gold, crate, card, boost, moneyads.
    /// Because the tests are else-if, only the first flag that is set in that order takes effect.
    /// </summary>
    public bool moneyItem;
    public bool goldItem;
    public bool boostItem;
    public bool crateItem;
    public bool cardItem;

    /// <summary>
    /// moneyads is tested in Accept and left untouched by Decline. boostAds is declared but neither
    /// read nor written here.
    /// </summary>
    public bool moneyads;
    public bool boostAds;

    /// <summary>
    /// Price in gold checked and deducted by Accept. moneyReward and goldReward are single-use:
    /// Accept zeroes each one after paying it out.
    /// </summary>
    public int goldCost;
    public int moneyReward;
    public int goldReward;
    /// <summary>
    /// Static fields, so they are shared by all instances and are reachable from other classes
    /// without a reference. This class only writes boostActivated.
    /// </summary>
    public static int boostDuration;
    public static bool boostActivated;
    public static float currentTimer;
    public static int boostMultiplier;


    /// <summary>
    /// Selects the crate tier (1–3) for Crate and ClaimRewards. cardType selects the rarity (1–4)
    /// for RewardCards. Both are reset to 0 by Accept after use.
    /// </summary>
    public int crateType;
    public int cardType;

    /// <summary>
    /// Array indexes drawn in Update. Each is only an intermediate step toward the matching card id
    /// field below.
    /// </summary>
    public int ctempcardLink;
    public int rtempcardLink;
    public int etempcardLink;
    public int ltempcardLink;

    /// <summary>
    /// Card ids picked at random from each rarity pool every frame. For example, if Range(0, 4)
    /// returns 2, then ccardLink = commonCards[2] = 4.
    /// </summary>
    public int ccardLink;
    public int rcardLink;
    public int ecardLink;
    public int lcardLink;

    /// <summary>
    /// Number of copies RewardCards adds to the selected card's count. Accept resets it to 0
    /// afterward.
    /// </summary>
    public int cardCount;

    //crate
    public int goldInc;
    /// <summary>
    /// Crate result fields written by Crate and read by both RewardCrate and crateRewardPanel. They
    /// must keep their values until ClaimRewards has run, which is why Accept zeroes them only
    /// after both calls.
    /// </summary>
    public int mainMoneyReward;
    public int finalcCardInc;
    public int finalrCardInc;
    public int finaleCardInc;
    public int finallCardInc;
    /// <summary>
    /// Random indexes into the rarity arrays. They are only kept so that the final card id can be
    /// looked up from them.
    /// </summary>
    public int randomcCardInc;
    public int randomrCardInc;
    public int randomeCardInc;
    public int randomlCardInc;
    /// <summary>
    /// Copies of each rarity's chosen card granted by the crate. Crate does not assign
    /// lcardAmountInc.
    /// </summary>
    public int ccardAmountInc;
    public int rcardAmountInc;
    public int ecardAmountInc;
    public int lcardAmountInc;



    /// <summary>
    /// Count labels indexed as card id minus 1 for ids 1–10, then 10 for gold and 11 for money. The
    /// array therefore needs at least 12 elements, or crateRewardPanel throws.
    /// </summary>
    public Text[] rewardCountText;


    /// <summary>
    /// Error popups shown when Accept finds too little gold or an ad does not finish. CloseWarning
    /// hides both.
    /// </summary>
    public GameObject errorGold;
    public GameObject errorAd;
    public GameObject quitPanel;

    /// <summary>
    /// Crate reward panel pieces. ClaimRewards and crateRewardPanel only switch them on, and
    /// CloseCrateReward is the one place that switches them all off.
    /// </summary>
    public GameObject chestRewardPanel;
    public GameObject crate1;
    public GameObject crate2;
    public GameObject crate3;

    /// <summary>
    /// One visual per card id. rewardCardN matches card id N.
    /// </summary>
    public GameObject rewardCard1;
    public GameObject rewardCard2;
    public GameObject rewardCard3;
    public GameObject rewardCard4;
    public GameObject rewardCard5;
    public GameObject rewardCard6;
    public GameObject rewardCard7;
    public GameObject rewardCard8;
    public GameObject rewardCard9;
    public GameObject rewardCard10;
    public GameObject rewardMoney;
    public GameObject rewardGold;

    /// <summary>
    /// Card id pools per rarity. Ids 1–10 each appear in exactly one pool, and the if-chains in
    /// RewardCards, RewardCrate and crateRewardPanel are keyed on these exact ids, so changing a
    /// pool means changing those chains too.
    /// </summary>
    public int[] commonCards = {1, 2, 4, 5};
    public int[] rareCards = {3, 8};
    public int[] epicCards = { 6, 7 };
    public int[] legendaryCards = { 9, 10 };

    

    /// <summary>
    /// Runs on every enable, not just once, so initialization and the scroll reset repeat each time
    /// the shop object is shown.
    /// </summary>
    private void OnEnable()
    {
        Advertisement.Initialize("YOUR_GAME_ID");
        scrollview.value = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Redrawn every frame so a card purchase gets whatever pick was current on that frame.
        // Random.Range with int arguments excludes its maximum, so the index stays within
        // 0..Length-1, and an empty pool would make the array access throw.
        ctempcardLink = UnityEngine.Random.Range(0, commonCards.Length);
        ccardLink = commonCards[ctempcardLink];

        rtempcardLink = UnityEngine.Random.Range(0, rareCards.Length);
        rcardLink = rareCards[rtempcardLink];

        etempcardLink = UnityEngine.Random.Range(0, epicCards.Length);
        ecardLink = epicCards[etempcardLink];


        ltempcardLink = UnityEngine.Random.Range(0, legendaryCards.Length);
        lcardLink = legendaryCards[ltempcardLink];


        // Escape only opens the quit panel. QuitGame and DontQuit decide from there.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            quitPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Application.Quit has no effect in the Editor. In a build it closes the player.
    /// </summary>
    public void QuitGame()
    {
        Application.Quit();
    }

    public void DontQuit()
    {
        quitPanel.SetActive(false);
    }

    /// <summary>
    /// Charges first and rewards second. With 50 gold and goldCost 40, gold drops to 10 and then
    /// the branch for the first set flag runs. If no flag is set, the gold is still taken and
    /// nothing is granted.
    /// </summary>
    public void Accept()
    {
        // Equal gold is enough. With gold 40 and goldCost 40 the purchase goes through and leaves
        // 0.
        if(MainManager.gold >= goldCost)
        {
            MainManager.gold -= goldCost;

            // The reward is zeroed after payment, so a second Accept without a new reward value
            // pays 0 while still charging goldCost.
            if (moneyItem)
            {
                MainManager.balance += moneyReward;
                moneyReward = 0;
            }

            else if (goldItem)
            {
                MainManager.gold += goldReward;
                goldReward = 0;
            }
            else if (crateItem)
            {
                // Order matters here. Crate computes the fields and applies them, and ClaimRewards
                // then displays the same fields. The resets below must come after both calls, or
                // the panel would show zeros.
                Crate();
                ClaimRewards();
                // Clearing the card ids to 0 makes every id check in RewardCrate fail until Crate
                // assigns new values. finallCardInc is also cleared here even though Crate never
                // sets it.
                crateType = 0;
                goldInc = 0;
                finalcCardInc = 0;
                finaleCardInc = 0;
                finalrCardInc = 0;
                finallCardInc = 0;
                rcardAmountInc = 0;
                ccardAmountInc = 0;
                ecardAmountInc = 0;
                lcardAmountInc = 0;
                mainMoneyReward = 0;
                

            }

            else if (cardItem)
            {
                // Uses the card ids Update drew on the current frame. Zeroing them afterward lasts
                // only until the next Update overwrites them.
                RewardCards();
                cardType = 0;
                ccardLink = 0;
                rcardLink = 0;
                ecardLink = 0;
                lcardLink = 0;
                cardCount = 0;
            }

            else if(boostItem)
            {

                // Only raises the shared static flag. Duration, timer and multiplier are left as
                // they are.
                boostActivated = true;
            }
            else if(moneyads)
            {
                // The ad path still costs goldCost, since the charge happens before this branch.
                // The payout comes later, through ShownMoneyAds, once the ad finishes.
                ShowOptions options = new ShowOptions();
                options.resultCallback = ShownMoneyAds;
                Advertisement.Show("rewardedVideo", options);
                Debug.Log("Showing ad");
            }

            
        }

        else
        {
            // Nothing is deducted or granted when gold is short. Only the error popup is shown.
            errorGold.SetActive(true);
        }
    }

    /// <summary>
    /// Callback for both ad paths. A Finished result adds a fixed 30 to the balance, while Skipped
    /// or Failed shows the ad error popup instead.
    /// </summary>
    public void ShownMoneyAds(ShowResult result)
    {
        if(result == ShowResult.Finished)
        {
            MainManager.balance += 30;
        }

        else
        {
            errorAd.SetActive(true);
        }
    }

    /// <summary>
    /// Same ad and callback as the moneyads branch of Accept, but without any gold check or charge.
    /// </summary>
    public void ShowAd()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = ShownMoneyAds;
        Advertisement.Show("rewardedVideo", options);
        Debug.Log("Showing ad");
    }

    /// <summary>
    /// Closes both error popups whichever one is open, and has no effect on one that is already
    /// hidden.
    /// </summary>
    public void CloseWarning()
    {
        errorGold.SetActive(false);
        errorAd.SetActive(false);
    }

    /// <summary>
    /// Fills the crate fields by tier and MainManager.currentLevel, then applies them through
    /// RewardCrate. For tier 1 at level 4 this gives money 205–286, 32 of one common, 8 of one
    /// rare, 1 of one epic and 17 gold. If the tier is not 1–3 or the level is not 1–11, nothing is
    /// assigned, and RewardCrate still runs on the fields' current values and still adds 3 EXP.
    /// </summary>
    public void Crate()
    {

        //crate1
        if (crateType == 1)
        {
            if(MainManager.currentLevel == 1)
            {

                // Random.Range with int arguments excludes its maximum, so this yields 150 to 209
                // inclusive.
                mainMoneyReward = UnityEngine.Random.Range(150, 210);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 23;
                rcardAmountInc = 6;
                ecardAmountInc = 1;
                goldInc = 10;

            }

            else if (MainManager.currentLevel == 2)
            {

                mainMoneyReward = UnityEngine.Random.Range(150, 210);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 23;
                rcardAmountInc = 6;
                ecardAmountInc = 1;
                goldInc = 12;

            }

            else if (MainManager.currentLevel == 3)
            {

                mainMoneyReward = UnityEngine.Random.Range(150, 210);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 23;
                rcardAmountInc = 6;
                ecardAmountInc = 1;
                goldInc = 15;

            }

            else if (MainManager.currentLevel == 4)
            {

                // From level 4 on, the money range and card amounts grow with the level. Levels
                // 1–3 share money and card amounts and differ only in goldInc.
                mainMoneyReward = UnityEngine.Random.Range(205, 287);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 32;
                rcardAmountInc = 8;
                ecardAmountInc = 1;
                goldInc = 17;
            }

            else if (MainManager.currentLevel == 5)
            {

                mainMoneyReward = UnityEngine.Random.Range(255, 357);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 40;
                rcardAmountInc = 10;
                ecardAmountInc = 1;
                goldInc = 18;
            }

            else if (MainManager.currentLevel == 6)
            {

                mainMoneyReward = UnityEngine.Random.Range(300, 420);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 46;
                rcardAmountInc = 12;
                ecardAmountInc = 2;
                goldInc = 19;
            }

            else if (MainManager.currentLevel == 7)
            {

                mainMoneyReward = UnityEngine.Random.Range(345, 483);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 54;
                rcardAmountInc = 13;
                ecardAmountInc = 2;
                goldInc = 20;
            }

            else if (MainManager.currentLevel == 8)
            {

                mainMoneyReward = UnityEngine.Random.Range(390, 546);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 61;
                rcardAmountInc = 15;
                ecardAmountInc = 2;
                goldInc = 22;
            }

            else if (MainManager.currentLevel == 9)
            {

                mainMoneyReward = UnityEngine.Random.Range(435, 609);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 68;
                rcardAmountInc = 17;
                ecardAmountInc = 2;
                goldInc = 23;
            }

            else if (MainManager.currentLevel == 10)
            {

                mainMoneyReward = UnityEngine.Random.Range(480, 672);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 74;
                rcardAmountInc = 19;
                ecardAmountInc = 3;
                goldInc = 25;
            }

            else if (MainManager.currentLevel == 11)
            {

                mainMoneyReward = UnityEngine.Random.Range(570, 798);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 89;
                rcardAmountInc = 22;
                ecardAmountInc = 3;
                goldInc = 30;
            }
        }

        //crate2


        else if (crateType == 2)
        {
            
            // Tier 2 draws only a common and a rare. finaleCardInc and ecardAmountInc keep their
            // previous values, which Accept resets to 0 after every crate, so no epic is granted.
            if (MainManager.currentLevel == 1)
            {

                mainMoneyReward = UnityEngine.Random.Range(400, 560);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];


                ccardAmountInc = 72;
                rcardAmountInc = 8;
                goldInc = 15;

            }

            else if (MainManager.currentLevel == 2)
            {

                mainMoneyReward = UnityEngine.Random.Range(400, 560);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];


                ccardAmountInc = 72;
                rcardAmountInc = 8;
                goldInc = 18;

            }

            else if (MainManager.currentLevel == 3)
            {

                mainMoneyReward = UnityEngine.Random.Range(400, 560);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];


                ccardAmountInc = 72;
                rcardAmountInc = 8;
                goldInc = 20;

            }

            else if (MainManager.currentLevel == 4)
            {

                mainMoneyReward = UnityEngine.Random.Range(540, 756);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];


                ccardAmountInc = 98;
                rcardAmountInc = 10;
                goldInc = 22;
            }

            else if (MainManager.currentLevel == 5)
            {

                mainMoneyReward = UnityEngine.Random.Range(680, 952);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];


                ccardAmountInc = 123;
                rcardAmountInc = 13;
                goldInc = 24;
            }

            else if (MainManager.currentLevel == 6)
            {

                mainMoneyReward = UnityEngine.Random.Range(800, 1120);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];


                ccardAmountInc = 144;
                rcardAmountInc = 16;
                goldInc = 23;
            }

            else if (MainManager.currentLevel == 7)
            {

                mainMoneyReward = UnityEngine.Random.Range(920, 1188);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                ccardAmountInc = 166;
                rcardAmountInc = 18;
                goldInc = 30;
            }

            else if (MainManager.currentLevel == 8)
            {

                mainMoneyReward = UnityEngine.Random.Range(1040, 1456);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];


                ccardAmountInc = 188;
                rcardAmountInc = 30;
                goldInc = 33;
            }

            else if (MainManager.currentLevel == 9)
            {

                mainMoneyReward = UnityEngine.Random.Range(1160, 1624);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];


                ccardAmountInc = 209;
                rcardAmountInc = 23;
                goldInc = 35;
            }

            else if (MainManager.currentLevel == 10)
            {

                mainMoneyReward = UnityEngine.Random.Range(1280, 1792);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];


                ccardAmountInc = 231;
                rcardAmountInc = 25;
                goldInc = 40;
            }

            else if (MainManager.currentLevel == 11)
            {

                mainMoneyReward = UnityEngine.Random.Range(1520, 2128);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];


                ccardAmountInc = 274;
                rcardAmountInc = 30;
                goldInc = 50;
            }

        }


        // crate 3


        else if (crateType == 3)
        {
            // Tier 3 draws the same three rarities as tier 1 with larger amounts. At level 1 this
            // is 138 commons, 36 rares, 6 epics, 50 gold and money 900–1259.
            if (MainManager.currentLevel == 1)
            {

                mainMoneyReward = UnityEngine.Random.Range(900, 1260);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 138;
                rcardAmountInc = 36;
                ecardAmountInc = 6;
                goldInc = 50;

            }

            else if (MainManager.currentLevel == 2)
            {

                mainMoneyReward = UnityEngine.Random.Range(900, 1260);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 138;
                rcardAmountInc = 36;
                ecardAmountInc = 6;
                goldInc = 60;

            }

            else if (MainManager.currentLevel == 3)
            {

                mainMoneyReward = UnityEngine.Random.Range(900, 1260);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 138;
                rcardAmountInc = 36;
                ecardAmountInc = 6;
                goldInc = 70;

            }

            else if (MainManager.currentLevel == 4)
            {

                mainMoneyReward = UnityEngine.Random.Range(1215, 1701);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 187;
                rcardAmountInc = 48;
                ecardAmountInc = 8;
                goldInc = 80;
            }

            else if (MainManager.currentLevel == 5)
            {

                mainMoneyReward = UnityEngine.Random.Range(1530, 2142);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 235;
                rcardAmountInc = 61;
                ecardAmountInc = 10;
                goldInc = 90;
            }

            else if (MainManager.currentLevel == 6)
            {

                mainMoneyReward = UnityEngine.Random.Range(1800, 2520);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 276;
                rcardAmountInc = 72;
                ecardAmountInc = 12;
                goldInc = 100;
            }

            else if (MainManager.currentLevel == 7)
            {

                mainMoneyReward = UnityEngine.Random.Range(2070, 2898);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 319;
                rcardAmountInc = 82;
                ecardAmountInc = 13;
                goldInc = 120;
            }

            else if (MainManager.currentLevel == 8)
            {

                mainMoneyReward = UnityEngine.Random.Range(2340, 3276);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 360;
                rcardAmountInc = 93;
                ecardAmountInc = 15;
                goldInc = 140;
            }

            else if (MainManager.currentLevel == 9)
            {

                mainMoneyReward = UnityEngine.Random.Range(2610, 3654);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 401;
                rcardAmountInc = 104;
                ecardAmountInc = 17;
                goldInc = 160;
            }

            else if (MainManager.currentLevel == 10)
            {

                mainMoneyReward = UnityEngine.Random.Range(2880, 4032);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 442;
                rcardAmountInc = 115;
                ecardAmountInc = 19;
                goldInc = 180;
            }

            else if (MainManager.currentLevel == 11)
            {

                mainMoneyReward = UnityEngine.Random.Range(3420, 4788);
                randomcCardInc = UnityEngine.Random.Range(0, commonCards.Length);
                finalcCardInc = commonCards[randomcCardInc];

                randomrCardInc = UnityEngine.Random.Range(0, rareCards.Length);
                finalrCardInc = rareCards[randomrCardInc];

                randomeCardInc = UnityEngine.Random.Range(0, epicCards.Length);
                finaleCardInc = epicCards[randomeCardInc];

                ccardAmountInc = 526;
                rcardAmountInc = 136;
                ecardAmountInc = 22;
                goldInc = 200;
            }
        }

        // Applying the reward happens inside Crate, so calling Crate on its own grants the reward
        // even without ClaimRewards.
        RewardCrate();

    }

    /// <summary>
    /// Adds cardCount copies of the drawn card for the rarity in cardType. For example, cardType 2
    /// with rcardLink 8 adds cardCount to medicCardCount. A cardType outside 1–4, or a link that
    /// matches no listed id, grants nothing.
    /// </summary>
    public void RewardCards()
    {
        if (cardType == 1)
        {
            if (ccardLink == 1)
            {
                GameManagerLab.peopleCardCount += cardCount;
            }

            else if (ccardLink == 2)
            {
                GameManagerLab.soldierCardCount += cardCount;
            }

            else if (ccardLink == 4)
            {
                GameManagerLab.bioCardCount += cardCount;
            }

            else if (ccardLink == 5)
            {
                GameManagerLab.missileCardCount += cardCount;
            }

        }

        else if (cardType == 2)
        {
            if (rcardLink == 3)
            {
                GameManagerLab.tankCardCount += cardCount;
            }

            else if (rcardLink == 8)
            {
                GameManagerLab.medicCardCount += cardCount;
            }
        }

        else if (cardType == 3)
        {
            if (ecardLink == 6)
            {
                GameManagerLab.droneCardCount += cardCount;
            }

            else if (ecardLink == 7)
            {
                GameManagerLab.nuclearCardCount += cardCount;
            }
        }

        else if (cardType == 4)
        {
            if (lcardLink == 9)
            {
                GameManagerLab.jetCardCount += cardCount;
            }

            else if (lcardLink == 10)
            {
                GameManagerLab.unknownCardCount += cardCount;
            }
        }
    }

    /// <summary>
    /// Applies the crate fields to the static balances. Each card id is tested on its own if, so
    /// one common, one rare, one epic and one legendary can all be granted from a single call. An
    /// id of 0 matches nothing.
    /// </summary>
    public void RewardCrate()
    {
        MainManager.balance += mainMoneyReward;
        MainManager.gold += goldInc;

        // Every call adds a flat 3 EXP regardless of tier or level.
        MainManager.currentEXP += 3;

        //commons
        if(finalcCardInc == 1)
        {
            GameManagerLab.peopleCardCount += ccardAmountInc;
        }

        if (finalcCardInc == 2)
        {
            GameManagerLab.soldierCardCount += ccardAmountInc;
        }

        //rares
        if (finalrCardInc == 3)
        {
            GameManagerLab.tankCardCount += rcardAmountInc;
        }

        // Ids 4 and 5 are common and are read from finalcCardInc, even though they sit between the
        // rare checks.
        if (finalcCardInc == 4)
        {
            GameManagerLab.bioCardCount += ccardAmountInc;
        }

        if (finalcCardInc == 5)
        {
            GameManagerLab.missileCardCount += ccardAmountInc;
        }

        //epics
        if (finaleCardInc == 6)
        {
            GameManagerLab.droneCardCount += ecardAmountInc;
        }

        if (finaleCardInc == 7)
        {
            GameManagerLab.nuclearCardCount += ecardAmountInc;
        }

        //rares
        if(finalrCardInc == 8)
        {
            GameManagerLab.medicCardCount += rcardAmountInc;
        }

        //legends
        if (finallCardInc == 9)
        {
            // Crate assigns neither finallCardInc nor lcardAmountInc, so these two branches fire
            // only when those public fields hold 9 or 10 from elsewhere.
            GameManagerLab.jetCardCount += lcardAmountInc;
        }

        if (finallCardInc == 10)
        {
            GameManagerLab.unknownCardCount += lcardAmountInc;
        }
    }

    /// <summary>
    /// Clears all 33 item flags and five purchase flags. moneyads and boostAds keep their values.
    /// </summary>
    public void Decline()
    {

        item1 = false;
        item2 = false;
         item3 = false;
         item4 = false;
         item5 = false;
         item6 = false;
         item7 = false;
         item8 = false;
        item9 = false;
        item10 = false;
         item11 = false;
        item12 = false;
        item13 = false;
        item14 = false;
        item15 = false;
        item16 = false;
        item17 = false;
        item18 = false;
        item19 = false;
        item20 = false;
        item21 = false;
        item22 = false;
        item23 = false;
        item24 = false;
        item25 = false;
        item26 = false;
        item27 = false;
        item28 = false;
        item29 = false;
        item30 = false;
        item31 = false;
        item32 = false;
         item33 = false;
        moneyItem = false;
        crateItem = false;
        boostItem = false;
        goldItem = false;
        cardItem = false;


    }

    /// <summary>
    /// Returns true when amount does not exceed the current gold. An amount of 0, or any negative
    /// amount, always passes.
    /// </summary>
    public bool canBuy(int amount)
    {
        if(amount <= MainManager.gold)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Shows the panel, one crate visual chosen by crateType, and then the card and currency lines.
    /// It must run before Accept resets crateType and the crate fields.
    /// </summary>
    public void ClaimRewards()
    {
        chestRewardPanel.SetActive(true);
        if (crateType == 1)
            crate1.SetActive(true);

        else if (crateType == 2)
            crate2.SetActive(true);

        else if (crateType == 3)
            crate3.SetActive(true);

        // Reads the same fields RewardCrate just applied, so the numbers shown match what was
        // granted.
        crateRewardPanel();
    }

    /// <summary>
    /// Only activates visuals and never hides any. Cards left visible from a previous crate stay
    /// visible unless CloseCrateReward ran in between.
    /// </summary>
    public void crateRewardPanel()
    {

        // Card id N uses rewardCardN and label index N-1. Cards are shown as "+amount", for
        // example "+23" for 23 commons.
        if (finalcCardInc == 1)
        {
            rewardCard1.SetActive(true);
            rewardCountText[0].text = "+" + ccardAmountInc;
        }

        if (finalcCardInc == 2)
        {
            rewardCard2.SetActive(true);
            rewardCountText[1].text = "+" + ccardAmountInc;
        }

        if (finalrCardInc == 3)
        {
            rewardCard3.SetActive(true);
            rewardCountText[2].text = "+" + rcardAmountInc;
        }

        if (finalcCardInc == 4)
        {
            rewardCard4.SetActive(true);
            rewardCountText[3].text = "+" + ccardAmountInc;
        }

        if (finalcCardInc == 5)
        {
            rewardCard5.SetActive(true);
            rewardCountText[4].text = "+" + ccardAmountInc;
        }

        if (finaleCardInc == 6)
        {
            rewardCard6.SetActive(true);
            rewardCountText[5].text = "+" + ecardAmountInc;
        }

        if (finaleCardInc == 7)
        {
            rewardCard7.SetActive(true);
            rewardCountText[6].text = "+" + ecardAmountInc;
        }

        if (finalrCardInc == 8)
        {
            rewardCard8.SetActive(true);
            rewardCountText[7].text = "+" + rcardAmountInc;
        }

        if (finallCardInc == 9)
        {
            rewardCard9.SetActive(true);
            rewardCountText[8].text = "+" + lcardAmountInc;
        }

        if (finallCardInc == 10)
        {
            rewardCard10.SetActive(true);
            rewardCountText[9].text = "+" + lcardAmountInc;
        }

        // Gold and money are always shown, even at 0, and without the "+" prefix. Concatenating
        // with string.Empty just converts the int, so 17 gold shows as "17".
        rewardGold.SetActive(true);
        rewardCountText[10].text = string.Empty + goldInc;

        rewardMoney.SetActive(true);
        rewardCountText[11].text = string.Empty + mainMoneyReward;



    }

    /// <summary>
    /// Hides the panel and every crate, card and currency visual, so the next crate starts with
    /// only its own pieces switched on by ClaimRewards.
    /// </summary>
    public void CloseCrateReward()
    {
        chestRewardPanel.SetActive(false);
        crate1.SetActive(false);
        crate2.SetActive(false);
        crate3.SetActive(false);

        rewardCard1.SetActive(false);
        rewardCard2.SetActive(false);
        rewardCard3.SetActive(false);
        rewardCard4.SetActive(false);
        rewardCard5.SetActive(false);
        rewardCard6.SetActive(false);
        rewardCard7.SetActive(false);
        rewardCard8.SetActive(false);
        rewardCard9.SetActive(false);
        rewardCard10.SetActive(false);

        rewardGold.SetActive(false);
        rewardMoney.SetActive(false);

    }

}
