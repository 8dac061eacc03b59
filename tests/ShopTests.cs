/*
 * Checks the shop's prices and caps. Each test opens the shop through Challenge with a seeded
 * UserInfo, taps the gun, armor or special buttons, then reads UserInfo and the saved values. The
 * saved values show that each purchase is written at once.
 */
using UnityEngine;
using Xunit;

// The shop, reached as a player does: challenge select, infinity, shop.
public class ShopTests : Game
{
	[Fact]
	public void UpgradingAGunTakesItsPriceAndStopsWhenMoneyRunsShort()
	{
		Challenge("UI_1", () => { });
		Do("tap UI_Gun1", "tap UI_UpGradeButton");
		// Gun 1 costs its current level times 100: 1000 money buys levels 2 to 5 for 100, 200, 300
		// and 400, and the fifth tap, costing 500, is refused at 0.
		Assert.Equal(new[] { 2, 900 }, new[] { UserInfo.weapon_1_Level, UserInfo.money });
		Assert.Equal(new[] { 2, 900 }, new[] { Saved(WEAPON1), Saved(MONEY) });
		Do("tap UI_UpGradeButton", "tap UI_UpGradeButton", "tap UI_UpGradeButton", "tap UI_UpGradeButton");
		Assert.Equal(new[] { 5, 0 }, new[] { Saved(WEAPON1), Saved(MONEY) });
	}

	[Fact]
	public void EachGunHasItsOwnPriceAndStopsAtLevelForty()
	{
		Challenge("UI_1", () => { UserInfo.money = 100000; UserInfo.weapon_1_Level = UserInfo.weapon_2_Level = UserInfo.weapon_3_Level = UserInfo.weapon_4_Level = 39; });
		// At level 39 the prices are 3900, 4000, 7900 and 11800 for guns 1 to 4, and the second
		// tap, at level 40, takes nothing.
		int[] price = { 39 * 100, 40 * 100, 300 + 38 * 200, 400 + 38 * 300 };
		int money = 100000;
		for (int gun = 1; gun <= 4; gun++) {
			Do("tap UI_Gun" + gun, "tap UI_UpGradeButton", "tap UI_UpGradeButton");
			money -= price[gun - 1];
			Assert.Equal(money, UserInfo.money);
		}
		Assert.Equal(new[] { 40, 40, 40, 40 }, new[] { UserInfo.weapon_1_Level, UserInfo.weapon_2_Level, UserInfo.weapon_3_Level, UserInfo.weapon_4_Level });
	}

	[Fact]
	public void ArmorRaisesMaxHpHealSpeedAndRepairsByItsPrices()
	{
		Challenge("UI_1", () => { UserInfo.money = 3000; UserInfo.crrHp = 500; });
		Do("tap UI_HpCenter", "tap UI_3");
		// Repair for 100 fills crrHp to the 1000 max, +100 max HP costs 100 and raises crrHp with
		// it, and heal speed 1 to 2 costs 500.
		Assert.Equal(new[] { 2900, 1000 }, new[] { Saved(MONEY), Saved(CRRHP) });
		Do("tap UI_1");
		Assert.Equal(new[] { 2800, 1100, 1100 }, new[] { Saved(MONEY), Saved(MAXHP), Saved(CRRHP) });
		Do("tap UI_2");
		Assert.Equal(new[] { 2300, 2 }, new[] { Saved(MONEY), Saved(HEALSPEED) });
	}

	[Fact]
	public void ArmorStopsAtItsCapsAndWithTooLittleMoney()
	{
		Challenge("UI_1", () => { UserInfo.money = 100000; UserInfo.maxHp = 4900; UserInfo.healSpeed = 9; });
		Do("tap UI_HpCenter", "tap UI_1", "tap UI_1", "tap UI_2", "tap UI_2");
		Assert.Equal(new[] { 5000, 10 }, new[] { Saved(MAXHP), Saved(HEALSPEED) });
		// 4900 to 5000 max HP costs 4000 and heal speed 9 to 10 costs 4500; the second tap of each
		// is refused at the cap.
		Assert.Equal(100000 - 4000 - 4500, Saved(MONEY));

		Challenge("UI_1", () => { UserInfo.money = 50; UserInfo.maxHp = 1000; UserInfo.crrHp = 500; UserInfo.healSpeed = 1; });
		Do("tap UI_HpCenter", "tap UI_1", "tap UI_2", "tap UI_3");
		Assert.Equal(new[] { 50, 1000, 500, 1 }, new[] { Saved(MONEY), Saved(MAXHP), Saved(CRRHP), Saved(HEALSPEED) });
	}

	[Fact]
	public void DoubleAttackAndCoolingCostTwoHundredThousandAndCancelChangesNothing()
	{
		Challenge("UI_1", () => UserInfo.money = 400000);
		Do("tap UI_Gun1", "tap UI_Button1", "tap UI_Button4");
		Assert.Equal(new[] { 400000, 1 }, new[] { UserInfo.money, UserInfo.attackLevel1 });
		Do("tap UI_Button1", "tap UI_Button3");
		// Button1 opens the double-attack confirm; Button4 cancels it for free, and Button3 takes
		// 200000 and sets attack level 2. Cooling on gun 2 then takes the rest.
		Assert.Equal(new[] { 200000, 2 }, new[] { Saved(MONEY), Saved(ATTACK1) });
		Do("tap UI_Gun2", "tap UI_Button2", "tap UI_Button3");
		Assert.Equal(new[] { 0, 2 }, new[] { Saved(MONEY), Saved(COOLLING2) });
	}

	[Fact]
	public void CashShopBillingAnswersUnpaidAndOnlyARaisedPurchaseAddsGold()
	{
		Challenge("UI_1", () => { });
		Do("tap UI_CashShop", "wait 1", "tap Buy50000", "wait 1");
		Assert.Equal(1000, UserInfo.money);
		// Tapping Buy50000 alone adds nothing; only the raised purchase event for that product
		// adds 50000.
		IABAndroidManager.RaisePurchaseSucceeded("gold.50k");
		Assert.Equal(51000, UserInfo.money);
		Do("tap BuyCancel", "wait 1");
		Assert.Null(GameObject.Find("Buy50000"));
	}

	[Fact]
	public void NextStartsTheSavedWaveAndMainMenuGoesBack()
	{
		Challenge("UI_1", () => { UserInfo.infinityStage = 3; UserInfo.infinityWave = 5; });
		Do("tap UI_Next", "wait 1");
		Assert.Equal("Wave3_5", Screen());

		Challenge("UI_1", () => { });
		Do("tap UI_MAINMENU", "wait 2");
		Assert.Equal("MainMenu", Screen());
	}
}
