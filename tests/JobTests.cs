/*
 * Plays one job of the game per test through the scene that Play builds. Each test calls Start,
 * either as a first game or from a saved game that its lambda writes into GameVar, and then feeds
 * player commands to Do, such as "click UIManager earn", "wait 2", "touch" and "hide GetPop". The
 * assertions read what Play exposes: lines on the screen, whether a named object is found active,
 * values saved in PlayerPrefs, GameVar fields and the captured console output, where stub sounds
 * appear as "sound: name".
 */
using System.Linq;
using IgaworksUnityAOS;
using UnityEngine;
using Xunit;

/// <summary>One short test a job the game offers, played through the example's scene.</summary>
public class JobTests : Play
{
	[Fact]
	public void Start_FirstGameOpensTheIntroWhoseElevenLinesNextWalksAndCloses()
	{
		// Start with no setup plays a first game. After two seconds the intro's first line shows,
		// ten Next clicks reach the eleventh and last line, and one more click closes VoicePop;
		// after Engine.Quit, a second Start with no setup must not reopen it.
		Start();
		Do("wait 2");
		Assert.True(Shows("휴... 또 너를 이렇게 만나게 될줄이야"));
		for (int i = 0; i < 10; i++) Do("click StoryManager Next");
		Assert.True(Shows("그럼 부탁할게... 날 꼭 다시 성공하게 해줘..^^"));
		Do("click StoryManager Next");
		Assert.False(Active("VoicePop"));

		Engine.Quit();
		Start();
		Do("wait 2");
		Assert.False(Active("VoicePop"));
	}

	[Fact]
	public void AutoEarning_DropsTheTiersCoinWhichClinksOnTheFloor()
	{
		// The waits add up: at 1 s COIN reads 5 and "+5" shows, the earn text is gone at 1.5 s,
		// the coin sound has printed by 2 s and the dropped Don(Clone) is gone by 4.5 s.
		Start();
		Do("wait 1");
		Assert.Equal(5, GameVar.COIN);
		Assert.True(Shows("earn_txt: +5"));
		Do("wait 0.5");
		Assert.False(Shows("JungjaTouchManager/earn_txt"));
		Do("wait 0.5");
		Assert.Contains("sound: coin", Output);
		Do("wait 2.5");
		Assert.False(Active("Don(Clone)"));
	}

	[Fact]
	public void TapEarning_EachTapDropsACoinOnlyWhileThePanelIsOpen()
	{
		Start();
		// Two touches while EarnPan is open raise COIN to 10, which is 5 a tap; once the second
		// earn click has closed the panel, a further touch leaves it at 10.
		Do("click UIManager earn", "touch", "touch");
		Assert.True(Active("EarnPan"));
		Assert.Equal(10, GameVar.COIN);
		Do("click UIManager earn", "touch");
		Assert.False(Active("EarnPan"));
		Assert.Equal(10, GameVar.COIN);
	}

	[Fact]
	public void ManaBoost_TakesAChargeAndMultipliesForTenSeconds()
	{
		Start();
		// One boost lowers MANA to 2 and saves "2". After 1.1 s COIN is 50, where AutoEarning sees
		// 5 after one second, and by 10.1 s the ten-second timer has ended; the arrow is gone by
		// 12.1 s.
		Do("click JungjaTouchManager Mana");
		Assert.Equal(2, GameVar.MANA);
		Assert.Equal("2", Saved("MANA"));
		Assert.True(Shows("GreenTimer/time_txt: 10"));
		Do("wait 1.1");
		Assert.Equal(50, GameVar.COIN);
		Assert.True(Active("Arrow(Clone)"));
		Do("wait 9");
		Assert.False(GameVar.MANA_TIME);
		Assert.False(Active("GreenTimer"));
		Do("wait 2");
		Assert.False(Active("Arrow(Clone)"));
	}

