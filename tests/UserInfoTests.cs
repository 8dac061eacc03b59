using System.IO;
using Xunit;

public class UserInfoTests : Game
{
	[Fact]
	public void InitUserWritesTheDefaultsWithoutAFileAndReadsAWrittenFileBack()
	{
		UserInfo.money = 0;
		UserInfo.initUser();
		string[] lines = SaveLines();
		Assert.Equal(60, lines.Length);
		Assert.Equal("1000", lines[0]);
		Assert.Equal(1, UserInfo.stage);
		Assert.Equal(2, UserInfo.infinityLevel);

		UserInfo.money = 4321;
		UserInfo.weapon_2_Level = 7;
		HSFile.FileWrite();
		UserInfo.money = 0;
		UserInfo.weapon_2_Level = 0;
		UserInfo.initUser();
		Assert.Equal(4321, UserInfo.money);
		Assert.Equal(7, UserInfo.weapon_2_Level);
	}

	[Fact]
	public void ResetUserInfoResetsProgressKeepsUpgradesAndTheMoneyFloor()
	{
		UserInfo.initUser();
		UserInfo.money = 200;
		UserInfo.crrHp = 10;
		UserInfo.point = 500;
		UserInfo.stage = 3;
		UserInfo.wave = 4;
		UserInfo.weapon_1_Level = 9;
		UserInfo.attackLevel1 = 2;
		UserInfo.maxHp = 1500;
		UserInfo.ResetUserInfo();
		UserInfo.initUser();
		Assert.Equal(new[] { 1000, 0, 1, 1, 9, 2, 1500, 1000 }, new[] { UserInfo.money, UserInfo.point, UserInfo.stage, UserInfo.wave, UserInfo.weapon_1_Level, UserInfo.attackLevel1, UserInfo.maxHp, UserInfo.crrHp });

		UserInfo.money = 5000;
		UserInfo.ResetUserInfo();
		Assert.Equal(5000, UserInfo.money);
	}
}
