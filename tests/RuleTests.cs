/*
 * Tests game rules by setting static GameVar fields, driving the scene through Play's Start and Do
 * steps, and then checking shown text, active objects, live GameVar values and saved keys. Set and
 * Value reach GameVar fields by name through reflection, so InlineData strings can name
 * conditions. Each test sets up state inside the Start callback or right after it, then issues
 * clicks and waits in order. Comparing live fields with Saved values separates in-memory changes
 * from persisted ones.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The rules and error paths the jobs rest on, played through the example's scene.</summary>
public class RuleTests : Play
{
	/// <summary>A condition "FLAG", "FLAG=False" or "WHICH=place", made to hold or not.</summary>
	static void Set(string condition, bool holds)
	{
		// A plain flag splits into one part, while "FLAG=False" and "WHICH=place" split into two.
		string[] kv = condition.Split('=');
		// Every condition name must be a public static field of GameVar, since a null FieldInfo
		// would make the next line throw.
		FieldInfo f = typeof(GameVar).GetField(kv[0]);
		// A string field gets the named place when the condition holds, and "hangang" otherwise. A
		// bool field takes holds as it is for a plain flag; for "HONGSU=False" it stores holds ==
		// false, so holds true gives false, which is the state the condition asks for.
		if (f.FieldType == typeof(string)) f.SetValue(null, holds ? kv[1] : "hangang");
		else f.SetValue(null, kv.Length == 1 ? holds : holds == bool.Parse(kv[1]));
	}

	/// <summary>
	/// Convert.ToString turns a bool into "True" or "False" and a number into plain digits, which
	/// matches the text after '=' in the result column.
	/// </summary>
	static string Value(string field) => Convert.ToString(typeof(GameVar).GetField(field).GetValue(null));

	/// <summary>
	/// Each row gives the button, its price, the field=value a purchase sets, the text it shows,
	/// the conditions in the order the shop checks them, and the flags preset to true.
	/// </summary>
	[Theory]
	[InlineData("BuyShop01", 100000, "GAMJA_SEED=0", "price01_txt: 심기완료", "", "")]
	[InlineData("BuyShop01_EX", 100000000, "SOUL_MASTER=True", "price0101_txt: 구매완료", "", "")]
	[InlineData("BuyShop02", 5000000, "NOSUKJA_UMBRELLA=True", "umbrella: umbrella", "HANGANG_ASK_NOSUKJA01", "")]
	[InlineData("BuyShop03", 50000000, "YUNMOT=True", "yunmot: yunmot", "HANGANG_ASK_NASIKKUN", "")]
	[InlineData("BuyShop04", 200000000, "DDUCKBAB=True", "dduckbab: dduckbab", "YUNMOT", "")]
	[InlineData("BuyShop05", 500000000, "HANGANG_STATION=True", "station: station", "GIVE_MONEY_SENATOR", "")]
	[InlineData("BuyShop06", 3000000000, "KIM_CURT=True", "kim/obj: kim_curt", "HANGANG_STATION,WHICH=seoul,TELL_GIRL01", "")]
	[InlineData("BuyShop07", 5000000000, "HANGANG_TENT=True", "tent: tent", "KIM_CURT,BOSS_WANT_TENT", "NOSUKJA_UMBRELLA")]
	[InlineData("BuyShop08", 8000000000, "JAPANGI=True", "japangi: japangi", "HANGANG_TENT,WHICH=seoul,BOSS_WANT_COLA", "")]
	[InlineData("BuyShop09", 10000000000, "ACJA=True", "acja: acja", "JAPANGI,WHICH=seoul,MANAGER_WANT_ACJA", "")]
	[InlineData("BuyShop10", 20000000000, "BOARD_BLOCK=True", "tile: tile", "ACJA,WHICH=seoul", "")]
	[InlineData("BuyShop11", 30000000000, "RED_HAIR=True", "kim/obj: kim_red", "HONGSU=False,BOARD_BLOCK,WHICH=seoul,FOREIN_WANT_JUNJANG", "KIM_CURT")]
	[InlineData("BuyShop12", 40000000000, "JUNGJANG=True", "kim/obj: kim_jungjang", "HONGSU=False,RED_HAIR,WHICH=seoul", "KIM_CURT")]
	[InlineData("BuyShop13", 50000000000, "PC_DESK=True", "pc01/obj: pc_1", "JUNGJANG,WHICH=office", "")]
	[InlineData("BuyShop14", 50000000000, "PC_PC=True", "pc05/obj: pc_2", "PC_DESK,WHICH=office", "")]
	[InlineData("BuyShop15", 50000000000, "PC_CHIAR=True", "pc03/obj: pc_3", "PC_PC,WHICH=office", "PC_DESK")]
	[InlineData("BuyShop16", 80000000000, "COUNTER=True", "counter: counter", "PC_OPEN,PC_CHIAR,CUSTOM_WANT_COUNTER,WHICH=office", "")]
	[InlineData("BuyShop17", 100000000000, "WING=True", "wing: wing", "PC_OPEN,COUNTER,WHICH=office,CUSTOM_WANT_WING", "")]
	public void Purchases_CheckTheirConditionsInOrderThenThePrice(string buy, long price, string result, string shows, string needs, string also)
	{
		// RemoveEmptyEntries turns an empty needs string into an empty array, so such rows skip
		// the refusal stage.
		string[] conditions = needs.Split(',', StringSplitOptions.RemoveEmptyEntries);
		// For example, "GAMJA_SEED=0" gives the field GAMJA_SEED and the expected text "0".
		string[] bought = result.Split('=');
		// Only the first failing condition picks the message: any HONGSU condition and PC_OPEN
		// each have their own text, and every other condition shares the general one.
		string Refusal(string condition) =>
			condition.StartsWith("HONGSU") ? "홍수먼저 처리하세요!" : condition == "PC_OPEN" ? "PC방 오픈후에 구매 가능합니다!" : "아직 살수 없습니다!";
		// Each attempt restarts the scene with the given coins and condition states. A null answer
		// means success is expected, and the caller checks the result.
		void Buy(long coins, Func<string, bool> holds, string answer)
		{
			Start(() =>
			{
				// The also flags are set before the conditions, so a condition that names the same
				// flag overrides them.
				foreach (string flag in also.Split(',', StringSplitOptions.RemoveEmptyEntries)) Set(flag, true);
				foreach (string condition in conditions) Set(condition, holds(condition));
				GameVar.COIN = coins;
			});
			Do("click UIManager shop", "click CtrShopScroll " + buy);
			if (answer == null) return;
			// A refusal must show its message, keep the coins and leave the bought field unset.
			Assert.True(Shows(answer), buy + ": " + answer);
			Assert.Equal(coins, GameVar.COIN);
			Assert.NotEqual(bought[1], Value(bought[0]));
		}

		// When every condition fails, only the first one's message may appear, which shows the
		// checks run in order.
		if (conditions.Length > 0) Buy(price, c => false, Refusal(conditions[0]));
		// One condition fails at a time. For BuyShop11 with BOARD_BLOCK missing, HONGSU=False
		// still holds, so the general refusal is expected.
		foreach (string missing in conditions) Buy(price, c => c != missing, Refusal(missing));
		// One coin short with all conditions holding shows that money is checked only after every
		// condition.
		Buy(price - 1, c => true, "잔고 바닥!!");
		Buy(price, c => true, null);
		// Paying the exact price leaves nothing, for example 100000 - 100000 = 0.
		Assert.Equal(0, GameVar.COIN);
		Assert.Equal(bought[1], Value(bought[0]));
		Assert.Equal(bought[1], Saved(bought[0]));
		Assert.True(Shows(shows), buy + ": " + shows);
	}

	[Fact]
	public void CurrencyGod_AsksForLevel50AndMovesTheOneTierUpUntilTheJewel()
	{
		// The level requirement is met but the coin balance is not, so the god refuses for money
		// first.
		Start(() => GameVar.PVC01_LEVEL = 50);
		Do("click UIManager god01", "click ConPop YN_yes");
		Assert.True(Shows("꼬르륵.. 돈이 없어요!"));
		Assert.True(GameVar.TONGRO_01 && Active("ConPop"));

		// This balance is set once and has to cover all three upgrades, because the loop never
		// refills it.
		GameVar.COIN = 35300000000;
		// Each tuple holds the level field that must reach 50, the warning shown at 49, the tier
		// flag expected afterwards and the dish sprite.
		foreach (var (level, limit, tier, dish) in new[] { ("PVC01_LEVEL", "동전레벨이 50레벨은", "TONGRO_02", "dish_1"),
			("PVC02_LEVEL", "금화레벨이 50레벨은", "TONGRO_03", "dish_2"), ("PVC03_LEVEL", "달러레벨이 50레벨은", "TONGRO_04", "dish_2") })
		{
			// At 49 the warning appears. After the level is raised, Y_ok closes the warning before
			// the god is asked again.
			typeof(GameVar).GetField(level).SetValue(null, 49);
			Do("click UIManager god01");
			Assert.True(Shows(limit));
			typeof(GameVar).GetField(level).SetValue(null, 50);
			Do("click ConPop Y_ok", "click UIManager god01", "click ConPop YN_yes");
			Assert.Equal("True", Value(tier));
			// Exactly one TONGRO flag may be true after each step, so the old tier has to be
			// cleared.
			Assert.Single(new[] { GameVar.TONGRO_01, GameVar.TONGRO_02, GameVar.TONGRO_03, GameVar.TONGRO_04 }.Where(t => t));
			Assert.True(Shows("dish: " + dish));
		}
		// With TONGRO_04 reached, a further request only shows the final refusal.
		Do("click UIManager god01");
		Assert.True(Shows("더이상 재화를 업그레이드 시켜줄수 없네"));
	}

	[Fact]
	public void ManaBoosts_NeedAChargeRunOneAtATimeAndMultiplyTheTiersCoin()
	{
		// With BBONG_MANA at 0 the boost must be refused, and tier 04 with PVC04_LEVEL 2 sets the
		// coin a tap earns.
		Start(() => { GameVar.MANA = 1; GameVar.BBONG_MANA = 0; GameVar.TONGRO_01 = false; GameVar.TONGRO_04 = true; GameVar.PVC04_LEVEL = 2; });
		Do("click JungjaTouchManager BBongMana");
		Assert.True(Shows("마나가 부족합니다"));
		Assert.False(GameVar.BBONG_MANA_TIME);
		// The 2.1-second wait comes before the next click, as the blocked-panel loops below also
		// use after each message.
		Do("wait 2.1", "click JungjaTouchManager Mana");
		GameVar.BBONG_MANA = 1;
		Do("click JungjaTouchManager BBongMana");
		Assert.False(Active("MomentMessagePop") || Active("RedTimer"));
		// The charge is still 1 just after the boost starts, and the earlier Mana tap has added
		// 10,000 coins.
		Assert.Equal(1, GameVar.BBONG_MANA);
		Assert.Equal(10000, GameVar.COIN);
		Do("wait 10", "click JungjaTouchManager BBongMana", "wait 4");
		// The expected balance is 10,000 + 200,000 + 1,000,000 = 1,210,000 after the second boost
		// and the 4-second wait.
		Assert.Equal(10000 + 2 * 100000 + 1000000, GameVar.COIN);
	}

	[Fact]
	public void EarningPanelAndSkyView_BlockTheOtherPanels()
	{
		Start(() => { GameVar.SOUL_MASTER = true; GameVar.WHICH_CLEAR_INDEX = 2; });
		Do("click UIManager earn");
		// While the earning panel is open, each of these four buttons must show the same block
		// message.
		foreach (string blocked in new[] { "upgrade", "shop", "mission", "sky" })
		{
			Do("wait 2.1", "click UIManager " + blocked);
			Assert.True(Shows("돈벌기를 해제후 이용하세요"), blocked);
		}
		Do("wait 2.1", "click JungjaTouchManager go_seoul");
		Assert.True(Shows("돈벌기를 해제후 이용하세요"));
		// None of the clicked panels may have opened despite the clicks.
		Assert.False(Active("CtrUpgradeScroll") || Active("CtrShopScroll") || Active("MissionPop") || Active("bg_move"));

		// Clicking earn again closes the panel before sky is opened, and the 1.1-second wait comes
		// before the sky-view checks.
		Do("click UIManager earn", "click UIManager sky", "wait 1.1");
		foreach (string blocked in new[] { "earn", "upgrade", "shop" })
		{
			Do("wait 2.1", "click UIManager " + blocked);
			Assert.True(Shows("지상에 내려가서 하세요~"), blocked);
		}
		Assert.False(Active("EarnPan") || Active("CtrUpgradeScroll") || Active("CtrShopScroll"));
	}

	/// <summary>
	/// This is the order customers check things in. The theory marks the missing item and
	/// everything after it as absent.
	/// </summary>
	static readonly string[] CustomerChecks = { "COUNTER", "COUNTER_GIRL", "WING", "SEAT" };

	[Theory]
	[InlineData("COUNTER", "카운터도 없네", "CUSTOM_WANT_COUNTER")]
	[InlineData("COUNTER_GIRL", "카운터에 사람이없네", null)]
	[InlineData("WING", "여기 왜이렇게 더워", "CUSTOM_WANT_WING")]
	[InlineData("SEAT", "자리가 없네", null)]
	public void Customers_TurnBackAtTheFirstMissingThingInOrder(string missing, string says, string wants)
	{
		// For example, missing "WING" gives { WING, SEAT }, while COUNTER and COUNTER_GIRL stay
		// present.
		string[] absent = CustomerChecks.SkipWhile(c => c != missing).ToArray();
		Start(() =>
		{
			JobTests.Office();
			GameVar.WING = true;
			GameVar.PC_CUSTOM_NUM = 7;
			// SEAT is not passed to Set, because a missing seat is made by filling every desk
			// after Start.
			foreach (string thing in absent.Where(t => t != "SEAT")) Set(thing, false);
		});
		if (absent.Contains("SEAT")) GameVar.PC01_FULL = GameVar.PC02_FULL = GameVar.PC03_FULL = GameVar.PC04_FULL = GameVar.PC05_FULL = true;
		Do("wait 6.5");
		Assert.True(Shows(says));
		// Only the checks with a wants flag must save it as "True".
		if (wants != null) Assert.Equal("True", Saved(wants));
		Do("wait 4");
		Assert.False(Active("OfficeConsumer(Clone)"));
		// A customer who turns back leaves the visit count unchanged at 7.
		Assert.Equal(7, GameVar.PC_CUSTOM_NUM);
		if (missing == "COUNTER_GIRL") Assert.True(Shows("친구들에게 도움을 요청하세요!"));
	}

	[Fact]
	public void Customers_SitAtTheFirstFreeDeskAndTheTwentiethVisitShowsTheEndButton()
	{
		Start(() => { JobTests.Office(); GameVar.WING = true; GameVar.PC_CUSTOM_NUM = 19; });
		// With PC01 full, the first free desk is pc02, and the visit count goes from 19 to 20.
		GameVar.PC01_FULL = true;
		Assert.False(Active("EndBtn"));
		Do("wait 12.5");
		Assert.True(Shows("pc02/obj: pc_4"));
		Assert.True(Shows("방문수 20"));
		Assert.True(Active("EndBtn"));
	}

	[Fact]
	public void PcOpen_NeedsDeskPcAndChairThenTheSeoulBossSendsAGift()
	{
		// PC_CHIAR is false, so the first open attempt must be refused.
		Start(() => { JobTests.Office(); GameVar.PC_OPEN = GameVar.PC_CHIAR = GameVar.SEOUL_BOSS_GIVE_GIFT = false; });
		Do("click UIManager pc_open");
		Assert.True(Shows("책상 의자 PC를 세팅한 후에 오픈할수 있습니다!"));
		Assert.False(GameVar.PC_OPEN);
		GameVar.PC_CHIAR = true;
		Do("click UIManager pc_open");
		Assert.True(Shows("방문수 0"));
		Assert.False(Active("open_btn"));
		Assert.Equal("True", Saved("PC_OPEN"));
		Do("wait 3");
		Assert.True(Shows("당장 나에게 와보게나"));

		// Saving before the no-argument Start lets the restarted scene begin in seoul with PC_OPEN
		// saved.
		GameVar.WHICH = "seoul";
		GameVar.Save();
		Start();
		Do("click UIManager seoul_boss");
		Assert.True(Shows("개업축하 화환을 사무실로 보냈네"));
		Assert.Equal("True", Saved("SEOUL_BOSS_GIVE_GIFT"));
		Do("click ConPop Y_ok", "click JungjaTouchManager go_office", "wait 3");
		Assert.True(Active("hwahwan"));
	}

	[Fact]
	public void LoanShark_ShortPaymentIsRefusedDelayAddsTheInterestAndThePrincipalEndsIt()
	{
		Start(() => { GameVar.TONGRO_01 = false; GameVar.TONGRO_03 = true; });
		// After 200 seconds the loan popup is expected. Paying the interest without enough coins
		// is refused.
		Do("wait 200", "click SachePop eja");
		Assert.True(Shows("이자 : 5,000,000원"));
		Assert.True(Shows("돈이 부족해요!"));
		Do("click SachePop delay");
		// Delay adds the interest only in memory: 10,000,000,000 + 5,000,000 = 10,005,000,000,
		// while the saved value stays 10,000,000,000.
		Assert.Equal(10005000000, GameVar.SACHE_WONGUM);
		Assert.Equal("10000000000", Saved("SACHE_WONGUM"));
		Assert.False(Active("SachePop"));

		// This balance exactly covers the principal plus the interest just added.
		GameVar.COIN = 10005000000;
		Do("wait 200", "click SachePop wongum");
		Assert.True(GameVar.SACHE_END);
		Assert.Equal(0, GameVar.SACHE_WONGUM);
		Assert.Equal("True", Saved("SACHE_END"));
		Do("wait 200");
		Assert.False(Active("SachePop"));

		Start();
		// The waits add up to 195 + 5.5 = 200.5 seconds with a tap in between, so the saved
		// SACHE_END has to keep the popup away after a restart.
		Do("wait 195", "click JungjaTouchManager Mana", "wait 5.5");
		Assert.False(Active("SachePop"));
	}

	[Fact]
	public void Upgrades_PriceByLevelBandAndAutoTouchStopsAt75()
	{
		// These levels fall in different bands, so each row shows a price from a different band.
		Start(() => { GameVar.AUTO_LEVEL = 40; GameVar.PVC01_LEVEL = 30; GameVar.PVC02_LEVEL = 100; GameVar.PVC03_LEVEL = 29; });
		Do("click UIManager upgrade");
		Assert.True(Shows("pvc00_upgrade_txt: 400,000,000원"));
		Assert.True(Shows("pvc01_upgrade_txt: 270,000원"));
		Assert.True(Shows("pvc02_upgrade_txt: 50,000,000원"));
		Assert.True(Shows("pvc03_upgrade_txt: 43,500,000원"));

		// At level 75 an upgrade must refuse without charging, even with a large balance.
		GameVar.AUTO_LEVEL = 75;
		GameVar.COIN = 1000000000000;
		Do("click CtrUpgradeScroll upgrade00");
		Assert.True(Shows("자동터치 업그레이드 한계입니다."));
		Assert.Equal(75, GameVar.AUTO_LEVEL);
		Assert.Equal(1000000000000, GameVar.COIN);
	}

	[Fact]
	public void Crop_GrowsOneStageAShowerUpTo4ThenWaitsToBeEaten()
	{
		Start(() => GameVar.GAMJA_SEED = 3);
		Do("click UIManager gamja");
		Assert.True(Shows("좀 더 자라야 딸기가 열립니다!"));
		// A 20-second wait grows stage 3 to 4, and 40 more seconds leave it at 4 until it is
		// eaten.
		Do("wait 20");
		Assert.Equal(4, GameVar.GAMJA_SEED);
		Do("wait 40");
		Assert.Equal(4, GameVar.GAMJA_SEED);
		Do("click UIManager gamja");
		Assert.True(Shows("딸기를 먹었습니다!"));
		Assert.True(Shows("gamja: gamja_5"));
		// Eating moves the stage to 5 and saves it.
		Assert.Equal("5", Saved("GAMJA_SEED"));
	}

	[Fact]
	public void Flood_ComesAfterTheManagersAnswerAndTheRainGodEndsRainAndFloodForPay()
	{
		Start(() => { GameVar.WHICH = "seoul"; GameVar.WHICH_CLEAR_INDEX = 2; GameVar.ACJA = GameVar.BOARD_BLOCK = true; GameVar.COIN = 20000000000; });
		Do("click UIManager god_rain");
		Assert.True(Shows("난 감성적이라비를 항상 내리게 할꼬야"));
		// The flood flag is set as soon as the manager answers, but the hongsu object appears only
		// after the 3.5-second wait.
		Do("click ConPop Y_ok", "click UIManager seoul_manager", "click ConPop Y_ok");
		Assert.True(GameVar.HONGSU);
		Assert.False(Active("hongsu"));
		Do("wait 3.5");
		Assert.True(Active("hongsu"));
		Do("click UIManager god_rain", "click ConPop YN_yes");
		Assert.False(GameVar.HONGSU || GameVar.RAIN_DROP || Active("hongsu"));
		Do("wait 60");
		// Output must contain no rain sound line during the 60 seconds after the rain god is paid.
		Assert.DoesNotContain("sound: rain", Output);
	}

	[Fact]
	public void Fishing_WithoutTheBaitCatchesPoopOrShoesAndTheFisherGoesOnShaking()
	{
		Start(() => { GameVar.FISHER_VIVE_START = GameVar.YUNMOT = true; });
		Do("click UIManager hangang_naksikkun");
		Assert.True(Shows("내몸이 부르르떨리면"));
		Do("click ConPop Y_ok", "wait 20.5", "click UIManager hangang_naksikkun");
		// Without the bait the catch is either of two items, so the test accepts both.
		Assert.True(Shows("GetPop/title_txt: 똥") || Shows("GetPop/title_txt: 신발"));
		Assert.False(GameVar.FISH);
		// Hiding the popup and waiting again must yield another catch, since the fisher keeps
		// shaking.
		Do("hide GetPop", "wait 20", "click UIManager hangang_naksikkun");
		Assert.True(Active("GetPop"));
	}

	[Fact]
	public void Story_TheSenatorsStationLetsTheTrainTakeKimToSeoul()
	{
		// The balance is exactly the 300,000,000 the senator asks for, so paying leaves 0.
		Start(() => { GameVar.CHECK_TRAIN_NOT_STOP = true; GameVar.COIN = 300000000; });
		Do("wait 20.5", "click Sheep(Clone) touch");
		Assert.True(Shows("3억원을 봉투에 담아서"));
		Assert.Equal("True", Saved("SENATOR_WANT_MONEY"));
		// After a refusal, touching the senator again must not reopen the question.
		Do("click ConPop YN_no", "click Sheep(Clone) touch");
		Assert.False(Active("ConPop") || GameVar.GIVE_MONEY_SENATOR);
		long coins = GameVar.COIN;
		Do("click UIManager ship", "click ConPop YN_yes");
		Assert.Equal(coins - 300000000, GameVar.COIN);
		Assert.Equal("True", Saved("GIVE_MONEY_SENATOR"));

		GameVar.HANGANG_STATION = true;
		Do("click UIManager train_stop", "click ConPop Y_ok", "wait 3.5");
		Assert.True(Shows("이 지긋지긋한 한강다리밑을 벗어나게"));
		Do("click ConPop Y_ok", "wait 3");
		Assert.True(Active("SeoulStuffManager"));
		Assert.True(Shows("where_txt02: 서울역"));
		// Reaching seoul is saved as WHICH_CLEAR_INDEX 2.
		Assert.Equal("2", Saved("WHICH_CLEAR_INDEX"));
	}

	[Fact]
	public void Foreigner_WantsTheLoanPaidThenTheSuitThenTakesKimToTheOffice()
	{
		Start(() => { GameVar.WHICH = "seoul"; GameVar.WHICH_CLEAR_INDEX = 2; GameVar.RAIN_DROP = false; });
		Do("wait 40", "click SForein(Clone) touch");
		Assert.True(Shows("사채를 다 갚고 다시 오세요"));
		// The foreigner first refuses while the loan is open, then asks for the suit once
		// SACHE_END is set.
		GameVar.SACHE_END = true;
		Do("click ConPop Y_ok", "click UIManager forein", "click ConPop Y_ok");
		Assert.True(GameVar.FOREIN_WANT_JUNJANG);
		GameVar.RED_HAIR = GameVar.JUNGJANG = true;
		Do("click UIManager forein", "click ConPop Y_ok", "wait 6");
		Assert.True(Active("OfficeStuffManager"));
		Assert.True(Shows("피씨방을 오픈해서 손님을 20명이상"));
		// Moving to the office is saved as WHICH_CLEAR_INDEX 3.
		Assert.Equal("3", Saved("WHICH_CLEAR_INDEX"));
	}

	[Fact]
	public void SaveThenLoad_GivesTheSameGameWithoutTheRunningGamesFields()
	{
		Start();
		GameVar.COIN = 12345678901;
		GameVar.WHICH = "office";
		GameVar.PVC03_LEVEL = 7;
		GameVar.TONGRO_01 = false;
		GameVar.TONGRO_04 = true;
		// These running-game fields and WHERE are expected to be left out of the save.
		GameVar.MANA_TIME = GameVar.SOUL_UP = GameVar.PC03_FULL = GameVar.TEST = true;
		GameVar.WHERE = "02";
		GameVar.Save();
		// The reset sits between Save and Load, so the asserted values can only come back through
		// Load.
		Engine.Reset();
		GameVar.Load();
		Assert.Equal(12345678901, GameVar.COIN);
		Assert.Equal("office", GameVar.WHICH);
		Assert.Equal(7, GameVar.PVC03_LEVEL);
		Assert.True(GameVar.TONGRO_04 && !GameVar.TONGRO_01);
		Assert.False(GameVar.MANA_TIME || GameVar.SOUL_UP || GameVar.PC03_FULL || GameVar.TEST);
		// WHERE comes back as "01", not the "02" set before saving.
		Assert.Equal("01", GameVar.WHERE);
		// PlayerPrefs must hold no key for any of the five excluded fields.
		Assert.False(new[] { "MANA_TIME", "SOUL_UP", "PC03_FULL", "TEST", "WHERE" }.Any(PlayerPrefs.HasKey));
	}
}