	[Fact]
	public void Upgrades_PayTheShownPriceAndRefreshTheTexts()
	{
		// With 100,000 coins the first upgrade costs 50,000 and leaves 50,000, which is below the
		// next shown price of 100,000, so the second click is refused and COIN does not change.
		Start(() => GameVar.COIN = 100000);
		Do("click UIManager upgrade", "click CtrUpgradeScroll upgrade00");
		Assert.Equal(50000, GameVar.COIN);
		Assert.Equal(2, GameVar.AUTO_LEVEL);
		Assert.True(Shows("자동터치 Lv.2"));
		Assert.True(Shows("pvc00_upgrade_txt: 100,000원"));
		Do("click CtrUpgradeScroll upgrade00");
		Assert.True(Shows("잔고 바닥!!"));
		Assert.Equal(50000, GameVar.COIN);
	}

	[Fact]
	public void Shop_BuyingTheSeedPlantsItAndSaves()
	{
		// The seed takes all 100,000 coins, and GAMJA_SEED is saved as 0, the stage the Rain test
		// starts from.
		Start(() => GameVar.COIN = 100000);
		Do("click UIManager shop", "click CtrShopScroll BuyShop01");
		Assert.True(Shows("씨앗을 심었습니다!"));
		Assert.True(Shows("price01_txt: 심기완료"));
		Assert.False(Active("screen02"));
		Assert.Equal(0, GameVar.COIN);
		Assert.Equal("0", Saved("GAMJA_SEED"));
	}

	[Fact]
	public void Conversations_OpenTheRightTalkAndOkSetsTheStoryAndMoves()
	{
		Start();
		Do("click UIManager kim");
		Assert.True(Shows("딸기씨앗을 한번 심어서"));
		Assert.True(Active("Back"));
		Do("click ConPop Y_ok");
		Assert.False(Active("ConPop"));
		Assert.False(Active("Back"));
		Assert.Equal("True", Saved("KIM_WANT_GAMJA"));

		// A second Start with a lambda resets the saved game instead of continuing the first part.
		// Its flags make the Hangang boss appear, and three seconds after OK the place is Seoul
		// and WHICH is saved.
		Start(() => { GameVar.TELL_GIRL02 = true; GameVar.HANGANG_TENT = true; });
		Assert.True(Active("Hangang_Boss"));
		Do("click UIManager hangang_boss");
		Assert.True(Shows("친구에게 그늘막을 선물해줘서"));
		Do("click ConPop Y_ok", "wait 3");
		Assert.True(Active("Seoul_Boss"));
		Assert.False(Active("HanganStuffManager"));
		Assert.Equal("seoul", Saved("WHICH"));
	}

	[Fact]
	public void CurrencyGod_PaysForTheNextTierAndShowsItsDish()
	{
		// Assigning 5,000,000,000 needs COIN to hold more than an int.
		Start(() => { GameVar.SOUL_MASTER = true; GameVar.TONGRO_01 = false; GameVar.TONGRO_02 = true; GameVar.PVC02_LEVEL = 50; GameVar.COIN = 5000000000; });
		Do("click UIManager sky", "wait 1.1", "click UIManager god01");
		Assert.True(Shows("50억원을 뒷돈으로 주면 달러를"));
		// COIN is read just before the answer because the waits before it let auto earning add
		// coins, so only the difference of 5,000,000,000 is exact.
		long coins = GameVar.COIN;
		Do("click ConPop YN_yes");
		Assert.True(GameVar.TONGRO_03 && !GameVar.TONGRO_02);
		Assert.Equal(coins - 5000000000, GameVar.COIN);
		Assert.True(Shows("dish: dish_2"));
		Assert.True(Shows("이제 달러를 받아라!!"));
	}

	[Fact]
	public void SkyView_TheSoulRisesThenTheCameraMovesUpAndBack()
	{
		Start(() => GameVar.SOUL_MASTER = true);
		Do("click UIManager sky", "wait 0.5");
		// Half a second after the sky click the soul is above y 101. By 1.1 s WHERE is "02" with
		// the camera at y -2302, and the return click moves it back to 0 with no wait.
		Assert.True(GameObject.Find("soul").transform.position.y > 101);
		Do("wait 0.6");
		Assert.Equal("02", GameVar.WHERE);
		Assert.Equal(-2302, GameObject.Find("Main Camera").transform.position.y);
		Assert.True(Shows("sky_txt: 돌아가기"));
		Assert.False(Active("soul"));
		Do("click UIManager sky");
		Assert.Equal("01", GameVar.WHERE);
		Assert.Equal(0, GameObject.Find("Main Camera").transform.position.y);
	}

