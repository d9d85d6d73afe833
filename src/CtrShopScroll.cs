/*
 * Implements a shop panel that sells a fixed run of upgrades. Each upgrade is paid from the static
 * GameVar.COIN balance and recorded as a GameVar flag. RefreshInfo reads those flags, hides the
 * overlay screen of each owned item and writes either a formatted price or a completed label into
 * each price Text. Each BuyShop method checks the owned flag, earlier purchases, story flags and
 * the current GameVar.WHICH location, then charges coins, sets the flag, asks a scene manager to
 * show the item, refreshes the panel and saves. The managers the buy methods call are looked up by
 * tag in Start, so purchases depend on Start having run.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;


public class CtrShopScroll : MonoBehaviour {

	/// <summary>
	/// Found by tag in Start. Used by the haircut, dye and suit purchases to call SetKim.
	/// </summary>
	private BGManager aBGManager;

	/// <summary>
	/// Two tab pages; UpBtn01 and UpBtn02 keep exactly one of them active.
	/// </summary>
	public GameObject Pop01;
	public GameObject Pop02;
	

	/// <summary>
	/// Tab button images, tinted color_power while their tab is selected and reset to color_orin
	/// otherwise.
	/// </summary>
	public Image up_btn_sprite01;
	public Image up_btn_sprite02;

	/// <summary>
	/// Assigned in the inspector. Each receives the Setting call for the items placed in its scene
	/// after a purchase.
	/// </summary>
	public HanganStuffManager aHanganStuffManager;
	public SeoulStuffManager aSeoulStuffManager;
	public OfficeStuffManager aOfficeStuffManager;

	/// <summary>
	/// Yellowish tint for the selected tab. Color32 converts to Color by dividing each channel by
	/// 255, so 241 becomes about 0.945.
	/// </summary>
	private Color color_power = new Color32 (241, 255, 0, 226);
	private Color color_orin = new Color32 (255, 255, 255, 255);

	/// <summary>
	/// Found by tag in Start. It shows every success and alert message from the buy methods, so a
	/// buy call before Start has no target.
	/// </summary>
	private JungjaTouchManager aJungjaTouchManager;

	/// <summary>
	/// Overlay objects toggled by RefreshInfo: an overlay is active while its item is unowned and
	/// hidden once it is bought. The numbering runs one ahead of the price labels, so screen02
	/// pairs with price01_txt and screen17 with price16_txt.
	/// </summary>
	public GameObject screen02;
	public GameObject screen03;
	public GameObject screen04;
	public GameObject screen05;
	public GameObject screen06;
	public GameObject screen07;
	public GameObject screen08;
	public GameObject screen09;
	public GameObject screen10;
	public GameObject screen11;
	public GameObject screen12;
	public GameObject screen13;
	public GameObject screen14;
	public GameObject screen15;
	public GameObject screen16;
	public GameObject screen17;



	/// <summary>
	/// Price labels; price01_txt through price17_txt follow the BuyShop01 to BuyShop17 order.
	/// </summary>
	public Text price01_txt;
	public Text price02_txt;
	public Text price03_txt;
	public Text price04_txt;
	public Text price05_txt;
	public Text price06_txt;
	public Text price07_txt;
	public Text price08_txt;
	public Text price09_txt;
	public Text price10_txt;
	public Text price11_txt;
	public Text price12_txt;
	public Text price13_txt;
	public Text price14_txt;
	public Text price15_txt;
	public Text price16_txt;
	public Text price17_txt;
	/// <summary>
	/// Label for the item sold by BuyShop01_EX, which depends on GameVar.SOUL_MASTER.
	/// </summary>
	public Text price0101_txt;


	/// <summary>
	/// Prices are compared with and subtracted from GameVar.COIN. They are long because several
	/// exceed the int range; for example, curt_price at 3,000,000,000 is above 2,147,483,647.
	/// </summary>
	private long seed_price        = 100000;
	private long umbrella_price    = 5000000;
	private long yonmot_price      = 50000000;
	private long dduckbab_price    = 200000000;
	private long station_price     = 500000000;
	private long curt_price        = 3000000000;
	private long tent_price        = 5000000000;
	private long japan_price       = 8000000000;
	private long acja_price        = 10000000000;
	private long block_price       = 20000000000;
	private long red_price         = 30000000000;
	private long jungjang_price    = 40000000000;
	private long desk_price        = 50000000000;
	private long pc_price          = 50000000000;
	private long chair_price       = 50000000000;
	private long counter_price     = 80000000000;
	private long wing_price        = 100000000000;
	/// <summary>
	/// soul_price sits outside the rising sequence above, and its item has no prerequisite.
	/// </summary>
	private long soul_price        = 100000000;


	// Use this for initialization
	void Start () {

		// Both lookups need an active GameObject with the given tag in the scene.
		// FindGameObjectWithTag returns null when none exists, and the chained GetComponent would
		// then throw.
		aJungjaTouchManager = GameObject.FindGameObjectWithTag ("jungja_touch").GetComponent<JungjaTouchManager> ();
		aBGManager = GameObject.FindGameObjectWithTag ("bg_manager").GetComponent<BGManager> ();

	
	}

	/// <summary>
	/// Rebuilds the labels each time the panel is shown so they match the current GameVar flags. In
	/// Unity, OnEnable runs before Start on the first activation; RefreshInfo reads only GameVar
	/// and inspector fields, so it does not need the tag lookups.
	/// </summary>
	void OnEnable () {
		RefreshInfo ();
	}
	
	/// <summary>
	/// Selects the first tab: plays the button sound, highlights its button, dims the other and
	/// swaps which page is active. UpBtn02 mirrors it for the second tab.
	/// </summary>
	public void UpBtn01 () {
		SoundManager.GetInstance.PlaySound ("button");
		up_btn_sprite01.color = color_power;
		up_btn_sprite02.color = color_orin;
		Pop01.SetActive (true);
		Pop02.SetActive (false);
		
	}
	
	public void UpBtn02 () {
		SoundManager.GetInstance.PlaySound ("button");
		up_btn_sprite02.color = color_power;
		up_btn_sprite01.color = color_orin;
		Pop02.SetActive (true);
		Pop01.SetActive (false);
	}
	

	/// <summary>
	/// Rebuilds the whole panel from GameVar on every call rather than tracking changes, so it can
	/// run any number of times. The first pass sets overlays. GAMJA_SEED counts as owned for any
	/// value other than -1, while every other item uses a bool flag.
	/// </summary>
	private void RefreshInfo() {
		// 가격 활성화부터


		if(GameVar.GAMJA_SEED != -1) {
			screen02.SetActive(false);
		} else {
			screen02.SetActive(true);
		}

		if(GameVar.NOSUKJA_UMBRELLA) {
			screen03.SetActive(false);
		} else {
			screen03.SetActive(true);
		}
		
		if(GameVar.YUNMOT) {
			screen04.SetActive(false);
		} else {
			screen04.SetActive(true);
		}

		if(GameVar.DDUCKBAB) {
			screen05.SetActive(false);
		} else {
			screen05.SetActive(true);
		}

		if(GameVar.HANGANG_STATION) {
			screen06.SetActive(false);
		} else {
			screen06.SetActive(true);
		}
		
		if(GameVar.KIM_CURT) {
			screen07.SetActive(false);
		} else {
			screen07.SetActive(true);
		}

		if(GameVar.HANGANG_TENT) {
			screen08.SetActive(false);
		} else {
			screen08.SetActive(true);
		}

		if(GameVar.JAPANGI) {
			screen09.SetActive(false);
		} else {
			screen09.SetActive(true);
		}
		
		if(GameVar.ACJA) {
			screen10.SetActive(false);
		} else {
			screen10.SetActive(true);
		}
		
		if(GameVar.BOARD_BLOCK) {
			screen11.SetActive(false);
		} else {
			screen11.SetActive(true);
		}

		if(GameVar.RED_HAIR) {
			screen12.SetActive(false);
		} else {
			screen12.SetActive(true);
		}

		if(GameVar.JUNGJANG) {
			screen13.SetActive(false);
		} else {
			screen13.SetActive(true);
		}
		
		if(GameVar.PC_DESK) {
			screen14.SetActive(false);
		} else {
			screen14.SetActive(true);
		}

		if(GameVar.PC_PC) {
			screen15.SetActive(false);
		} else {
			screen15.SetActive(true);
		}
		
		if(GameVar.PC_CHIAR) {
			screen16.SetActive(false);
		} else {
			screen16.SetActive(true);
		}
		
		if(GameVar.COUNTER) {
			screen17.SetActive(false);
		} else {
			screen17.SetActive(true);
		}
		
		
		
	
		// The second pass writes labels. ToString("n0") groups digits with the current culture's
		// separator and drops decimals, so seed_price 100000 shows as 100,000 plus the currency
		// suffix in a comma-grouping culture.
		if(GameVar.GAMJA_SEED == -1) {
			price01_txt.text = string.Format("{0}", seed_price.ToString("n0")) + "원";
		} else {
			// The seed uses its own completed text, distinct from the one shared by the other
			// items.
			price01_txt.text = "심기완료";
		}

		if(!GameVar.NOSUKJA_UMBRELLA) {
			price02_txt.text = string.Format("{0}", umbrella_price.ToString("n0")) + "원";
		} else {
			price02_txt.text = "구매완료";
		}


		if(!GameVar.YUNMOT) {
			price03_txt.text = string.Format("{0}", yonmot_price.ToString("n0")) + "원";
		} else {
			price03_txt.text = "구매완료";
		}

		if(!GameVar.YUNMOT) {
			price03_txt.text = string.Format("{0}", yonmot_price.ToString("n0")) + "원";
		} else {
			price03_txt.text = "구매완료";
		}

		if(!GameVar.DDUCKBAB) {
			price04_txt.text = string.Format("{0}", dduckbab_price.ToString("n0")) + "원";
		} else {
			price04_txt.text = "구매완료";
		}

		if(!GameVar.HANGANG_STATION) {
			price05_txt.text = string.Format("{0}", station_price.ToString("n0")) + "원";
		} else {
			price05_txt.text = "구매완료";
		}


		if(!GameVar.KIM_CURT) {
			price06_txt.text = string.Format("{0}", curt_price.ToString("n0")) + "원";
		} else {
			price06_txt.text = "구매완료";
		}

		if(!GameVar.HANGANG_TENT) {
			price07_txt.text = string.Format("{0}", tent_price.ToString("n0")) + "원";
		} else {
			price07_txt.text = "구매완료";
		}


		if(!GameVar.JAPANGI) {
			price08_txt.text = string.Format("{0}", japan_price.ToString("n0")) + "원";
		} else {
			price08_txt.text = "구매완료";
		}

		if(!GameVar.ACJA) {
			price09_txt.text = string.Format("{0}", acja_price.ToString("n0")) + "원";
		} else {
			price09_txt.text = "구매완료";
		}

		if(!GameVar.BOARD_BLOCK) {
			price10_txt.text = string.Format("{0}", block_price.ToString("n0")) + "원";
		} else {
			price10_txt.text = "구매완료";
		}


		if(!GameVar.RED_HAIR) {
			price11_txt.text = string.Format("{0}", red_price.ToString("n0")) + "원";
		} else {
			price11_txt.text = "구매완료";
		}


		if(!GameVar.JUNGJANG) {
			price12_txt.text = string.Format("{0}", jungjang_price.ToString("n0")) + "원";
		} else {
			price12_txt.text = "구매완료";
		}

		if(!GameVar.PC_DESK) {
			price13_txt.text = string.Format("{0}", desk_price.ToString("n0")) + "원";
		} else {
			price13_txt.text = "구매완료";
		}

		if(!GameVar.PC_PC) {
			price14_txt.text = string.Format("{0}", pc_price.ToString("n0")) + "원";
		} else {
			price14_txt.text = "구매완료";
		}

		if(!GameVar.PC_CHIAR) {
			price15_txt.text = string.Format("{0}", chair_price.ToString("n0")) + "원";
		} else {
			price15_txt.text = "구매완료";
		}

		if(!GameVar.COUNTER) {
			price16_txt.text = string.Format("{0}", counter_price.ToString("n0")) + "원";
		} else {
			price16_txt.text = "구매완료";
		}


		// WING and SOUL_MASTER only change a label here; neither has an overlay screen in the
		// first pass.
		if(!GameVar.WING) {
			price17_txt.text = string.Format("{0}", wing_price.ToString("n0")) + "원";
		} else {
			price17_txt.text = "구매완료";
		}



		if(!GameVar.SOUL_MASTER) {
			price0101_txt.text = string.Format("{0}", soul_price.ToString("n0")) + "원";
		} else {
			price0101_txt.text = "구매완료";
		}
	}

	/// <summary>
	/// Moves GAMJA_SEED from -1 to 0. Any other value means the seed is already planted, and the
	/// method returns silently with no sound or message. It needs no earlier purchase or location.
	/// </summary>
	public void BuyShop01() {
		if(GameVar.GAMJA_SEED != -1) {
			return;
		}


		// The comparison is >=, so an exact balance succeeds and leaves COIN at 0: with COIN at
		// 100,000 the seed costs everything. On a shortfall nothing changes and an alert is shown.
		// The button sound plays only on success.
		if(GameVar.COIN >=seed_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= seed_price;
			GameVar.GAMJA_SEED = 0;

			aJungjaTouchManager.SuccessMessage("씨앗을 심었습니다!");
			// Refreshing after the flag change makes the label and overlay show the new state.
			// Save comes last, so the stored data holds both the lower balance and the new flag.
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}


	/// <summary>
	/// Every BuyShop method follows this shape: return silently if owned, alert and return if any
	/// gate fails, then charge, set the flag, notify, update the scene, refresh and save. Here the
	/// gate is HANGANG_ASK_NOSUKJA01.
	/// </summary>
	public void BuyShop02() {
		if(GameVar.NOSUKJA_UMBRELLA) {
			return;
		}



		if(!GameVar.HANGANG_ASK_NOSUKJA01 || GameVar.NOSUKJA_UMBRELLA)  {

			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}

		if(GameVar.COIN >=umbrella_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= umbrella_price;
			GameVar.NOSUKJA_UMBRELLA = true;
			
			aJungjaTouchManager.SuccessMessage("우산을 구매했습니다!");
			// Asks aHanganStuffManager to place the item. The aSeoulStuffManager and
			// aOfficeStuffManager calls in later methods play the same role for their items.
			aHanganStuffManager.UmbrellaSetting();
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}


	
	/// <summary>
	/// Requires HANGANG_ASK_NASIKKUN. The YUNMOT flag set here is in turn the gate for BuyShop04.
	/// </summary>
	public void BuyShop03() {
		if(GameVar.YUNMOT) {
			return;
		}

	
		
		if(!GameVar.HANGANG_ASK_NASIKKUN || GameVar.YUNMOT)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}

		if(GameVar.COIN >=yonmot_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= yonmot_price;
			GameVar.YUNMOT = true;
			
			aJungjaTouchManager.SuccessMessage("연못조경을 설치했습니다!");
			aHanganStuffManager.YunmotSetting();
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}


	
	/// <summary>
	/// From here the shop forms a chain in which each item needs the one before it. The exception
	/// is BuyShop05, which needs GIVE_MONEY_SENATOR instead.
	/// </summary>
	public void BuyShop04() {
		if(GameVar.DDUCKBAB) {
			return;
		}
		


		
		if(!GameVar.YUNMOT || GameVar.DDUCKBAB)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}




		if(GameVar.COIN >=dduckbab_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= dduckbab_price;
			GameVar.DDUCKBAB = true;
			
			aJungjaTouchManager.SuccessMessage("떡밥을 뿌렸습니다!");
			aHanganStuffManager.DDuckbabSetting();
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}


	
	/// <summary>
	/// Depends only on GIVE_MONEY_SENATOR. The HANGANG_STATION flag set here is the first link for
	/// BuyShop06.
	/// </summary>
	public void BuyShop05() {
		if(GameVar.HANGANG_STATION) {
			return;
		}
		
		
		
		if(!GameVar.GIVE_MONEY_SENATOR)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}




		if(GameVar.COIN >=station_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= station_price;
			GameVar.HANGANG_STATION = true;
			
			aJungjaTouchManager.SuccessMessage("전철승강장을 설치했습니다!");
			aHanganStuffManager.StationSetting();
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}


	
	/// <summary>
	/// Three gates are checked in order, all with the same alert text: the station must be owned,
	/// GameVar.WHICH must equal "seoul" (a case-sensitive string Equals) and TELL_GIRL01 must be
	/// set.
	/// </summary>
	public void BuyShop06() {
		if(GameVar.KIM_CURT) {
			return;
		}
		

		
				
		if(!GameVar.HANGANG_STATION)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}
		

		if(!GameVar.WHICH.Equals("seoul"))  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}


		if(!GameVar.TELL_GIRL01)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}


		if(GameVar.COIN >=curt_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= curt_price;
			GameVar.KIM_CURT = true;
			
			aJungjaTouchManager.SuccessMessage("머리를 커트했습니다!");
			// aBGManager.SetKim is shared by BuyShop06, BuyShop11 and BuyShop12.
			aBGManager.SetKim();
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}


	
	/// <summary>
	/// Needs KIM_CURT and BOSS_WANT_TENT. Unlike its neighbours it has no location check, so it can
	/// be bought under any WHICH value.
	/// </summary>
	public void BuyShop07() {
		if(GameVar.HANGANG_TENT) {
			return;
		}
		



		if(!GameVar.KIM_CURT)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}


		if(!GameVar.BOSS_WANT_TENT)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}



		if(GameVar.COIN >=tent_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= tent_price;
			GameVar.HANGANG_TENT = true;
			
			aJungjaTouchManager.SuccessMessage("텐트를 설치했습니다!");
			aHanganStuffManager.UmbrellaSetting();
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}


	
	/// <summary>
	/// Needs the tent, the "seoul" location and BOSS_WANT_COLA, checked in that order.
	/// </summary>
	public void BuyShop08() {
		if(GameVar.JAPANGI) {
			return;
		}



		if(!GameVar.HANGANG_TENT)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}
		

		if(!GameVar.WHICH.Equals("seoul"))  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}


		if(!GameVar.BOSS_WANT_COLA)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}



		if(GameVar.COIN >=japan_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= japan_price;
			GameVar.JAPANGI = true;
			
			aJungjaTouchManager.SuccessMessage("자판기를 설치했습니다!");
			aSeoulStuffManager.JapangiSetting();
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}


	
	/// <summary>
	/// Needs JAPANGI, the "seoul" location and MANAGER_WANT_ACJA.
	/// </summary>
	public void BuyShop09() {
		if(GameVar.ACJA) {
			return;
		}

		
		if(!GameVar.JAPANGI)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}


		if(!GameVar.WHICH.Equals("seoul"))  {		
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}

		if(!GameVar.MANAGER_WANT_ACJA)  {		
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}

		if(GameVar.COIN >=acja_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= acja_price;
			GameVar.ACJA = true;
			
			aJungjaTouchManager.SuccessMessage("홍보액자를 설치했습니다!");
			aSeoulStuffManager.AcjaSetting();
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}


	
	/// <summary>
	/// Needs ACJA and the "seoul" location; it has no story flag.
	/// </summary>
	public void BuyShop10() {
		if(GameVar.BOARD_BLOCK) {
			return;
		}
		

		
		if(!GameVar.ACJA)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}
		

		if(!GameVar.WHICH.Equals("seoul"))  {		
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}

		
		if(GameVar.COIN >=block_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= block_price;
			GameVar.BOARD_BLOCK = true;
			
			aJungjaTouchManager.SuccessMessage("보도블럭을 설치했습니다!");
			aSeoulStuffManager.BlockSetting();
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}



	/// <summary>
	/// HONGSU blocks this purchase with its own alert before the other gates are checked, so while
	/// it is set that message appears even if earlier items are missing. After it come BOARD_BLOCK,
	/// "seoul" and FOREIN_WANT_JUNJANG.
	/// </summary>
	public void BuyShop11() {
		if(GameVar.RED_HAIR) {
			return;
		}
		
		

		if(GameVar.HONGSU) {
			aJungjaTouchManager.AlertMessage("홍수먼저 처리하세요!");
			return;
		}
		
		if(!GameVar.BOARD_BLOCK)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}
		

		if(!GameVar.WHICH.Equals("seoul"))  {		
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}

		if(!GameVar.FOREIN_WANT_JUNJANG)  {		
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}

		if(GameVar.COIN >=red_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= red_price;
			GameVar.RED_HAIR = true;
			
			aJungjaTouchManager.SuccessMessage("염색약을 사용했습니다!");
			aBGManager.SetKim();
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}



	/// <summary>
	/// Same HONGSU block first, then RED_HAIR and the "seoul" location.
	/// </summary>
	public void BuyShop12() {
		if(GameVar.JUNGJANG) {
			return;
		}
		

		if(GameVar.HONGSU) {
			aJungjaTouchManager.AlertMessage("홍수먼저 처리하세요!");
			return;
		}
		
		if(!GameVar.RED_HAIR)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}
		

		if(!GameVar.WHICH.Equals("seoul"))  {		
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}


		if(GameVar.COIN >=jungjang_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= jungjang_price;
			GameVar.JUNGJANG = true;
			
			aJungjaTouchManager.SuccessMessage("정장을 사서 입었습니다!");
			aBGManager.SetKim();
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}


	/// <summary>
	/// The required location switches to "office" from here on; this item also needs JUNGJANG.
	/// </summary>
	public void BuyShop13() {
		if(GameVar.PC_DESK) {
			return;
		}
		
		
		
		if(!GameVar.JUNGJANG)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}
		

		if(!GameVar.WHICH.Equals("office"))  {		
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}


		if(GameVar.COIN >=desk_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= desk_price;
			GameVar.PC_DESK = true;
			
			aJungjaTouchManager.SuccessMessage("책상세트를 구입하였습니다!");
			// BuyShop13, BuyShop14 and BuyShop15 all call PcSetting, once for each part of the
			// set.
			aOfficeStuffManager.PcSetting();
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}


	/// <summary>
	/// Needs PC_DESK and the "office" location.
	/// </summary>
	public void BuyShop14() {
		if(GameVar.PC_PC) {
			return;
		}

		
		if(!GameVar.PC_DESK)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}
		

		if(!GameVar.WHICH.Equals("office"))  {		
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}


		if(GameVar.COIN >=pc_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= pc_price;
			GameVar.PC_PC = true;
			
			aJungjaTouchManager.SuccessMessage("PC세트를 구입하였습니다!");
			aOfficeStuffManager.PcSetting();
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}


	/// <summary>
	/// Needs PC_PC and the "office" location.
	/// </summary>
	public void BuyShop15() {
		if(GameVar.PC_CHIAR) {
			return;
		}

		
		if(!GameVar.PC_PC)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}
		

		if(!GameVar.WHICH.Equals("office"))  {		
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}


		if(GameVar.COIN >=chair_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= chair_price;
			GameVar.PC_CHIAR = true;
			
			aJungjaTouchManager.SuccessMessage("의자세트를 구입하였습니다!");
			aOfficeStuffManager.PcSetting();
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}


	/// <summary>
	/// PC_OPEN is checked first with its own alert, then PC_CHIAR, CUSTOM_WANT_COUNTER and
	/// "office".
	/// </summary>
	public void BuyShop16() {
		if(GameVar.COUNTER) {
			return;
		}
		

		if(!GameVar.PC_OPEN) {
			aJungjaTouchManager.AlertMessage("PC방 오픈후에 구매 가능합니다!");
			return;
		}	

		if(!GameVar.PC_CHIAR)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}

		if(!GameVar.CUSTOM_WANT_COUNTER)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}
		

		if(!GameVar.WHICH.Equals("office"))  {		
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}

		if(GameVar.COIN >=counter_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= counter_price;
			GameVar.COUNTER = true;
			
			aJungjaTouchManager.SuccessMessage("카운터를 구입하였습니다!");
			aOfficeStuffManager.CounterSetting();
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}



	/// <summary>
	/// The same PC_OPEN check comes first, then COUNTER, "office" and CUSTOM_WANT_WING, in that
	/// order.
	/// </summary>
	public void BuyShop17() {
		if(GameVar.WING) {
			return;
		}
		

		if(!GameVar.PC_OPEN) {
			aJungjaTouchManager.AlertMessage("PC방 오픈후에 구매 가능합니다!");
			return;
		}	

		if(!GameVar.COUNTER)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}

		if(!GameVar.WHICH.Equals("office"))  {		
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}

		if(!GameVar.CUSTOM_WANT_WING)  {
			
			aJungjaTouchManager.AlertMessage("아직 살수 없습니다!");
			return;
		}

		if(GameVar.COIN >=wing_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= wing_price;
			GameVar.WING = true;
			
			aJungjaTouchManager.SuccessMessage("선풍기를 구입하였습니다!");
			aOfficeStuffManager.WingSetting();
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}



	/// <summary>
	/// A standalone item with only the owned check and the balance, no prior purchase or location.
	/// No scene manager is called, so only the flag, the balance and price0101_txt change.
	/// </summary>
	public void BuyShop01_EX() {
		if(GameVar.SOUL_MASTER) {
			return;
		}


		if(GameVar.COIN >=soul_price) {
			SoundManager.GetInstance.PlaySound ("button");
			GameVar.COIN -= soul_price;
			GameVar.SOUL_MASTER = true;

			aJungjaTouchManager.SuccessMessage("유체이탈을 배웠습니다!");
			RefreshInfo();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}
}
