/*
 * Drives an upgrade panel with five purchasable levels held in GameVar: auto-touch and four
 * per-touch money kinds. RefreshInfo works out each next-upgrade price from the current level and
 * a three-tier unit cost. It writes names, capacities and prices into the Text fields and toggles
 * the four buttons and three condition texts from the TONGRO flags. OnEnable and every successful
 * upgradeNN call run RefreshInfo, so the upgrade_priceNN fields that the upgrade methods charge
 * come from the latest refresh. Start must have run before an upgrade or alert can reach the touch
 * manager.
 */
using UnityEngine;
using UnityEngine.UI;

public class CtrUpgradeScroll : MonoBehaviour
{
    /// <summary>
    /// Found by tag in Start; used for alerts and to restart auto-touch after an auto-touch
    /// upgrade.
    /// </summary>
    JungjaTouchManager aJungjaTouchManager;

    public Text pvc00_name_txt;
	public Text pvc01_name_txt;
	public Text pvc02_name_txt;
	public Text pvc03_name_txt;
	public Text pvc04_name_txt;

	public Text pvc00_capa_txt;
	public Text pvc01_capa_txt;
	public Text pvc02_capa_txt;
	public Text pvc03_capa_txt;
	public Text pvc04_capa_txt;

	public Text pvc00_upgrade_txt;
	public Text pvc01_upgrade_txt;
	public Text pvc02_upgrade_txt;
	public Text pvc03_upgrade_txt;
	public Text pvc04_upgrade_txt;

	public GameObject condition01_txt_obj; //중계권 획득 조건 설명 
	public GameObject condition02_txt_obj;
	public GameObject condition03_txt_obj;



	public GameObject button01;
	public GameObject button02;
	public GameObject button03;
	public GameObject button04;

	/// <summary>
	/// Next-upgrade prices set by RefreshInfo and charged by the matching upgradeNN method; they
	/// keep their last computed values until RefreshInfo runs again.
	/// </summary>
	long upgrade_price00;
	long upgrade_price01;
	long upgrade_price02;
	long upgrade_price03;
	long upgrade_price04;
	
	
	/// <summary>
	/// Per-level unit costs in three tiers per upgrade. The plain name is used for the lowest level
	/// band, the single-underscore name for the middle band and the double-underscore name for the
	/// top band, as chosen in RefreshInfo.
	/// </summary>
	long danwii00 = 50000;
	long danwii00_ = 1000000;
	long danwii00__ = 10000000;
	
	long danwii01 = 3000;
	long danwii01_ = 9000;
	long danwii01__ = 40000;
	
	long danwii02 = 100000;
	long danwii02_ = 300000;
	long danwii02__ = 500000;
	
	long danwii03 = 1500000;
	long danwii03_ = 4000000;
	long danwii03__ = 7000000;
	
	long danwii04 = 6000000;
	long danwii04_ = 10000000;
	long danwii04__ = 30000000;
	
    void Start ()
	{
        aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();
	}
	