	[Fact]
	public void Travel_MovesAfterThreeSecondsAndSwapsThePlacesSpawners()
	{
		// With WHICH_CLEAR_INDEX 2 the office is refused. A Train(Clone) runs by 11 s, the Seoul
		// click removes it and shows bg_move, the move lands three seconds later, and Seoul's
		// STrain(Clone) appears within ten more seconds.
		Start(() => GameVar.WHICH_CLEAR_INDEX = 2);
		Do("click JungjaTouchManager go_office");
		Assert.True(Shows("아직 못가봄!"));
		Do("wait 11");
		Assert.True(Active("Train(Clone)"));
		Do("click JungjaTouchManager go_seoul");
		Assert.True(Active("bg_move"));
		Assert.False(Active("Train(Clone)"));
		Do("wait 3");
		Assert.True(Active("SeoulStuffManager"));
		Assert.False(Active("HanganStuffManager"));
		Do("wait 10");
		Assert.True(Active("STrain(Clone)"));
	}

	[Fact]
	public void Rain_EachShowerGrowsThePlantedCropOneStage()
	{
		// After 20 s a crop at stage 0 has grown to stage 1 and been saved, and the rain effect is
		// gone two seconds later.
		Start(() => GameVar.GAMJA_SEED = 0);
		Do("wait 20");
		Assert.Contains("sound: rain", Output);
		Assert.Equal(1, GameVar.GAMJA_SEED);
		Assert.Equal("1", Saved("GAMJA_SEED"));
		Assert.True(Shows("gamja: gamja_1"));
		Do("wait 2");
		Assert.False(Active("rain(Clone)"));
	}

	[Fact]
	public void Fishing_AfterTheFisherAsksHeShakesAndTappingHimWithTheBaitCatchesTheFish()
	{
		// The three flags let the fisher ask. 20.5 s after OK his obj child's Animation is
		// enabled, and a tap then gives the fish.
		Start(() => { GameVar.HANGANG_ASK_NASIKKUN = true; GameVar.YUNMOT = true; GameVar.DDUCKBAB = true; });
		Do("click UIManager hangang_naksikkun");
		Assert.True(Shows("내몸이 부르르떨리면"));
		Do("click ConPop Y_ok", "wait 20.5");
		Assert.True(GameObject.Find("Fisher").transform.FindChild("obj").GetComponent<Animation>().enabled);
		Do("click UIManager hangang_naksikkun");
		Assert.True(Shows("GetPop/title_txt: 물고기"));
		Assert.True(Shows("GetPop/img: fish"));
		Assert.Equal("True", Saved("FISH"));
		Do("hide GetPop");
		Assert.False(Active("GetPop"));
	}

	[Fact]
	public void VendingMachine_DropsAColaAndTheTenthDrinkIsTheLast()
	{
		// KOLA_GET starts at 9, so the cola dropped and touched here is the tenth, which saves
		// KOLA_ALL_GET.
		Start(() => { GameVar.WHICH = "seoul"; GameVar.WHICH_CLEAR_INDEX = 2; GameVar.JAPANGI = true; GameVar.KOLA_GET = 9; });
		Do("click SeoulStuffManager Japangi_touch");
		Assert.Contains("sound: japangi", Output);
		Do("click Kola(Clone) touch");
		Assert.True(Shows("이제 그만먹을래!! 배터지것다!!!"));
		Assert.Equal("True", Saved("KOLA_ALL_GET"));
		Assert.False(Active("Kola(Clone)"));
	}

