/*
 * Tests of the shop items run by TreasureManager: each item's Accept trades gold or an ad for its
 * own kind of reward, CloseWarning and CloseCrateReward hide what Accept showed, and quitting goes
 * through QuitGame or the quit panel.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class ShopTests : GameTest
{
	[Fact]
	public void MoneyItemTradesGoldForMoneyAndTooLittleGoldWarns()
	{
		// The money item turns 10 gold into 1000 money; with 5 gold the gold item warns and takes
		// nothing, and canBuy(6) is false.
		Do("tap ShopMoney Accept");
		Assert.Equal(6000, MainManager.balance);
		Assert.Equal(240, MainManager.gold);
		MainManager.gold = 5;
		Do("tap ShopGold Accept");
		Assert.True(Shown("ShopGold/errorGold"));
		Assert.Equal(5, MainManager.gold);
		Assert.False(Get<TreasureManager>("ShopGold").canBuy(6));
		Do("tap ShopGold CloseWarning");
		Assert.False(Shown("ShopGold/errorGold"));
	}

	[Fact]
	public void EachItemGivesItsKindOfReward()
	{
		// The gold item adds 30 gold (250 to 280); the crate item then leaves 240 gold, gives 3
		// experience and shows its own reward panel with a count of 10.
		Do("tap ShopGold Accept");
		Assert.Equal(280, MainManager.gold);

		Do("tap ShopCrate1 Accept");
		Assert.Equal(240, MainManager.gold);
		Assert.Equal(3, MainManager.currentEXP);
		Assert.True(Shown("ShopCrate1/chestRewardPanel"));
		Assert.True(Shown("ShopCrate1/crate1"));
		Assert.Equal("10", TextOf("ShopCrate1/rewardGold/rewardCountText10"));
		Do("tap ShopCrate1 CloseCrateReward");
		Assert.False(Shown("ShopCrate1/chestRewardPanel"));

		// The rare cards from ShopCard2 may be tanks or medics, so only their sum, five more, is
		// checked.
		int rares = GameManagerLab.tankCardCount + GameManagerLab.medicCardCount;
		Do("tap ShopCard2 Accept");
		Assert.Equal(rares + 5, GameManagerLab.tankCardCount + GameManagerLab.medicCardCount);

		Do("tap ShopBoost Accept");
		Assert.True(TreasureManager.boostActivated);

		int balance = MainManager.balance;
		Do("tap ShopAd Accept");
		Assert.Equal(balance + 30, MainManager.balance);

		TreasureManager money = Get<TreasureManager>("ShopMoney");
		money.Decline();
		Assert.False(money.moneyItem);
	}

	[Fact]
	public void RewardedAdPaysThirtyWhenItFinishesAndWarnsWhenNot()
	{
		// ShowAd pays 30 when the ad finishes; a Failed result shows errorAd and pays nothing.
		Do("tap ShopAd ShowAd");
		Assert.Equal(5030, MainManager.balance);
		Get<TreasureManager>("ShopAd").ShownMoneyAds(ShowResult.Failed);
		Assert.True(Shown("ShopAd/errorAd"));
		Assert.Equal(5030, MainManager.balance);
	}

	[Fact]
	public void EscapeShowsTheQuitPanelDontQuitHidesItAndQuitGameQuits()
	{
		// QuitGame quits at once, while Escape only opens the quit panel, which DontQuit hides.
		Do("tap ShopMoney QuitGame");
		Assert.True(Engine.HasQuit);
		Do("key Escape");
		Assert.True(Shown("ShopMoney/quitPanel"));
		Do("tap ShopMoney DontQuit");
		Assert.False(Shown("ShopMoney/quitPanel"));
	}
}