	void RefreshInfo ()
	{
		pvc00_name_txt.text = "자동터치 Lv." + GameVar.AUTO_LEVEL + "";
		pvc01_name_txt.text = "동전 Lv." + GameVar.PVC01_LEVEL + "";
		pvc02_name_txt.text = "금화 Lv." + GameVar.PVC02_LEVEL + "";
		pvc03_name_txt.text = "달러 Lv." + GameVar.PVC03_LEVEL + "";
		pvc04_name_txt.text = "보석 Lv." + GameVar.PVC04_LEVEL + "";

		// Shows the interval 4.05 - 0.05 × level to two decimals; level 1 gives 4.00 s, and level
		// 75, the cap in upgrade00, gives 0.30 s.
		pvc00_capa_txt.text = "자동터치속도\n1터치/" + string.Format("{0:f2}", 4.05f - GameVar.AUTO_LEVEL * 0.05f) + "초";
		// The current per-touch amount is level times the per-level increment; the second line
		// shows that increment unformatted.
		pvc01_capa_txt.text = string.Format("{0}", (GameVar.PVC01_LEVEL * GameVar.get_swing_money_pvc01).ToString("n0")) + "원/터치\n" + GameVar.get_swing_money_pvc01 + "씩 증가";
		pvc02_capa_txt.text = string.Format("{0}", (GameVar.PVC02_LEVEL * GameVar.get_swing_money_pvc02).ToString("n0")) + "원/터치\n" + GameVar.get_swing_money_pvc02 + "씩 증가";
		pvc03_capa_txt.text = string.Format("{0}", (GameVar.PVC03_LEVEL * GameVar.get_swing_money_pvc03).ToString("n0")) + "원/터치\n" + GameVar.get_swing_money_pvc03 + "씩 증가";
		pvc04_capa_txt.text = string.Format("{0}", (GameVar.PVC04_LEVEL * GameVar.get_swing_money_pvc04).ToString("n0")) + "원/터치\n" + GameVar.get_swing_money_pvc04 + "씩 증가";

		//--------------------------------------------자동 터치 업그레이드 비용--------------------------------------------------------------
		if(GameVar.AUTO_LEVEL < 20)
		{
			// Price is level times the tier unit: level 10 costs 10 × 50,000 = 500,000, while
			// level 20 enters the next tier and costs 20 × 1,000,000 = 20,000,000. A level of 0
			// yields a price of 0.
			upgrade_price00 = GameVar.AUTO_LEVEL * danwii00;
		}
		else if(GameVar.AUTO_LEVEL >= 20 && GameVar.AUTO_LEVEL < 40)
		{
			upgrade_price00 = GameVar.AUTO_LEVEL * danwii00_;
		}
		else 
		{
			upgrade_price00 = GameVar.AUTO_LEVEL * danwii00__;
		}
		//--------------------------------------------동전 업그레이드 비용--------------------------------------------------------------
		if(GameVar.PVC01_LEVEL < 30)
		{
			// The four money upgrades switch tiers at 30 and 100 instead of 20 and 40; level 29
			// costs 29 × 3,000 = 87,000, and level 30 costs 30 × 9,000 = 270,000.
			upgrade_price01 = GameVar.PVC01_LEVEL * danwii01;
		}
		else if(GameVar.PVC01_LEVEL >= 30 && GameVar.PVC01_LEVEL < 100)
		{
			upgrade_price01 = GameVar.PVC01_LEVEL * danwii01_;
		}
		else 
		{
			upgrade_price01 = GameVar.PVC01_LEVEL * danwii01__;
		}
		//--------------------------------------------금화 업그레이드 비용--------------------------------------------------------------
		if(GameVar.PVC02_LEVEL < 30)
		{
			upgrade_price02 = GameVar.PVC02_LEVEL * danwii02;
		}
		else if(GameVar.PVC02_LEVEL >= 30 && GameVar.PVC02_LEVEL < 100)
		{
			upgrade_price02 = GameVar.PVC02_LEVEL * danwii02_;
		}
		else 
		{
			upgrade_price02 = GameVar.PVC02_LEVEL * danwii02__;
		}
		//--------------------------------------------달러 업그레이드 비용--------------------------------------------------------------
		if(GameVar.PVC03_LEVEL < 30)
		{
			upgrade_price03 = GameVar.PVC03_LEVEL * danwii03;
		}
		else if(GameVar.PVC03_LEVEL >= 30 && GameVar.PVC03_LEVEL < 100)
		{
			upgrade_price03 = GameVar.PVC03_LEVEL * danwii03_;
		}
		else 
		{
			upgrade_price03 = GameVar.PVC03_LEVEL * danwii03__;
		}
		//--------------------------------------------보석 업그레이드 비용--------------------------------------------------------------
		if(GameVar.PVC04_LEVEL < 30)
		{
			upgrade_price04 = GameVar.PVC04_LEVEL * danwii04;
		}
		else if(GameVar.PVC04_LEVEL >= 30 && GameVar.PVC04_LEVEL < 100)
		{
			upgrade_price04 = GameVar.PVC04_LEVEL * danwii04_;
		}
		else 
		{
			upgrade_price04 = GameVar.PVC04_LEVEL * danwii04__;
		}

		// Each button is visible exactly when its TONGRO flag is set.
		button01.SetActive(GameVar.TONGRO_01);
		button02.SetActive(GameVar.TONGRO_02);
		button03.SetActive(GameVar.TONGRO_03);
		button04.SetActive(GameVar.TONGRO_04);

		//------------------------------지수에 따른 중계권 획득 조건 설명 텍스트 점등---------------------------------------------
		if (GameVar.TONGRO_02 == false && GameVar.TONGRO_03 == false && GameVar.TONGRO_04 == false) {
			// condition01 is shown only while none of TONGRO_02 to TONGRO_04 is set.
			condition01_txt_obj.SetActive (true);
		} else {
			condition01_txt_obj.SetActive (false);
		}

		// Shown while TONGRO_03 and TONGRO_04 are both unset, whatever TONGRO_02 is.
		if ((GameVar.TONGRO_02 == false && GameVar.TONGRO_03 == false && GameVar.TONGRO_04 == false) || (GameVar.TONGRO_02 == true && GameVar.TONGRO_03 == false && GameVar.TONGRO_04 == false)) {
			condition02_txt_obj.SetActive (true);
		} else {
			condition02_txt_obj.SetActive (false);
		}

		// Shown while TONGRO_04 is unset and TONGRO_02 and TONGRO_03 are not both set; TONGRO_01
		// affects none of the condition texts.
		if ((GameVar.TONGRO_02 == false && GameVar.TONGRO_03 == false && GameVar.TONGRO_04 == false) || ((GameVar.TONGRO_02 == true && GameVar.TONGRO_03 == false && GameVar.TONGRO_04 == false) || (GameVar.TONGRO_02 == false && GameVar.TONGRO_03 == true && GameVar.TONGRO_04 == false))) {
			condition03_txt_obj.SetActive (true);
		} else {
			condition03_txt_obj.SetActive (false);
		}

		//-------------------------------업그레이드 버튼 가격표시------------------------------------------------
		pvc00_upgrade_txt.text = string.Format ("{0}", upgrade_price00.ToString ("n0"))+"원";
		pvc01_upgrade_txt.text = string.Format ("{0}", upgrade_price01.ToString ("n0"))+"원";
		pvc02_upgrade_txt.text = string.Format ("{0}", upgrade_price02.ToString ("n0"))+"원";
		pvc03_upgrade_txt.text = string.Format ("{0}", upgrade_price03.ToString ("n0"))+"원";
		pvc04_upgrade_txt.text = string.Format ("{0}", upgrade_price04.ToString ("n0"))+"원";
	}
	