	[Fact]
	public void LoanShark_ComesEvery200SecondsAndTakesTheInterest()
	{
		// After 200 s an interest of 100,000 on a principal of 10,000,000,000 is shown. Paying it
		// lowers COIN by exactly that amount from its value just before the click.
		Start(() => GameVar.COIN = 100000);
		Do("wait 200");
		Assert.True(Shows("원금 : 10,000,000,000원 / 이자 : 100,000원"));
		long coins = GameVar.COIN;
		Do("click SachePop eja");
		Assert.Equal(coins - 100000, GameVar.COIN);
		Assert.False(Active("SachePop"));
		Assert.True(Shows("이자를 갚았습니다!"));
	}

	[Fact]
	public void PcRoom_ACustomerWalksInAndSitsAtTheFirstFreeDesk()
	{
		// After 12 s one customer has been counted and the walking OfficeConsumer(Clone) is gone;
		// a second later desk pc01 shows pc_5 and the typing sound has printed.
		Start(Office);
		Do("wait 12");
		Assert.Equal(1, GameVar.PC_CUSTOM_NUM);
		Assert.True(Shows("방문수 1"));
		Assert.False(Active("OfficeConsumer(Clone)"));
		Do("wait 1");
		Assert.True(Shows("pc01/obj: pc_5"));
		Assert.Contains("sound: type", Output);
	}

	/// <summary>
	/// Setup for a saved game passed to Start: the office place with WHICH_CLEAR_INDEX 3, and the
	/// desk, PC, chair, open, gift and counter flags set to true.
	/// </summary>
	internal static void Office()
	{
		GameVar.WHICH = "office";
		GameVar.WHICH_CLEAR_INDEX = 3;
		GameVar.OFFICE_FIRST_ENTER = GameVar.PC_DESK = GameVar.PC_PC = GameVar.PC_CHIAR = GameVar.PC_OPEN = true;
		GameVar.SEOUL_BOSS_GIVE_GIFT = GameVar.COUNTER = GameVar.COUNTER_GIRL = true;
	}

	[Fact]
	public void Ending_ShowsSixSlidesTenSecondsEachThenCloses()
	{
		// Six slides of ten seconds each: bg02 replaces bg01 at 10 s, and Ending is closed by 60
		// s.
		Start();
		Do("click UIManager ending");
		Assert.True(Shows("Ending/bg01"));
		Do("wait 10");
		Assert.True(Shows("Ending/bg02") && !Shows("Ending/bg01"));
		Do("wait 50");
		Assert.False(Active("Ending"));
	}

	[Fact]
	public void MissionHints_ShowTheHintsOfThePlacesStage()
	{
		// With KIM_WANT_GAMJA set, only the first hint line is shown.
		Start(() => GameVar.KIM_WANT_GAMJA = true);
		Do("click UIManager mission");
		Assert.True(Shows("m_01_txt: 1. 딸기씨앗을 심어"));
		Assert.False(Shows("m_02_txt"));
		Do("click UIManager x_mission");
		Assert.False(Active("MissionPop"));
	}

	[Fact]
	public void SidePanels_RankNeedsSignInSoundsMuteLinksOpenAndTheCouponIsRefused()
	{
		// The coin sound is muted first, so no "sound: coin" may appear for the rest of the test.
		// Rank reports no sign-in because the stub Social has no authenticated user.
		Start();
		Do("click UIManager sound_coin", "click UIManager rank");
		Assert.True(Shows("로그인이 안되어 있습니다"));
		Do("wait 2.1", "click RankPop Enter_Board");
		Assert.True(Shows("로그인이 안되어 있습니다"));
		Do("click UIManager x_rank", "click UIManager item", "click UIManager x_item", "click UIManager env");
		Assert.True(Active("Env"));
		Do("click UIManager review", "click UIManager other", "click UIManager facebook", "click UIManager cupon");
		// The four link clicks must print exactly three distinct "open: " lines, and the coupon is
		// refused.
		Assert.Equal(3, Output.Split('\n').Where(line => line.StartsWith("open: ")).Distinct().Count());
		Assert.Contains("coupon: refused", Output);
		Assert.True(GameVar.SOUND_COIN_OFF);
		Assert.DoesNotContain("sound: coin", Output);
		Do("click UIManager sound_all");
		// Split gives one more part than there are "sound:" prints, so equal counts mean closing
		// Env printed no sound after sound_all.
		int sounds = Output.Split("sound:").Length;
		Do("click UIManager x_env");
		Assert.Equal(sounds, Output.Split("sound:").Length);
		Assert.Equal(1, GameVar.BBONG_MANA);
		// A coupon success callback for 10 raises BBONG_MANA from 1 to 11 and saves it.
		IgaworksUnityPluginAOS.OnSendCouponSucceed("ok", 1, "gold mana", 10);
		Assert.Equal("11", Saved("BBONG_MANA"));
	}

