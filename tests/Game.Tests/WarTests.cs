/*
 * Tests of the war scene that OpenWar opens over the main scene: the seven-second loading screen,
 * the cards each side gets from the player's unlocks and the enemy level, the turn order of
 * passing and attacking, special card effects, and the win or loss at the end. Tests play through
 * taps, through Run, which steps whole frames of Session.Step for a span of seconds, and by
 * writing WarManager fields directly to force a state. The enemy's reply is spread over frames, so
 * UntilPlayerTurn is needed before the player's next move.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WarTests : GameTest
{
	// Opens the war and runs frames until the loading screen has gone.
	WarManager War(float seconds = 7.1f)
	{
		Do("tap MainManager OpenWar");
		Run(seconds);
		return Get<WarManager>("WarManager");
	}

	static void Run(float seconds)
	{
		// Counts up in whole steps, so the last frame may go past the given seconds by up to one
		// step.
		for (float t = 0f; t < seconds; t += Session.Step)
		{
			Engine.Frame(Session.Step);
		}
	}

	// Taps the player's field card, then the enemy's, as if it were the player's turn.
	static void Attack(WarManager wm, int playerField, int enemyField)
	{
		// Forcing the player's turn and setting startTimer off lets attacks follow one another
		// without waiting for the enemy's turn.
		wm.playerTurn = true;
		wm.startTimer = false;
		Get<WarLogic>("PlayerField" + playerField).OnClickingPCard();
		Get<WarLogic>("EnemyField" + enemyField).OnClickingECard();
	}

	[Fact]
	public void LoadingScreenFillsOverSevenSecondsThenHides()
	{
		// The loading text starts at 1%; at 3.5 of 7 seconds the progress is about half, and by
		// 7.1 seconds the screen has gone.
		Do("tap MainManager OpenWar");
		Assert.True(Shown("loadScreen"));
		Assert.Equal("1%", TextOf("loadProgressText"));
		Run(3.5f);
		Assert.InRange(Get<Slider>("loadProgress").value, 0.49f, 0.52f);
		Run(3.6f);
		Assert.False(Shown("loadScreen"));
	}

	[Fact]
	public void WarSetsUpThePlayersUnlockedCardsAndTheEnemyForTheLevel()
	{
		// At the starting level the player has cards 1 to 3, the tank with 50 attack and 100
		// defence, and the level-1 enemy has two cards.
		WarManager wm = War();
		Assert.True(Shown("PlayerCard3"));
		Assert.False(Shown("PlayerCard4"));
		Assert.Equal(50, wm.playerTankAttack);
		Assert.Equal(100, wm.playerTankDefence);
		Assert.True(Shown("EnemyCard2"));
		Assert.False(Shown("EnemyCard3"));
		Assert.Equal(1, wm.opponentLevel);
		Assert.Equal(90, wm.enemyPeopleDefence);
		Assert.Equal(14, wm.enemySoldierAttack);
	}

	[Fact]
	public void EnemyCardsAndStatsFollowTheLevel()
	{
		// At each level's first experience, the enemy level, its card count and its people attack
		// must match the tables; level 5, for instance, gives 6 cards and 46 attack.
		int[] firstExperience = { 0, 20, 40, 70, 170, 370, 770, 1770, 5000, 20000, 30000, 40000, 50000 };
		int[] cards = { 2, 3, 4, 5, 6, 7, 8, 9, 9, 9, 10, 10, 10 };
		int[] peopleAttack = { 16, 22, 28, 36, 46, 52, 60, 66, 72, 80, 86, 92, 100 };
		for (int level = 1; level <= 13; level++)
		{
			MainManager.currentEXP = firstExperience[level - 1];
			// The wait lets the level update from currentEXP before the war opens.
			Do("wait 0.1", "tap MainManager OpenWar");
			WarManager wm = Get<WarManager>("WarManager");
			Assert.Equal(level, wm.opponentLevel);
			Assert.Equal(cards[level - 1], Enumerable.Range(1, 10).Count(n => Shown("EnemyCard" + n)));
			Assert.Equal(peopleAttack[level - 1], wm.enemyPeopleAttack);
			Do("tap WarManager CloseWar");
		}
	}

	[Fact]
	public void TwoCardsATurnGoOntoTheFieldThenTheEnemyPlays()
	{
		WarManager wm = War();
		// The enemy starts with two field cards; the player passes two cards per turn, after which
		// the turn goes to the enemy and a third pass places nothing.
		Assert.True(Shown("EnemyField1") && Shown("EnemyField2"));
		Do("tap PlayerCard1 PassCard");
		Assert.True(Shown("PlayerField1"));
		Assert.False(Get<Button>("PlayerCard1").interactable);
		Assert.True(wm.playerTurn);
		Do("tap PlayerCard2 PassCard");
		Assert.False(wm.playerTurn);
		Assert.True(wm.enemyTurn);
		Do("tap PlayerCard3 PassCard");
		Assert.False(Shown("PlayerField3"));
	}

	[Fact]
	public void FightDealsDamageTheEnemyStrikesBackAndTheDeadLeave()
	{
		WarManager wm = War();
		Do("tap PlayerCard1 PassCard", "tap PlayerCard2 PassCard");
		// The enemy's reply damages the second card, and its health text shows the new value.
		UntilPlayerTurn(wm);
		Assert.True(wm.playerSoldierDefence < 100);
		Assert.Equal(wm.playerSoldierDefence.ToString(), TextOf("PlayerField2/healthText"));
		// The hit leaves the enemy soldier at -10, which removes its field card; the effect text
		// shows the 50 damage, the turn passes, and the text clears within ten seconds.
		Do("tap PlayerField1 OnClickingPCard", "tap EnemyField2 OnClickingECard");
		Assert.Equal(-10, wm.enemySoldierDefence);
		Assert.False(Shown("EnemyField2"));
		Assert.Equal("- 50", TextOf("peffectText"));
		Assert.False(wm.playerTurn);
		Run(10.1f);
		Assert.Equal("", TextOf("peffectText"));
	}

	[Fact]
	public void EachFieldLeavesOnlyWhenItsOwnSidesCardDies()
	{
		// Level 5: the enemy's drone on EnemyField6 shares linkNumber 16 with PlayerField1.
		MainManager.currentEXP = 170;
		// Runs twice, killing the enemy's drone the first time and the player's people card the
		// second; only the side whose card died may leave its field.
		foreach (bool enemyDies in new[] { true, false })
		{
			Do("wait 0.1", "tap MainManager OpenWar");
			WarManager wm = Get<WarManager>("WarManager");
			// Setting chooseCardToPass and calling PassCard directly puts the enemy's drone on
			// EnemyField6 before loading ends.
			wm.chooseCardToPass = 6;
			Get<EnemyCards>("EnemyCard6").PassCard();
			Run(7.1f);
			Do("tap PlayerCard1 PassCard");
			Assert.True(Shown("PlayerField1") && Shown("EnemyField6"));
			if (enemyDies)
			{
				wm.enemyDroneDefence = 0;
			}
			else
			{
				wm.playerPeopleDefence = 0;
			}
			Do("wait 0.1");
			Assert.Equal(enemyDies, Shown("PlayerField1"));
			Assert.Equal(!enemyDies, Shown("EnemyField6"));
			Do("tap WarManager CloseWar");
		}
	}

	[Fact]
	public void SpecialCardsDoTheirEffects()
	{
		for (int n = 8; n <= 15; n++)
		{
			typeof(MainManager).GetField("unlockedCard" + n).SetValue(null, 1);
		}
		// Cards 8 to 15 are unlocked, and 1000 defence for the enemy's people and soldiers keeps
		// every hit from killing them.
		WarManager wm = War();
		wm.enemyPeopleDefence = 1000;
		wm.enemySoldierDefence = 1000;
		wm.playerCardAVL1 = true;

		// Card 8 leaves the player's people at 150 and deals 50 (1000 to 950).
		Attack(wm, 8, 1);
		Assert.Equal(150, wm.playerPeopleDefence);
		Assert.Equal(950, wm.enemyPeopleDefence);

		// Card 11 hits two enemies, 100 and 50, then is spent and leaves the field.
		Attack(wm, 11, 1);
		Assert.Equal(850, wm.enemyPeopleDefence);
		Assert.Equal(950, wm.enemySoldierDefence);
		Assert.False(wm.playerCardActive11);
		Assert.False(Shown("PlayerField11"));

		// Card 12 raises the player's people by 50 more and deals 50 (850 to 800).
		Attack(wm, 12, 1);
		Assert.Equal(200, wm.playerPeopleDefence);
		Assert.Equal(800, wm.enemyPeopleDefence);

		// Card 13 deals 51 to the soldiers (950 to 899) and sets furyCounter to 2; a further enemy
		// tap without a forced turn changes neither the counter nor the active card count.
		Attack(wm, 13, 2);
		Assert.Equal(899, wm.enemySoldierDefence);
		Assert.Equal(2, wm.furyCounter);
		int active = wm.totalPCardActive;
		wm.startTimer = false;
		Get<WarLogic>("EnemyField2").OnClickingECard();
		Assert.Equal(2, wm.furyCounter);
		Assert.Equal(active, wm.totalPCardActive);

		// Card 14 deals 101 to the people (800 to 699) and 50 to the soldiers, and sets
		// fussCounter to 2.
		Attack(wm, 14, 1);
		Assert.Equal(699, wm.enemyPeopleDefence);
		Assert.Equal(849, wm.enemySoldierDefence);
		Assert.Equal(2, wm.fussCounter);

		// Card 15 sets shieldCounter to 49; a second of frames later it is the player's turn
		// again, the enemy attack is 0 and the people's defence is unchanged.
		Attack(wm, 15, 1);
		Assert.Equal(49, wm.shieldCounter);
		int people = wm.playerPeopleDefence;
		Run(1.1f);
		Assert.True(wm.playerTurn);
		Assert.Equal(0, wm.enemyAttack);
		Assert.Equal(people, wm.playerPeopleDefence);
	}

	[Fact]
	public void NoEnemyCardsLeftWinsOneCrateAndCloseWarUnloads()
	{
		WarManager wm = War();
		Do("tap PlayerCard1 PassCard", "tap PlayerCard2 PassCard");
		// PlayerField1 attacks three times, the first enemy card taking two hits, and each attack
		// waits for the enemy's reply first.
		foreach (int enemy in new[] { 1, 1, 2 })
		{
			UntilPlayerTurn(wm);
			Do("tap PlayerField1 OnClickingPCard", "tap EnemyField" + enemy + " OnClickingECard");
		}
		// The win shows crate1 and sets crateNumber to 1 once, still 1 after another second, and
		// the crate lands in silverCrate1.
		Do("wait 0.1");
		Assert.True(Shown("victoryPanel"));
		Assert.True(Shown("WarManager/crate1"));
		Assert.Equal(1, MainManager.crateNumber);
		Do("wait 1");
		Assert.Equal(1, MainManager.crateNumber);
		Assert.True(Shown("silverCrate1"));
		// Closing the war unloads its objects, enemy fields included.
		Do("tap WarManager CloseWar");
		Assert.DoesNotContain(Engine.Objects, o => o.name == "WarManager" || o.name.StartsWith("EnemyField"));
	}

	[Fact]
	public void ResultFollowsTheCardsLeftAndTheCrateSpace()
	{
		WarManager wm = War();
		// With no player card active the war ends in defeat and gives no crate.
		wm.playerCardActive1 = wm.playerCardActive2 = wm.playerCardActive3 = false;
		Do("wait 0.1");
		Assert.True(Shown("defeatPanel"));
		Assert.False(Shown("victoryPanel"));
		Assert.Equal(0, MainManager.crateNumber);
		Do("tap WarManager CloseWar");

		// Starting from crateNumber 3, a win shows crate2 and raises the number to 4.
		MainManager.crateNumber = 3;
		wm = War();
		wm.enemyCardActive1 = wm.enemyCardActive2 = false;
		Do("wait 0.1");
		Assert.True(Shown("WarManager/crate2"));
		Assert.Equal(4, MainManager.crateNumber);
		Do("tap WarManager CloseWar");

		// With all four slots taken, errorCrate shows on entry and a win leaves crateNumber
		// unchanged.
		MainManager.currentCrates = 4;
		wm = War();
		Assert.True(Shown("errorCrate"));
		wm.enemyCardActive1 = wm.enemyCardActive2 = false;
		Do("wait 0.1");
		Assert.True(Shown("victoryPanel"));
		Assert.Equal(4, MainManager.crateNumber);
	}

	[Fact]
	public void WarTutorialPlacesThePointerForStepsThreeToFive()
	{
		// War tutorial step 3 puts the pointer at (-205, 800) and step 4 at (0, 800); at step 7
		// the pointer and tutDull both hide.
		MainManager.tutorialNo = 3;
		Do("tap MainManager OpenWar");
		Assert.Equal(new Vector3(-205, 800, 0), Get<Transform>("WarManager/tutPointer").localPosition);
		Do("tap WarManager TutorialInc");
		Assert.Equal(4, MainManager.tutorialNo);
		Assert.Equal(new Vector3(0, 800, 0), Get<Transform>("WarManager/tutPointer").localPosition);
		MainManager.tutorialNo = 7;
		Do("wait 0.1");
		Assert.False(Shown("WarManager/tutPointer"));
		Assert.False(Shown("WarManager/tutDull"));
	}

	[Fact]
	public void FadeOverlayFallsFromOpaqueToClear()
	{
		Do("tap MainManager OpenWar");
		// Alpha falls each frame from opaque, standing at 1 - 8/60 once OpenWar has run and
		// reaching 0 within a second.
		Assert.Equal(1f - 8f / 60f, GUI.color.a, 4);
		Do("wait 1");
		Assert.Equal(0f, GUI.color.a);
	}
}