	void OnEnable ()
	{
		// Recomputes prices each time the panel is shown, so a button pressed right after enabling
		// charges the current level's price.
		RefreshInfo();	
	}
	
	public void upgrade00 ()
	{
		//자동터치 최대 레벨 지정
		if (GameVar.AUTO_LEVEL < 75) 
		{
			// Compares against the price cached by the last RefreshInfo, not a freshly computed
			// one.
			if (GameVar.COIN >= upgrade_price00) 
			{
				SoundManager.GetInstance.PlaySound("button",false);
				GameVar.COIN -= upgrade_price00;
				GameVar.AUTO_LEVEL++;
				// Called after the level increment so the touch manager sees the new level;
				// RefreshInfo then prices the next step.
				aJungjaTouchManager.Start_auto_touch();
				RefreshInfo();
			}
			else
			{
				aJungjaTouchManager.AlertMessage("잔고 바닥!!");
			}
		} 
		else 
		{
			aJungjaTouchManager.AlertMessage("자동터치 업그레이드 한계입니다.");
		}
	}
	
	public void upgrade01 ()
	{
		// Same pattern as upgrade00 but with no level cap: check the cached price, deduct it,
		// raise the level, then refresh.
		if(GameVar.COIN >= upgrade_price01)
		{
			SoundManager.GetInstance.PlaySound("button",false);
			GameVar.COIN -= upgrade_price01;
			GameVar.PVC01_LEVEL++;

			RefreshInfo();
		}
		else
		{
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}
	
	public void upgrade02 ()
	{
		if(GameVar.COIN >= upgrade_price02)
		{
			SoundManager.GetInstance.PlaySound("button",false);
			GameVar.COIN -= upgrade_price02;
			GameVar.PVC02_LEVEL++;

			RefreshInfo();
		}
		else
		{
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}
	
	public void upgrade03 ()
	{
		if(GameVar.COIN >= upgrade_price03)
		{
			SoundManager.GetInstance.PlaySound("button",false);
			GameVar.COIN -= upgrade_price03;
			GameVar.PVC03_LEVEL++;

			RefreshInfo();
		}
		else
		{
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}

	public void upgrade04 ()
	{
		if(GameVar.COIN >= upgrade_price04)
		{
			SoundManager.GetInstance.PlaySound("button",false);
			GameVar.COIN -= upgrade_price04;
			GameVar.PVC04_LEVEL++;

			RefreshInfo();
		}
		else
		{
			aJungjaTouchManager.AlertMessage("잔고 바닥!!");
		}
	}
}
