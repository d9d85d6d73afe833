using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using GooglePlayGames;
using IgaworksUnityAOS;
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
	private JungjaTouchManager aJungjaTouchManager;
	public HanganStuffManager aHanganStuffManager;
	public OfficeStuffManager aOfficeStuffManager;
	public Fisher aFisher;
	private Kim aKim;
	private GameObject Back;
	public TextMesh earn_txt;		//버튼 돈벌기
	public GameObject EarnPan;		
	public GameObject ConversePop;	//말이 나오는 팝업
	public GameObject UpgradePop;
	public GameObject Mission;
	public GameObject ShopPop;
	public GameObject BoosterGroup;	//확성기, 특수스킬, 업적달성도 팝업 버튼 그룹
	public GameObject HideButtonWhenEarn;//돈벌기시 일시적으로 가려지는 버튼 그룹
	public GameObject GetPop;
	public GameObject Upgrade;
	public GameObject Item;
	public GameObject Env;
	public GameObject Rank;
	public Image sound_img;
	public Image sound_img01;

	public GameObject SachePop; //사채 처리시 버튼 가리기용

	public GameObject EndObj; //앤딩 오브젝트

	void Start(){
		aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();
		aKim = GameObject.FindGameObjectWithTag("kim").GetComponent<Kim>();
		Back = transform.FindChild("Back").gameObject;

		#if (UNITY_ANDROID)
		PlayGamesPlatform.Activate();
		#endif
		IgaworksUnityPluginAOS.Common.setUserId(SystemInfo.deviceUniqueIdentifier);
		IgaworksUnityPluginAOS.OnSendCouponSucceed = mOnSendCouponSucceed;
		IgaworksUnityPluginAOS.OnSendCouponFailed = mOnSendCouponFailed;
	}

	private Color color_orin = new Color32(255,255,255,255);
	private Color color_power = new Color32(166,166,166,255);

	void mOnSendCouponSucceed(string msg, int itemKey, string itemName, long quantity) {
		//성공 다이얼로그 메세지
		aJungjaTouchManager.AlertMessage("골드마나 10개 지급!");
		SoundManager.GetInstance.PlaySound("wear", false);
		GameVar.BBONG_MANA += 10;
		GameVar.Save();
	}

	void mOnSendCouponFailed(string msg) {
		//실패 다이얼로그 메세지                                                           
	}

	public void earn(){
		SoundManager.GetInstance.PlaySound("button", false);
		if(GameVar.WHERE.Equals("02")){
			aJungjaTouchManager.AlertMessage("지상에 내려가서 하세요~");
			return;
		}
		//돈벌기
		if(EarnPan.activeSelf){
			//when off
			HideButtonWhenEarn.SetActive(true);
			BoosterGroup.SetActive(false);
			EarnPan.SetActive(false);
			earn_txt.text = "돈벌기";			
		}else{
			//when on
			HideButtonWhenEarn.SetActive(false);
			BoosterGroup.SetActive(true);
			EarnPan.SetActive(true);
			aJungjaTouchManager.SetMana();
			earn_txt.text = "해제";
		}
	}

	public void upgrade(){
		SoundManager.GetInstance.PlaySound("button", false);
		if(GameVar.WHERE.Equals("02")){
			aJungjaTouchManager.AlertMessage("지상에 내려가서 하세요~");
			return;
		}
		if(EarnPan.activeSelf){
			aJungjaTouchManager.AlertMessage("돈벌기를 해제후 이용하세요");
			return;
		}
		UpgradePop.SetActive(true);
		Back.SetActive(true);
	}

	public void x_upgrade(){
		SoundManager.GetInstance.PlaySound("button", false);
		UpgradePop.SetActive(false);
		Back.SetActive(false);
	}

	public void shop(){
		SoundManager.GetInstance.PlaySound("button", false);
		if(GameVar.WHERE.Equals("02")){
			aJungjaTouchManager.AlertMessage("지상에 내려가서 하세요~");
			return;
		}
		if(EarnPan.activeSelf){
			aJungjaTouchManager.AlertMessage("돈벌기를 해제후 이용하세요");
			return;
		}
		ShopPop.SetActive(true);
		Back.SetActive(true);
	}

	public void x_shop(){
		SoundManager.GetInstance.PlaySound("button", false);
		ShopPop.SetActive(false);
		Back.SetActive(false);
	}

	public void mission(){
		SoundManager.GetInstance.PlaySound("button", false);
		if(EarnPan.activeSelf){
			aJungjaTouchManager.AlertMessage("돈벌기를 해제후 이용하세요");
			return;
		}
		Mission.SetActive(true);
		Back.SetActive(true);
	}

	public void x_mission(){
		SoundManager.GetInstance.PlaySound("button", false);
		Mission.SetActive(false);
		Back.SetActive(false);
	}

	public void sky(){
		SoundManager.GetInstance.PlaySound("button", false);
		if(EarnPan.activeSelf){
			aJungjaTouchManager.AlertMessage("돈벌기를 해제후 이용하세요");
			return;
		}
		if(!GameVar.SOUL_MASTER){
			aJungjaTouchManager.AlertMessage("유체이탈을 배워야 하늘나라에 갈수 있습니다!");
		}else{
			if(GameVar.WHERE.Equals("01")){
				// 유체 이탈 하는 연출
				if(GameVar.SOUL_UP)return;
				StartCoroutine("Move_Sky_Loutine");
			}else{
				aJungjaTouchManager.Move_Sky();
			}
			
		}

	}

	IEnumerator Move_Sky_Loutine(){
		aKim.Start_Soul();
		yield return new WaitForSeconds(1f);
		aJungjaTouchManager.Move_Sky();
		GameVar.SOUL_UP = false;
		aKim.Soul_Pos_Orin();
	}

	public void kim(){
		if(isActive_EarnPan())return;
		if(!GameVar.WHERE.Equals("01"))return;

		if(GameVar.WHICH.Equals("hangang")){
			//김약국
			if(GameVar.GAMJA_SEED < 5){
				//아직 성장완료전
				ConversePop.SetActive(true);
				ConversePop.SendMessage("SetSort","kim_hangang_01");
			}else if(GameVar.GAMJA_SEED == 5 && !GameVar.GAMJA_MISSION_COMPLETE && !GameVar.HANGANG_ASK_NOSUKJA01){
				//김약국은 약해 얻으라고 나가라 하지
				ConversePop.SetActive(true);
				ConversePop.SendMessage("SetSort","kim_hangang_02");
			}else if(GameVar.HANGANG_ASK_NOSUKJA01 && !GameVar.NOSUKJA_UMBRELLA){
				ConversePop.SetActive(true);
				ConversePop.SendMessage("SetSort","kim_hangang_03");
			}else if(GameVar.NOSUKJA_UMBRELLA && !GameVar.HANGANG_ASK_NOSUKJA02){
				ConversePop.SetActive(true);
				ConversePop.SendMessage("SetSort","kim_hangang_04");
			}else if(GameVar.HANGANG_ASK_NOSUKJA02 && !GameVar.HANGANG_ASK_NASIKKUN){
				ConversePop.SetActive(true);
				ConversePop.SendMessage("SetSort","kim_hangang_05");
			}else if(GameVar.HANGANG_ASK_NASIKKUN && !GameVar.YUNMOT){
				ConversePop.SetActive(true);
				ConversePop.SendMessage("SetSort","kim_hangang_06");
			}
		}else if(GameVar.WHICH.Equals("seoul")){
			//police and girl sukja
			if(GameVar.HONGSU){
				ConversePop.SetActive(true);
				ConversePop.SendMessage("SetSort","kim_seoul_hongsu"); //여자 숙자 경찰 대화 말할것 다 했다
				return;
			}
			//김약국
			if(!GameVar.TELL_GIRL01){
				ConversePop.SetActive(true);
				ConversePop.SendMessage("SetSort","kim_seoul_01");
			}else if(GameVar.TELL_GIRL01 && !GameVar.KIM_CURT){
				ConversePop.SetActive(true);
				ConversePop.SendMessage("SetSort","kim_seoul_02");
			}
		}else if(GameVar.WHICH.Equals("office")){
			//김약국 at office
			if(!GameVar.PC_OPEN && !GameVar.PC_DESK && !GameVar.PC_PC && !GameVar.PC_CHIAR){
				ConversePop.SetActive(true);
				ConversePop.SendMessage("SetSort","kim_not_open_pc");
			}else if(!GameVar.PC_OPEN && GameVar.PC_DESK && !GameVar.PC_PC && !GameVar.PC_CHIAR){
				ConversePop.SetActive(true);
				ConversePop.SendMessage("SetSort","kim_buy_desk");
			}else if(!GameVar.PC_OPEN && GameVar.PC_DESK && GameVar.PC_PC && !GameVar.PC_CHIAR){
				ConversePop.SetActive(true);
				ConversePop.SendMessage("SetSort","kim_buy_pc");
			}else if(GameVar.PC_OPEN){
				//김약국 멘트
				ConversePop.SetActive(true);
				ConversePop.SendMessage("SetSort","kim_open_pc");
			}
		}

	}

	public void god01(){
		if(!GameVar.TONGRO_01 && !GameVar.TONGRO_02 && !GameVar.TONGRO_03  && GameVar.TONGRO_04){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","god02");
		}else{
			if(GameVar.TONGRO_01 && !GameVar.TONGRO_02 && !GameVar.TONGRO_03 && !GameVar.TONGRO_04){
				if(GameVar.PVC01_LEVEL >= 50){
					ConversePop.SetActive(true);
					ConversePop.SendMessage("SetSort","god01");
				}else{
					ConversePop.SetActive(true);
					ConversePop.SendMessage("SetSort","god_limit_01");
				}
			}else if(!GameVar.TONGRO_01 && GameVar.TONGRO_02 && !GameVar.TONGRO_03 && !GameVar.TONGRO_04){
				if(GameVar.PVC02_LEVEL >= 50){
					ConversePop.SetActive(true);
					ConversePop.SendMessage("SetSort","god01");
				}else{
					ConversePop.SetActive(true);
					ConversePop.SendMessage("SetSort","god_limit_02");
				}
			}else if(!GameVar.TONGRO_01 && !GameVar.TONGRO_02 && GameVar.TONGRO_03 && !GameVar.TONGRO_04){
				if(GameVar.PVC03_LEVEL >= 50){
					ConversePop.SetActive(true);
					ConversePop.SendMessage("SetSort","god01");
				}else{
					ConversePop.SetActive(true);
					ConversePop.SendMessage("SetSort","god_limit_03");
				}

			} 
		}
	}

	public void god_rain(){
		if(GameVar.HONGSU){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","god_rain");
		}else{
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","god_rain_ex");
		}
	}

	public void hangang_nosukja(){
		//노숙자
		if(!GameVar.WHERE.Equals("01"))return;		
		if(GameVar.COUNTER && !GameVar.COUNTER_GIRL){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","hangang_nosukja_counter");
		}else if(GameVar.GAMJA_SEED == 5 && GameVar.GAMJA_MISSION_COMPLETE && !GameVar.HANGANG_ASK_NOSUKJA01){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","hangang_nosukja01");
		}else if(GameVar.HANGANG_ASK_NOSUKJA01 && !GameVar.NOSUKJA_UMBRELLA){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","hangang_nosukja01");
		}else if(GameVar.NOSUKJA_UMBRELLA && !GameVar.HANGANG_ASK_NOSUKJA02){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","hangang_nosukja02");
		}else{
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","hangang_nosukja_ex");
		}
	}

	public void hangang_naksikkun(){
		//낙서꾼
		if(!GameVar.WHERE.Equals("01"))return;
		if(GameVar.COUNTER && !GameVar.COUNTER_GIRL){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","hangang_naksikkun_counter");
		}else if(GameVar.HANGANG_ASK_NOSUKJA02 && !GameVar.HANGANG_ASK_NASIKKUN){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","hangang_naksikkun01");
		}else if(GameVar.HANGANG_ASK_NASIKKUN && !GameVar.YUNMOT){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","hangang_naksikkun01");
		}else if(GameVar.YUNMOT && !GameVar.FISH){
			if(aFisher.vive_ing()){
				//잡았다
				if(!GameVar.DDUCKBAB){
					if(Random.Range(0,2)==0){
						//하나는 똥, 하나는 맨발
						GetPop.SetActive(true);
						GetPop.SendMessage("SetSort","shit");
					}else{
						GetPop.SetActive(true);
						GetPop.SendMessage("SetSort","shoes");
					}
				}else{
					GetPop.SetActive(true);
					GetPop.SendMessage("SetSort","fish");
					GameVar.FISH = true;
					aFisher.EndVive();
					if(!GameVar.TEST)GameVar.Save();
				}
			}else{
				ConversePop.SetActive(true);
				ConversePop.SendMessage("SetSort","hangang_naksikkun02");
			}
		}else if(GameVar.FISH && !GameVar.CHECK_TRAIN_NOT_STOP){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","hangang_naksikkun03");
		}else if(GameVar.CHECK_TRAIN_NOT_STOP && !GameVar.GIVE_MONEY_SENATOR){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","hangang_naksikkun04");
		}else{
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","hangang_naksikkun_ex");
		}
	}

	public void gamja(){
		if(GameVar.GAMJA_SEED < 4){
			aJungjaTouchManager.AlertMessage("좀 더 자라야 딸기가 열립니다!");
		}
		if(GameVar.GAMJA_SEED ==4){
			GameVar.GAMJA_SEED = 5;
			aHanganStuffManager.GamjaSetting();
			aJungjaTouchManager.SuccessMessage("딸기를 먹었습니다!");
			if(!GameVar.TEST)GameVar.Save();
		}
	}

	public void train(){
		if(GameVar.FISH && !GameVar.CHECK_TRAIN_NOT_STOP){
			aJungjaTouchManager.AlertMessage("달리는 전철입니다. 세울수 없습니다!");
			GameVar.CHECK_TRAIN_NOT_STOP = true;
			if(!GameVar.TEST)GameVar.Save();
		}
	}

	public void train_stop(){
		
		if(!GameVar.HANGANG_STATION){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","hangang_trainer01");
		}else{
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","hangang_trainer02");
		}
	}

	public void ship(){
		ConversePop.SetActive(true);
		ConversePop.SendMessage("SetSort","hangang_senator");
	}

	public void hangang_complete_conv(){
		//곧바로 서울로 날아간다
		StartCoroutine("go_seol");
	}

	public void hangang_boss(){
		//사장님    
		if(!GameVar.HANGANG_TENT && !GameVar.BOSS_TENT_OK){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","hangang_boss01");
		}else if(GameVar.HANGANG_TENT && !GameVar.BOSS_TENT_OK){ 
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","hangang_boss02");
		}
	}

	public void seoul_boss(){
		//사장님 at seoul
		if(GameVar.HONGSU){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","seoul_boss_hongsu");
			return;
		}
		if(GameVar.SEOUL_BOSS_CALL && !GameVar.SEOUL_BOSS_GIVE_GIFT){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","seoul_boss_gift");
			GameVar.SEOUL_BOSS_GIVE_GIFT = true;
			if(!GameVar.TEST)GameVar.Save();
			return;
		}
		if(GameVar.COUNTER && !GameVar.COUNTER_GIRL){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","seoul_boss_counter");
		}else if(GameVar.HANGANG_TENT && !GameVar.KOLA_ALL_GET){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","seoul_boss01");
		}else if(GameVar.KOLA_ALL_GET && !GameVar.BOSS_KNOW_MANAGER){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","seoul_boss02");
		}else{
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","seoul_boss_ex");
		}
	}

	public void girl_sukja(){
		//여자 숙자
		if(GameVar.HONGSU){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","seoul_girl_hongsu"); //여자 숙자 경찰 대화 말할것 다 했다
			return;
		}

		if(GameVar.COUNTER && !GameVar.COUNTER_GIRL){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","seoul_girl_sukja_counter");
		}else if(GameVar.TELL_SELF01 && !GameVar.KIM_CURT){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","seoul_girl_sukja01");
		}else if(GameVar.KIM_CURT && !GameVar.BOSS_TENT_OK){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","seoul_girl_sukja02");
		}else{
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","seoul_girl_sukja_ex");
		}
	}

	public void girl_sukja_office(){
		//여자 숙자 at office
		ConversePop.SetActive(true);
		ConversePop.SendMessage("SetSort","office_girl_sukja");
	}

	public void gray_walker(){
		ConversePop.SetActive(true);
		ConversePop.SendMessage("SetSort","gray_walker");
	}

	public void seoul_manager(){
		//매니저 at seoul
		if(GameVar.HONGSU){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","seoul_manager_hongsu");
			return;
		}

		if((GameVar.BOSS_KNOW_MANAGER && !GameVar.ACJA && !GameVar.BOARD_BLOCK) || (GameVar.BOSS_KNOW_MANAGER && GameVar.ACJA && !GameVar.BOARD_BLOCK)){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","seoul_manager01");
		}else if(GameVar.ACJA && GameVar.BOARD_BLOCK && !GameVar.MANAGER_KNOW_WALKER){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","seoul_manager02");
			GameVar.HONGSU = true;
			if(!GameVar.TEST)GameVar.Save();
		}else{
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","seoul_manager_ex");
		}
	}

	public void forein(){
		//럼프럼프 at office
		if(!GameVar.SACHE_END){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","forein_sache");
			return;
		}

		if((!GameVar.RED_HAIR && !GameVar.JUNGJANG) || (GameVar.RED_HAIR && !GameVar.JUNGJANG)){
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","forein");
		}else{
			ConversePop.SetActive(true);
			ConversePop.SendMessage("SetSort","forein_ok");
		}
	}

	public void pc_open(){
		//pc open
		if(!GameVar.PC_CHIAR || !GameVar.PC_DESK || !GameVar.PC_PC){
			aJungjaTouchManager.AlertMessage("책상 의자 PC를 세팅한 후에 오픈할수 있습니다!");
		}else{
			aJungjaTouchManager.SuccessMessage("오픈하였습니다!");
			GameVar.PC_OPEN = true;
			GameVar.SEOUL_BOSS_CALL = true;
			StartCoroutine("boss_call");
			aOfficeStuffManager.Pc_Open();
			if(!GameVar.TEST)GameVar.Save();
		}
		
	}
	IEnumerator boss_call(){
		yield return new WaitForSeconds(3f);
		ConversePop.SetActive(true);
		ConversePop.SendMessage("SetSort","seoul_boss_call");
	}

	public void office_enter_mission(){
		//럼프럼프 보고 나가는  at office
		ConversePop.SetActive(true);
		ConversePop.SendMessage("SetSort","forein_give_mission");
	}

	IEnumerator go_seol(){
		yield return new WaitForSeconds(3.5f);
		ConversePop.SetActive(true);
		ConversePop.SendMessage("SetSort","hangang_complete_conv");
	}

	public void ShowSachePop(){
		SachePop.SetActive(true);
		Back.SetActive(true); //terrain tap 방지
	}

	public void HideSachePop(){
		SachePop.SetActive(false);
		Back.SetActive(false); //terrain tap 방지
	}

	public bool isActive_EarnPan(){
		return EarnPan.activeSelf;
	}

	public void sound_all(){
		SoundManager.GetInstance.PlaySound("button", false);
		if(AudioListener.volume == 0){
			AudioListener.volume = 1f;
			sound_img01.color = color_orin;
		}else if(AudioListener.volume == 1){
			AudioListener.volume = 0f;
			sound_img01.color = color_power;
		}
	}

	public void sound_coin(){
		//코인 효과음
		SoundManager.GetInstance.PlaySound("button", false);
		if(GameVar.SOUND_COIN_OFF){
			GameVar.SOUND_COIN_OFF = false;
			sound_img.color = color_orin;
		}else if(!GameVar.SOUND_COIN_OFF){
			GameVar.SOUND_COIN_OFF = true;
			sound_img.color = color_power;
		}
	}
	
	public void cupon(){
		SoundManager.GetInstance.PlaySound("button", false);
		IgaworksUnityPluginAOS.Coupon.showCouponDialog(true);
	}

	public void review(){
		SoundManager.GetInstance.PlaySound("button", false);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.jallanix.sukja");
	}

	public void other(){
		SoundManager.GetInstance.PlaySound("button", false);
		Application.OpenURL("https://play.google.com/store/apps/developer?id=JallaNix");
	}

	public void facebook(){
		SoundManager.GetInstance.PlaySound("button", false);
		Application.OpenURL("https://www.facebook.com/jallanix0101/");
	}
	// 각종 버튼기능들

	public void item(){
		SoundManager.GetInstance.PlaySound("button", false);
		Item.SetActive(true);
		Back.SetActive(true); //terrain tap 방지
	}

	public void x_item(){
		SoundManager.GetInstance.PlaySound("button", false);
		Item.SetActive(false);
		Back.SetActive(false); //terrain tap 방지
	}

	public void env(){
		SoundManager.GetInstance.PlaySound("button", false);
		Env.SetActive(true);
		Back.SetActive(true); //terrain tap 방지
	}

	public void x_env(){
		SoundManager.GetInstance.PlaySound("button", false);
		Env.SetActive(false);
		Back.SetActive(false); //terrain tap 방지
	}

	public void ending(){
		SoundManager.GetInstance.PlaySound("button", false);
		EndObj.SetActive(true);
		Back.SetActive(true); //terrain tap 방지
	}

	public void x_ending(){
		SoundManager.GetInstance.PlaySound("button", false);
		EndObj.SetActive(false);
		Back.SetActive(false); //terrain tap 방지
	}

	public bool isPopup(){
		bool a = false;
		if(Upgrade.activeSelf)a = true;
		if(Item.activeSelf)a = true;
		if(Env.activeSelf)a = true;
		if(Mission.activeSelf)a = true;
		if(Rank.activeSelf)a = true;
		return a;
	}

	public void rank(){
		SoundManager.GetInstance.PlaySound("button", false);
		Rank.SetActive(true);
		Back.SetActive(true); //terrain tap 방지
	}

	public void x_rank(){
		SoundManager.GetInstance.PlaySound("button", false);
		Rank.SetActive(false);
		Back.SetActive(false); //terrain tap 방지
	}

	public void Report(){
	}
}
