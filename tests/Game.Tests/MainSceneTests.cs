/*
 * Tests of the main scene built on GameTest, so each test begins from the program's starting
 * statics with a seeded Random and its own prefs file. Tests drive the game through Do commands
 * (wait, tap, type, key, scroll), or set MainManager and GameManagerLab statics directly and then
 * run a short wait so a frame passes and the scripts pick up the change before texts or visibility
 * are read. Objects are found by path, and Shown reads activeInHierarchy. Restart quits and then
 * starts again, and Start alone rebuilds from the prefs file without quitting, so tests can check
 * what a saved game carries over.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainSceneTests : GameTest
{
	[Fact]
	public void LogosHideAfterFiveAndNineSecondsWhileTheSliderFills()
	{
		// At 4.9 seconds the company logo is still up, and the slider range of 0.54 to 0.55
		// matches 4.9 of nine seconds, about 0.544.
		Do("wait 4.9");
		Assert.True(Shown("companyLogo"));
		Assert.InRange(Get<Slider>("logoSlider").value, 0.54f, 0.55f);
		// Another 0.2 seconds passes the five-second mark, so the company logo hides and the game
		// logo shows until the nine-second mark, which the following four-second wait crosses.
		Do("wait 0.2");
		Assert.False(Shown("companyLogo"));
		Assert.True(Shown("gameLogo"));
		Do("wait 4");
		Assert.False(Shown("gameLogo"));
	}

	[Fact]
	public void HeadsUpTextsShowTheSavingsAndTheLevelWorkedOutFromExperience()
	{
		// Starting texts come from the statics as they are at program start; the balance and
		// trophy texts keep a leading space.
		Assert.Equal(" $ 5000", TextOf("balanceText"));
		Assert.Equal("250", TextOf("goldText"));
		Assert.Equal(" 0", TextOf("trophyText"));
		Assert.Equal("Level 1", TextOf("MainManager/levelText"));
		// AddEXP changes only the static, so a frame must run before the level text changes; 40 is
		// the first experience of level 3 in the next test's table.
		MainManager.AddEXP(40);
		Do("wait 0.1");
		Assert.Equal("Level 3", TextOf("MainManager/levelText"));
	}

	[Fact]
	public void LevelStartsAtEachExperienceThreshold()
	{
		MainManager mm = Get<MainManager>("MainManager");
		// Entry i is the first experience of level i + 1, so level 1 begins at 0, level 3 at 40
		// and level 13 at 50000.
		int[] firstExperience = { 0, 20, 40, 70, 170, 370, 770, 1770, 5000, 20000, 30000, 40000, 50000 };
		for (int level = 2; level <= 13; level++)
		{
			// One point below a threshold must still give the previous level and the threshold
			// itself the new one; for level 4 that is 69 giving 3, then 70 giving 4.
			MainManager.currentEXP = firstExperience[level - 1] - 1;
			// calcReqExp is called directly instead of waiting a frame, so the level is worked out
			// at once from currentEXP.
			mm.calcReqExp();
			Assert.Equal(level - 1, MainManager.currentLevel);
			MainManager.currentEXP++;
			mm.calcReqExp();
			Assert.Equal(level, MainManager.currentLevel);
		}
	}

	[Fact]
	public void SavedNameLocksTheFieldAndComesBackAfterARestart()
	{
		// type fills the input field and the tap calls SaveName, which locks the field against
		// further edits.
		Do("type nameField Ada Lovelace", "tap MainManager SaveName");
		Assert.False(Get<InputField>("nameField").interactable);
		// Restart quits, which saves, and then starts from the saved prefs, so both the name and
		// the lock must come from storage.
		Restart();
		Assert.Equal("Ada Lovelace", Get<InputField>("nameField").text);
		Assert.False(Get<InputField>("nameField").interactable);
	}

	[Fact]
	public void HomeKeySavesTheGameAndTheNextStartLoadsItWithTheTimeAway()
	{
		// Two drone cards, the money item bought for 10 gold (balance 5000 to 6000, gold 250 to
		// 240), one crate from Test with its unlock started and 100 seconds of unlocking, then
		// Home saves all of it.
		GameManagerLab.droneCardCount = 2;
		Do("tap ShopMoney Accept", "tap MainManager Test", "tap silverCrate1 StartUnlock", "wait 100", "key Home");
		// Moving the save time an hour back makes the next start see an hour away, so the crate
		// timer should read 100 + 3600 = 3700 seconds, with up to 10 seconds of slack.
		PlayerPrefs.SetString("SaveDateTime", DateTime.Now.AddHours(-1).ToBinary().ToString());
		// Start rather than Restart, so no quit runs and saves again after the save time has been
		// moved back.
		Start();
		Assert.Equal(" $ 6000", TextOf("balanceText"));
		Assert.Equal("240", TextOf("goldText"));
		Assert.Equal(2, GameManagerLab.droneCardCount);
		// Owning a drone card unlocks card 6, and that unlock must survive the reload.
		Assert.Equal(1, MainManager.unlockedCard6);
		Assert.True(Shown("silverCrate1"));
		Assert.InRange(Get<Chests>("silverCrate1").currentTime, 3700f, 3710f);
	}

	[Fact]
	public void LabLevelsComeBackAfterARestart()
	{
		// Five people cards are enough for the first upgrade; ShowDetails 1 selects the card that
		// the tap on Upgrade1 then upgrades.
		GameManagerLab.peopleCardCount = 5;
		Do("tap GameManagerCards ShowDetails 1", "tap Upgrade1 clickme");
		Assert.Equal(2, Get<CardUpgrades>("Upgrade1").cardLevel);
		Restart();
		Assert.Equal(2, Get<CardUpgrades>("Upgrade1").cardLevel);
		// The lab's static level for people must come back as well, not only the level held by the
		// Upgrade1 component.
		Assert.Equal(2, GameManagerLab.mainLevelPeople);
	}

	[Fact]
	public void EachCrateNumberPutsACrateIntoAFreeSlot()
	{
		// Each Test tap adds one crate, and two taps must fill the first two silver slots in
		// order.
		Do("tap MainManager Test", "tap MainManager Test");
		Assert.True(Shown("silverCrate1"));
		Assert.True(Shown("silverCrate2"));
		Assert.Equal(2, MainManager.currentCrates);
	}

	[Fact]
	public void CrateNumberPicksTheTierAndNoCrateComesOnceTheSlotsAreFull()
	{
		// crateNumber picks the tier: 4 gives gold, 12 epic, 52 rare and 250 black, each shown in
		// its first slot after one frame.
		foreach (var (number, crate) in new[] { (4, "goldCrate1"), (12, "epicCrate1"), (52, "rareCrate1"), (250, "blackCrate1") })
		{
			MainManager.crateNumber = number;
			Do("wait 0.1");
			Assert.True(Shown(crate));
		}
		// Four crates now fill every slot, so a further crate number must leave silverCrate1
		// hidden and the count at four.
		MainManager.crateNumber = 13;
		Do("wait 0.1");
		Assert.False(Shown("silverCrate1"));
		Assert.Equal(4, MainManager.currentCrates);
	}

	[Fact]
	public void ChestUnlocksOverFourHoursAndPaysItsRewards()
	{
		// Silver crates take four hours, so 7200 of 14400 seconds leaves the progress slider at
		// about half.
		Do("tap MainManager Test", "tap MainManager Test", "tap silverCrate1 StartUnlock", "wait 7200");
		Assert.InRange(Get<Slider>("silverCrate1/progressSlider").value, 0.49f, 0.51f);
		// While one crate unlocks, starting a second shows errorChest and leaves that crate's
		// timer off.
		Do("tap silverCrate2 StartUnlock");
		Assert.True(Shown("errorChest"));
		Assert.False(Get<Chests>("silverCrate2").startTime);
		// 7201 more seconds passes 14400 by one second, and the open button appears.
		Do("wait 7201");
		Assert.True(Shown("silverCrate1/OpenButton"));
		Do("tap silverCrate1 ClaimRewards");
		Assert.True(Shown("MainManager/chestRewardPanel"));
		// A claimed silver crate pays between 15 and 20 money, one gold and three experience,
		// shows exactly one visible count beginning with a plus, and frees its slot.
		Assert.InRange(MainManager.balance, 5015, 5020);
		Assert.Equal(251, MainManager.gold);
		Assert.Equal(3, MainManager.currentEXP);
		Assert.Equal("+3", Get<MainManager>("MainManager").rewardCountText.Single(t => t.gameObject.activeInHierarchy && t.text.StartsWith("+")).text);
		Assert.False(Shown("silverCrate1"));
		Assert.Equal(1, MainManager.currentCrates);
		// A single CloseError hides both the reward panel and the earlier chest error.
		Do("tap MainManager CloseError");
		Assert.False(Shown("MainManager/chestRewardPanel"));
		Assert.False(Shown("errorChest"));

		// A gold crate at level 10 adds a legendary card.
		MainManager.currentEXP = 20000;
		// 20000 experience is level 10 and crate number 4 is a gold crate; 28801 seconds passes
		// the eight hours (28800 seconds) it needs.
		MainManager.crateNumber = 4;
		Do("wait 0.1", "tap goldCrate1 StartUnlock", "wait 28801", "tap goldCrate1 ClaimRewards");
		// The legendary card may be a jet or an unknown card, so only their sum is fixed.
		Assert.Equal(1, GameManagerLab.jetCardCount + GameManagerLab.unknownCardCount);
	}

	[Fact]
	public void ASecondCrateShowsOnlyItsOwnCounts()
	{
		// Claiming each crate in turn checks that the second claim's visible counts match its own
		// reward cards plus three, with no counts left visible from the first claim.
		MainManager mm = Get<MainManager>("MainManager");
		Do("tap MainManager Test", "tap MainManager Test");
		foreach (string crate in new[] { "silverCrate1", "silverCrate2" })
		{
			Do("tap " + crate + " StartUnlock", "wait 14401", "tap " + crate + " ClaimRewards");
			Assert.Equal(Enumerable.Range(1, 10).Count(n => Shown("MainManager/rewardCard" + n)) + 3, mm.rewardCountText.Count(t => t.gameObject.activeInHierarchy));
			Do("tap MainManager CloseError");
		}
	}

	[Fact]
	public void ClaimingACrateFreesItsOwnSlot()
	{
		// Claiming from slot two while slot one still holds a crate must clear only slot two's
		// flag and object.
		Do("tap MainManager Test", "tap MainManager Test", "tap silverCrate2 StartUnlock", "wait 14401", "tap silverCrate2 ClaimRewards", "wait 0.1");
		Assert.Equal(1, MainManager.silverCrateExist1);
		Assert.Equal(0, MainManager.silverCrateExist2);
		Assert.True(Shown("silverCrate1"));
		Assert.False(Shown("silverCrate2"));
	}

	[Fact]
	public void ChestFinishedWhileAwayCanBeOpened()
	{
		// 100 seconds into a four-hour unlock, quitting saves; the save time is then set five
		// hours back, past the end of the unlock.
		Do("tap MainManager Test", "tap silverCrate1 StartUnlock", "wait 100");
		Application.Quit();
		PlayerPrefs.SetString("SaveDateTime", DateTime.Now.AddHours(-5).ToBinary().ToString());
		Start();
		// One frame after the start applies the time away, stopping the timer and showing the open
		// button.
		Do("wait 1");
		Assert.False(Get<Chests>("silverCrate1").startTime);
		Assert.True(Shown("silverCrate1/OpenButton"));
		Do("tap silverCrate1 ClaimRewards");
		Assert.True(Shown("MainManager/chestRewardPanel"));
	}

	[Fact]
	public void OwnedCardUnlocksAndJoinsTheArmy()
	{
		// One drone card unlocks card 6 on the next frame, and the army count goes from three to
		// four of fifteen; the tabs are part of the expected text.
		GameManagerLab.droneCardCount = 1;
		Do("wait 0.1");
		Assert.Equal(1, MainManager.unlockedCard6);
		Assert.True(Shown("GameManagerCards/Card6"));
		Assert.Equal("Army\t\t\t\t\t\t\t\t\t4/15", TextOf("cardCollectionText"));
	}

	[Fact]
	public void EachArmyCardFollowsItsOwnUnlock()
	{
		// Unlocks cards 4, 6, 8, 10, 12 and 14 through reflection on the unlockedCard statics, so
		// each odd card from 5 to 15 must stay hidden if every card follows its own flag.
		for (int n = 4; n <= 15; n += 2)
		{
			typeof(MainManager).GetField("unlockedCard" + n).SetValue(null, 1);
		}
		Do("wait 0.1");
		for (int n = 4; n <= 15; n++)
		{
			Assert.True(Shown("GameManagerCards/Card" + n) == (n % 2 == 0), "Card" + n);
		}
	}

	[Fact]
	public void DetailsShowTheSelectedCardAndInfoOpensAndCloses()
	{
		// ShowDetails 3 selects the tank, shown with level-one stats and its icon; CloseInfo hides
		// the info panel and the icon together.
		Do("tap GameManagerCards ShowDetails 3");
		Assert.Equal("Tank", TextOf("nameText"));
		Assert.Equal("Level 1", TextOf("cardLevelText"));
		Assert.Equal("Attack 50", TextOf("cardAttackText"));
		Assert.Equal("Hit Points 100", TextOf("cardHPText"));
		Assert.Equal("Tank: armoured and hard to stop.", TextOf("cardSummaryText"));
		Assert.True(Shown("CardIcon3"));
		Do("tap GameManagerCards OpenInfo");
		Assert.True(Shown("InfoPanel"));
		Do("tap GameManagerCards CloseInfo");
		Assert.False(Shown("InfoPanel"));
		Assert.False(Shown("CardIcon3"));
	}

	[Fact]
	public void UpgradePaysCoinsAndCardsRaisesTheLevelAndShowsSuccess()
	{
		// With three cards of the five needed, the texts show the level-one requirement and the
		// cost of 100; seven cards then allow the upgrade.
		GameManagerLab.tankCardCount = 3;
		Do("tap GameManagerCards ShowDetails 3");
		Assert.Equal("3 / 5", TextOf("Upgrade3/cardCountText"));
		Assert.Equal("Cost   100", TextOf("Upgrade3/upgradeCostText"));
		GameManagerLab.tankCardCount = 7;
		// The upgrade takes 100 money (5000 to 4900) and five cards (7 to 2), raises the level to
		// 2 and gives 10 experience; after a frame the next requirement is 10 cards and the tank
		// attack is 100.
		Do("wait 0.1", "tap Upgrade3 clickme");
		Assert.Equal(4900, MainManager.balance);
		Assert.Equal(2, GameManagerLab.tankCardCount);
		Assert.Equal(2, Get<CardUpgrades>("Upgrade3").cardLevel);
		Assert.Equal(10, MainManager.currentEXP);
		Assert.True(Shown("Upgrade3/UpgradeSuccess"));
		Do("wait 0.1");
		Assert.Equal("2 / 10", TextOf("Upgrade3/cardCountText"));
		Assert.Equal(100, GameManagerLab.mainAttackTanks);
		// The success notice hides itself within two seconds.
		Do("wait 2");
		Assert.False(Shown("Upgrade3/UpgradeSuccess"));

		// Above level 10 the tables for that level apply.
		CardUpgrades tank = Get<CardUpgrades>("Upgrade3");
		// Raising maxLevel and putting the card at level 11 with its own level-11 fields checks
		// that the texts and the lab's tank stats read that level's values: 55 cards, cost 1100,
		// attack 550, hit points 1100.
		tank.maxLevel = 15;
		tank.cardLevel = 11;
		tank.upgradeCost11 = 1100;
		tank.reqCardCount11 = 55;
		tank.cardAttack11 = 550;
		tank.cardHitPoint11 = 1100;
		Do("wait 0.1");
		Assert.Equal("2 / 55", TextOf("Upgrade3/cardCountText"));
		Assert.Equal("Cost   1100", TextOf("Upgrade3/upgradeCostText"));
		Assert.Equal(550, GameManagerLab.mainAttackTanks);
		Assert.Equal(1100, GameManagerLab.mainHpTanks);
	}

	[Fact]
	public void UpgradeWarnsOfCardsThenCoinsThenLevelAndEachCloseHidesOne()
	{
		// Tapping Upgrade1 with card 2 selected must not warn; with card 1 selected, one card and
		// no money, only the card warning shows.
		GameManagerLab.peopleCardCount = 1;
		MainManager.balance = 0;
		Do("tap GameManagerCards ShowDetails 2", "tap Upgrade1 clickme");
		Assert.False(Shown("errorCount"));
		Do("tap GameManagerCards ShowDetails 1", "tap Upgrade1 clickme");
		Assert.True(Shown("errorCount"));
		Assert.False(Shown("errorMoney"));
		// With enough cards but still no money, the money warning shows.
		GameManagerLab.peopleCardCount = 100;
		Do("wait 0.1", "tap Upgrade1 clickme");
		Assert.True(Shown("errorMoney"));
		// At level 10 the level warning shows even with money and cards, and the level stays at
		// 10.
		MainManager.balance = 100000;
		Get<CardUpgrades>("Upgrade1").cardLevel = 10;
		Do("wait 0.1", "tap Upgrade1 clickme");
		Assert.True(Shown("errorLevel"));
		Assert.Equal(10, Get<CardUpgrades>("Upgrade1").cardLevel);
		// Each CloseWarning hides one warning, in the order cards, then level, then money.
		Do("tap GameManagerLab CloseWarning");
		Assert.False(Shown("errorCount"));
		Assert.True(Shown("errorLevel"));
		Do("tap GameManagerLab CloseWarning");
		Assert.False(Shown("errorLevel"));
		Assert.True(Shown("errorMoney"));
		Do("tap GameManagerLab CloseWarning");
		Assert.False(Shown("errorMoney"));
	}

	[Fact]
	public void WinsColourTheMapAndTwentyReadInfiniteMode()
	{
		MainManager mm = Get<MainManager>("MainManager");
		// Three wins turn country 5 red and leave country 6 as it was; bossDefeat18 shows and
		// bossDefeat17 stays hidden.
		MainManager.timesWon = 3;
		Do("wait 0.1");
		Assert.Equal(Color.red, mm.country[5].color);
		Assert.NotEqual(Color.red, mm.country[6].color);
		Assert.True(Shown("bossDefeat18"));
		Assert.False(Shown("bossDefeat17"));
		// Twenty wins turn every country red, hide bossDefeat20 and switch the mode text to
		// Infinite Mode.
		MainManager.timesWon = 20;
		Do("wait 0.1");
		Assert.All(mm.country, c => Assert.Equal(Color.red, c.color));
		Assert.False(Shown("bossDefeat20"));
		Assert.Equal("Infinite Mode", TextOf("modeText"));
	}

	[Fact]
	public void TutorialPlacesThePointerAndShowsTheMapOnceDone()
	{
		// Tutorial places the pointer for the current step without moving on, and TutorialInc
		// moves to the next step: first (-300, 800), then (0, 800).
		Do("tap MainManager Tutorial");
		Assert.Equal(new Vector3(-300, 800, 0), Get<Transform>("tutorialPoint").localPosition);
		Assert.False(Shown("MainManager/Map"));
		Do("tap MainManager TutorialInc", "tap MainManager Tutorial");
		Assert.Equal(new Vector3(0, 800, 0), Get<Transform>("tutorialPoint").localPosition);
		// From step 8, two increments end at 9, so the step stops there; once the tutorial is done
		// the pointer hides and the map shows.
		MainManager.tutorialNo = 8;
		Do("tap MainManager TutorialInc", "tap MainManager TutorialInc", "tap MainManager Tutorial");
		Assert.Equal(9, MainManager.tutorialNo);
		Assert.False(Shown("tutorialPoint"));
		Assert.True(Shown("MainManager/Map"));
	}

	[Fact]
	public void HelpRewardGivesTwentyGoldOnce()
	{
		// Two taps pay 20 gold only once, 250 becoming 270, and the button then reads Claimed.
		Do("tap MainManager RewardHelp", "tap MainManager RewardHelp");
		Assert.Equal(270, MainManager.gold);
		Assert.Equal("Claimed", TextOf("rewardButtonText"));
	}

	[Fact]
	public void PanelsOpenAndCloseErrorClosesThem()
	{
		// A single CloseError hides all three panels at once.
		Do("tap MainManager OpenCredits", "tap MainManager OpenTermsandConditions", "tap MainManager OpenSupport");
		Assert.True(Shown("creditsPanel") && Shown("tandcPanel") && Shown("supportPanel"));
		Do("tap MainManager CloseError");
		Assert.False(Shown("creditsPanel") || Shown("tandcPanel") || Shown("supportPanel"));
	}

	[Fact]
	public void AdPanelToggles()
	{
		// OpenAdPanel toggles the panel, so a second tap hides it.
		Do("tap MainManager OpenAdPanel");
		Assert.True(Shown("adsPanel"));
		Do("tap MainManager OpenAdPanel");
		Assert.False(Shown("adsPanel"));
	}

	[Fact]
	public void CloseAudioMutesAndUnmutesTheCamera()
	{
		// closeAudio toggles the mute flag on sceneCam's AudioSource.
		Do("tap MainManager closeAudio");
		Assert.True(Get<AudioSource>("sceneCam").mute);
		Do("tap MainManager closeAudio");
		Assert.False(Get<AudioSource>("sceneCam").mute);
	}

	[Fact]
	public void SnapScrollbarPicksThePagesShown()
	{
		// Each pair is a scrollbar value and the pages shown: one page at the ends, two
		// neighbouring pages at 0.1 and 0.9, and one middle page at 0.25 and 0.6.
		foreach (var (value, pages) in new[] { ("0", "1"), ("0.1", "12"), ("0.25", "2"), ("0.6", "3"), ("0.9", "34"), ("1", "4") })
		{
			Do("scroll snapScrollBar " + value);
			// Keeps each digit of 1234 whose scene object is active, so "34" means scenes 3 and 4
			// are shown.
			Assert.Equal(pages, string.Concat("1234".Where(n => Shown("MainManager/scene" + n))));
		}
	}

	[Fact]
	public void WarOpensOnTopAndABossWarSetsTheEnemyLevel()
	{
		// The war opens on top of the main scene, which stays shown.
		Do("tap MainManager OpenWar");
		Assert.True(Shown("WarManager"));
		Assert.True(Shown("MainManager"));
		// BossWar 3 sets bossWar and an enemy level of 3, which gives four enemy cards, as in the
		// war tests' card table; EndBossWar clears the flag.
		Do("tap WarManager CloseWar", "tap MainManager BossWar 3");
		Assert.True(MainManager.bossWar);
		Assert.Equal(3, Get<WarManager>("WarManager").opponentLevel);
		Assert.True(Shown("EnemyCard4"));
		Assert.False(Shown("EnemyCard5"));
		Do("tap MainManager EndBossWar");
		Assert.False(MainManager.bossWar);
	}

	[Fact]
	public void EscapeQuitsAndSavesOnTheWayOut()
	{
		// After the money item, Escape quits and saves on the way: GameSaved is 1 and the balance
		// is stored as 6000.
		Do("tap ShopMoney Accept", "key Escape");
		Assert.True(Engine.HasQuit);
		Assert.Equal(1, PlayerPrefs.GetInt("GameSaved"));
		Assert.Equal(6000, PlayerPrefs.GetInt("Balance"));
	}
}