	[Fact]
	public void Messages_TheMomentMessageHidesAfterTwoSecondsAndExplePopStaysUntilClosed()
	{
		Start();
		// The text after the method name is passed on as its argument. The moment message hides
		// after two seconds, while ExplePop stays until it is hidden.
		Do("click JungjaTouchManager SuccessMessage 좋아요", "click JungjaTouchManager Set_ExplePop 설명");
		Assert.True(Shows("MomentMessagePop/msg_txt: 좋아요"));
		Do("wait 2");
		Assert.False(Active("MomentMessagePop"));
		Assert.True(Shows("ExplePop/txt: 설명"));
		Do("hide ExplePop");
		Assert.False(Active("ExplePop"));
	}

	[Fact]
	public void Ads_NoInterstitialShowsWhileNoneHasLoaded()
	{
		Start();
		Do("wait 2");
		// No "ad:" text may appear during the first two seconds.
		Assert.DoesNotContain("ad:", Output);
	}

	[Fact]
	public void Saving_ARestartResumesTheSavedGameAndPlace()
	{
		// The lambda saves a game at Seoul. After Quit, a Start without a lambda must load it,
		// with the 5 coins earned in the first 1.5 s and Seoul's spawner active.
		Start(() => GameVar.WHICH = "seoul");
		Do("wait 1.5");
		Engine.Quit();
		Start();
		Assert.Equal(5, GameVar.COIN);
		Assert.True(Active("SeoulStuffManager"));
		Assert.False(Active("HanganStuffManager"));
	}

	[Fact]
	public void EffectObjects_MoveAndRemoveThemselves()
	{
		Start();
		// Each effect object is built by hand and gets the script of its own name, looked up in
		// the game's assembly through the Rain type.
		foreach (string script in new[] { "Rain", "Line", "Coin", "UpText", "ParticleAutoDestruct", "Kola", "Forein", "Sheep", "STrain" })
		{
			var go = new GameObject(script);
			if (script == "UpText") new GameObject("txt").transform.parent = go.transform;
			// Only UpText has a txt child, so only it gets a TextMesh; for the others FindChild
			// gives null and the null check skips the step.
			go.transform.FindChild("txt")?.gameObject.AddComponent<TextMesh>();
			// ParticleAutoDestruct gets a ParticleSystem, which in the stub is alive for one
			// second after it is enabled.
			if (script == "ParticleAutoDestruct") go.AddComponent<ParticleSystem>();
			go.AddComponent(typeof(Rain).Assembly.GetType(script));
		}
		// Times add up: movement is checked at 0.5 s, the five short-lived effects are gone by 2
		// s, Kola by 9 s, STrain by 16 s, Sheep by 21 s and Forein by 31 s.
		Do("wait 0.5");
		Assert.True(GameObject.Find("UpText").transform.position.y > 100);
		Assert.True(GameObject.Find("Forein").transform.position.x > 50);
		Assert.True(GameObject.Find("STrain").transform.position.x < -150);
		Do("wait 1.5");
		Assert.False(new[] { "Rain", "Line", "Coin", "UpText", "ParticleAutoDestruct" }.Any(Active));
		Do("wait 7");
		Assert.False(Active("Kola"));
		Do("wait 7");
		Assert.False(Active("STrain"));
		Do("wait 5");
		Assert.False(Active("Sheep"));
		Do("wait 10");
		Assert.False(Active("Forein"));
	}
}
