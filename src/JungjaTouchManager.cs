/*
 * Drives the money-earning scene. On a timer, and on each screen touch while the earn panel is
 * open, it spawns a coin prefab, adds that coin's value to GameVar.COIN and flashes the amount as
 * fading text. It also builds the background theme named by GameVar.WHICH: it destroys the other
 * themes' spawned objects by tag and restarts the InvokeRepeating spawners. Theme moves are
 * allowed only to unlocked places. Two consumable boosts multiply earnings, and most state is kept
 * in static GameVar fields that the other managers found in Start also read.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;
using DG.Tweening;
public class JungjaTouchManager : MonoBehaviour {
	
	/// <summary>
	/// Loaded once in Start; LateUpdate polls it every frame and shows it as soon as it reports
	/// loaded, unless NO_ADS is set.
	/// </summary>
	private InterstitialAd interstitial;

	public TextMesh sky_txt;
	
	private GameManager aGameManager;
	private BGManager aBGManager;
	private UIManager aUIManager;
	
	public GameObject MomentMessagePopObj;

	public Camera MainCamera;

	public GameObject 	Don;
	public GameObject 	Gold;
	public GameObject 	Dollor;
	public GameObject 	Bosuk;

	public GameObject 	Train;
	public GameObject 	STrain;

	public GameObject	SWalker;
	public GameObject	SWalker01;
	public GameObject	SForein;

	public GameObject Sheep;

	public GameObject OfficeConsumer;

	public Transform consumer_start_pos_t;
	public Transform[] 	jpA;

	public Text mana_num_txt;
	public Text bbong_mana_num_txt;

	public Transform bg_camera_t;
	public GameObject Mulyak_Button;

	public Transform don_pos_t;
	/// <summary>
	/// Scratch position that drop_don rewrites for each spawned coin.
	/// </summary>
	private Vector3 don_pos_vec;

	public GameObject ExplePop;

	public TextMesh where_txt01;
	public TextMesh where_txt02;
	public TextMesh where_txt03;

	private Vector3 s_walker01_v;

	/// <summary>
	/// Value of the latest coin drop, set in drop_don and passed to GrowTouch for display.
	/// </summary>
	private long amount = 0;
	/// <summary>
	/// Opacity of earn_txt. GrowTouch sets it to 1, and LateUpdate fades it down to 0, where fading
	/// stops.
	/// </summary>
	private float	alpha = 0.0f;
	public TextMesh 	earn_txt;
	/// <summary>
	/// LateUpdate rewrites the alpha of color every frame. color_orizin stays fully opaque so
	/// GrowTouch can restore full red.
	/// </summary>
	Color color = new Color(1, 0, 0, 1);
	Color color_orizin = new Color(1, 0, 0, 1);

	//파란색 타이머
	public GiftTimer aGreenTimer;

	//붉은색 타이머
	public GiftTimer aRedTimer;

	public GameObject Arrow;
	private GameObject ArrowPref;
	private Vector2 arrow_d = new Vector2(-1, 0);

	private int index01 =0;
	private int sort = 0;

	private Vector3 temp;
	private Vector3 bg_camera_pos;
	// Use this for initialization
	void Start () {
		
		
		// Ad loading starts before the managers are looked up; LateUpdate polls IsLoaded
		// afterwards.
		this.interstitial = new InterstitialAd("ca-app-pub-0000000000000000/0000000000");
		AdRequest request = new AdRequest.Builder().Build();
		this.interstitial.LoadAd(request);
		
		//find gamemanger
		aGameManager = GameObject.FindGameObjectWithTag("gamemanager").GetComponent<GameManager>();

		aUIManager = GameObject.FindGameObjectWithTag("ui_manager").GetComponent<UIManager>();

		aBGManager = GameObject.FindGameObjectWithTag("bg_manager").GetComponent<BGManager>();

		// Called after the managers are found, since go_sache uses aUIManager. StartDetailRepeat
		// rebuilds the theme named by the current GameVar.WHICH.
		Start_auto_touch();
		Start_Sache();
		StartDetailRepeat();
	}
	
	public void Start_auto_touch(){
		CancelInvoke("drop_don");
		if ( !IsInvoking("drop_don") ){
			// The first drop comes after 1 second, then one every 4.05 - AUTO_LEVEL*0.05 seconds;
			// for example, AUTO_LEVEL 10 gives 3.55 s. Cancelling first lets a level change
			// reschedule with the new interval.
			InvokeRepeating("drop_don", 1, 4.05f-(GameVar.AUTO_LEVEL*0.05f));
		}
	}

	public void Start_Sache(){
		CancelInvoke("sache");
		if ( !IsInvoking("go_sache") ){
			// go_sache runs first after 200 seconds, then every 200 seconds.
			InvokeRepeating("go_sache", 200f, 200f);
		}
	}

	private void go_sache(){
		// No popup appears while either boost is running, or once SACHE_END is set.
		if ( GameVar.MANA_TIME || GameVar.BBONG_MANA_TIME ){
			return;
		}
		if ( GameVar.SACHE_END ){
			return;
		}
		
		aUIManager.ShowSachePop();
		
	}
	
	public void go_hangang(){

		// Theme changes are refused while the earn panel is open.
		if ( aUIManager.isActive_EarnPan() ){
			AlertMessage ("돈벌기를 해제후 이용하세요");
			return;
		}
		// Re-selecting the current theme does nothing, so its spawned objects are not destroyed
		// and restarted.
		if ( GameVar.WHICH.Equals("hangang") ){
			return;
		}
		GameVar.WHICH = "hangang";
		
		// StartDetailRepeat must see the new WHICH before SetWhich runs, because it clears the old
		// theme's objects and starts the new spawners.
		StartDetailRepeat();
		
		
		
		aBGManager.SetWhich();
		
	}
	
	public void go_seoul(){
		if ( aUIManager.isActive_EarnPan() ){
			AlertMessage ("돈벌기를 해제후 이용하세요");
			return;
		}
		if ( GameVar.WHICH.Equals("seoul") ){
			return;
		}
		
		// This label stays '?' until StartDetailRepeat sees WHICH_CLEAR_INDEX 2 or higher, so
		// Seoul is locked until then.
		if ( where_txt02.text.Equals("?") ){
			AlertMessage ("아직 못가봄!");
			return;
		}
		
		GameVar.WHICH = "seoul";
		
		StartDetailRepeat();

		
		aBGManager.SetWhich();
		
	}
	
	public void go_office(){
		
		if ( aUIManager.isActive_EarnPan() ){
			AlertMessage ("돈벌기를 해제후 이용하세요");
			return;
		}
		
		if ( GameVar.WHICH.Equals("office") ){
			return;
		}
		
		// The office unlocks only at WHICH_CLEAR_INDEX 3, when this label stops being '?'.
		if ( where_txt03.text.Equals("?") ){
			AlertMessage ("아직 못가봄!");
			return;
		}
		
		GameVar.WHICH = "office";
		
		StartDetailRepeat();
		
		

		
		
		aBGManager.SetWhich();
		
	}
	
	/////////////////
	
	public void go_direct(){
		//테마를 모두 없앤다.
		
		//그리고 원하는 테마를 생성한다.
		
		StartDetailRepeat();

		
		// Unlike the go_ methods, this checks neither the panel nor the unlocks and leaves WHICH
		// unchanged; it rebuilds whatever theme WHICH already names.
		aBGManager.SetWhich();
	}
	
	///////////////
	public void StartDetailRepeat(){
		
		// Index 1 shows only the first place, 2 adds the second and 3 shows all three. Other
		// values leave the labels as they are, and go_seoul and go_office read those labels as the
		// lock state.
		if ( GameVar.WHICH_CLEAR_INDEX == 1 ){
			where_txt01.text = "한강";
			where_txt02.text = "?";
			where_txt03.text = "?";
		}
		else if ( GameVar.WHICH_CLEAR_INDEX == 2 ){
			where_txt01.text = "한강";
			where_txt02.text = "서울역";
			where_txt03.text = "?";
		}
		else if ( GameVar.WHICH_CLEAR_INDEX == 3 ){
			where_txt01.text = "한강";
			where_txt02.text = "서울역";
			where_txt03.text = "사무실";
		}
		
		
		// Each branch destroys, by tag, the objects of the themes being left, then calls CancelAll
		// before starting its own spawners, so repeated calls do not stack schedules. A WHICH
		// matching none of the branches clears and starts nothing.
		if ( GameVar.WHICH.Equals("hangang") ){
			GameObject[] sTrains = GameObject.FindGameObjectsWithTag("s_train");
			foreach ( GameObject a in sTrains ){
				Destroy(a);
			}
			
			GameObject[] walkers = GameObject.FindGameObjectsWithTag("walker");
			foreach ( GameObject a in walkers ){
				Destroy(a);
			}
			
			
			GameObject[] walkers01 = GameObject.FindGameObjectsWithTag("walker01");
			foreach ( GameObject a in walkers01 ){
				Destroy(a);
			}
			
			
			GameObject[] consumers = GameObject.FindGameObjectsWithTag("consumer");
			foreach ( GameObject a in consumers ){
				Destroy(a);
			}
			
			
			CancelAll();
			
			Start_Hangang_Train();
			Start_Hangang_Sheep();
		}
		
		
		else if ( GameVar.WHICH.Equals("seoul") ){
			GameObject[] trains = GameObject.FindGameObjectsWithTag("train");
			foreach ( GameObject a in trains ){
				Destroy(a);
			}
			
			
			GameObject[] sheeps = GameObject.FindGameObjectsWithTag("sheep");
			foreach ( GameObject a in sheeps ){
				Destroy(a);
			}
			
			GameObject[] consumers = GameObject.FindGameObjectsWithTag("consumer");
			foreach ( GameObject a in consumers ){
				Destroy(a);
			}
			
			CancelAll();
			
			
			
			Start_Seoul_Train();
			Start_Seoul_Walker();
			
		}
		
		else if ( GameVar.WHICH.Equals("office") ){
			
			GameObject[] sTrains = GameObject.FindGameObjectsWithTag("s_train");
			foreach ( GameObject a in sTrains ){
				Destroy(a);
			}
			
			GameObject[] walkers = GameObject.FindGameObjectsWithTag("walker");
			foreach ( GameObject a in walkers ){
				Destroy(a);
			}
			
			
			GameObject[] walkers01 = GameObject.FindGameObjectsWithTag("walker01");
			foreach ( GameObject a in walkers01 ){
				Destroy(a);
			}
			
			GameObject[] trains = GameObject.FindGameObjectsWithTag("train");
			foreach ( GameObject a in trains ){
				Destroy(a);
			}
			
			
			
			GameObject[] sheeps = GameObject.FindGameObjectsWithTag("sheep");
			foreach ( GameObject a in sheeps ){
				Destroy(a);
			}
			
			CancelAll();
			
			Start_Office_Consumer();
			
		}
		
	}
	
	//////////////
	
	private void CancelAll(){
		// Cancels only the seven theme spawners; drop_don, go_sache and arrow keep running.
		CancelInvoke("train");
		CancelInvoke("sheep");
		CancelInvoke("s_train");
		CancelInvoke("s_walker");
		CancelInvoke("s_walker01");
		CancelInvoke("s_forein");
		CancelInvoke("consumer");
		
		
	}
	
	
	///////////////////////////////////////
	
	public void Start_Hangang_Train(){
		// The first train comes after 10 s, then one every 30 s.
		InvokeRepeating("train", 10.0f, 30.0f);
	}
	
	public void Start_Hangang_Sheep(){
		InvokeRepeating("sheep", 20.0f, 45.0f);
	}
	
	
	public void Start_Seoul_Train(){
		InvokeRepeating("s_train", 10.0f, 30.0f);
	}
	
	public void Start_Seoul_Walker(){
		
		
		
		s_walker01_v.x = -745;
		s_walker01_v.y = -205;
		s_walker01_v.z = -999;
		
		
		
		// Integer Random.Range excludes the top value, so each delay and period is a whole number
		// from 20 to 39 seconds. Each is picked once per call and then stays fixed until
		// cancelled.
		InvokeRepeating("s_walker", Random.Range(20, 40), Random.Range(20, 40));
		InvokeRepeating("s_walker01", Random.Range(20, 40), Random.Range(20, 40));
		
		InvokeRepeating("s_forein", Random.Range(20, 40), Random.Range(20, 40));
	}
	
	public void Start_Office_Consumer(){
		// The first customer check comes after 5 s, then one every 10 s.
		InvokeRepeating("consumer", 5.0f, 10.0f);
	}
	
	/////////
	
	void train(){
		Instantiate(Train, Train.transform.position, Train.transform.rotation);
	}
	
	void sheep(){
		Instantiate(Sheep, Sheep.transform.position, Sheep.transform.rotation);
	}
	
	void s_train(){
		Instantiate(STrain, STrain.transform.position, STrain.transform.rotation);
	}
	
	void s_walker(){
		// HONGSU suppresses every Seoul walker. s_walker01 also waits for the earn panel to close,
		// and s_forein waits for RAIN_DROP to be false.
		if ( GameVar.HONGSU ){
			return;
		}
		Instantiate(SWalker, SWalker.transform.position, SWalker.transform.rotation);
	}
	
	void s_walker01(){
		if ( GameVar.HONGSU ){
			return;
		}
		if ( aUIManager.isActive_EarnPan() ){
			return;
		}
		Instantiate(SWalker01, SWalker01.transform.position, SWalker01.transform.rotation);
	}
	
	void s_forein(){
		if ( GameVar.HONGSU ){
			return;
		}
		if ( GameVar.RAIN_DROP ){
			return;
		}
		Instantiate(SForein, SForein.transform.position, SForein.transform.rotation);
	}
	
	void consumer(){
		// Office customers appear only when both flags are true, and they spawn at
		// consumer_start_pos_t instead of the prefab's own position.
		if ( !GameVar.PC_OPEN ){
			return;
		}
		
		if ( !GameVar.SEOUL_BOSS_GIVE_GIFT ){
			return;
		}
		
		Instantiate(OfficeConsumer, consumer_start_pos_t.position, OfficeConsumer.transform.rotation);
	}
	
	
	// Update is called once per frame
	void Update () {
		// Only touches that begin this frame count.
		for (int i = 0; i < Input.touchCount; i++) {
			
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				
				Ray ray = MainCamera.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				// A ray hit on a UI-tagged object returns from Update entirely, so any later
				// touches in the same frame are ignored too.
				if(Physics.Raycast(ray, out hit, 2000)){
					if ( hit.transform != null || hit.collider != null ){
						if(hit.transform.tag == "UI"){
							return;
						}
					}
				}
				
				// Manual drops work only on the ground view (WHERE '01') and only while the earn
				// panel is open.
				if ( GameVar.WHERE.Equals("01") ){
					if ( !aUIManager.isActive_EarnPan() ){
						return;
					}
					
					drop_don();
				}
				
			}
		}
	}
	
	
	
	void drop_don(){
		
		// Coins land within 20 units to either side of don_pos_t, at a fixed z of -811.
		don_pos_vec.x = don_pos_t.position.x + Random.Range(-20f, 20f);
		don_pos_vec.y = don_pos_t.position.y;
		don_pos_vec.z = -811;
		
		
		// The first true TONGRO flag picks the prefab and the value: its level times its per-swing
		// money. For example, PVC02_LEVEL 3 and get_swing_money_pvc02 100 give 300. All four
		// prefabs use Don's rotation.
		if ( GameVar.TONGRO_01 ){
			//don
			amount = GameVar.PVC01_LEVEL*GameVar.get_swing_money_pvc01;
			Instantiate(Don, don_pos_vec, Don.transform.rotation);
		}
		else if ( GameVar.TONGRO_02 ){
			//gold
			amount = GameVar.PVC02_LEVEL*GameVar.get_swing_money_pvc02;
			Instantiate(Gold, don_pos_vec, Don.transform.rotation);
		}
		else if ( GameVar.TONGRO_03 ){
			//dollor
			amount = GameVar.PVC03_LEVEL*GameVar.get_swing_money_pvc03;
			Instantiate(Dollor, don_pos_vec, Don.transform.rotation);
		}
		else if ( GameVar.TONGRO_04 ){
			//bosuk
			amount = GameVar.PVC04_LEVEL*GameVar.get_swing_money_pvc04;
			Instantiate(Bosuk, don_pos_vec, Don.transform.rotation);
		}
		
		//mana time
		if ( GameVar.MANA_TIME ){
			SoundManager.GetInstance.PlaySound("wear", false);
			amount = amount*10;
		}
		else if ( GameVar.BBONG_MANA_TIME ){
			SoundManager.GetInstance.PlaySound("wear", false);
			amount = amount*100;
		}
		
		
		// COIN is updated in memory only; this method does not save.
		GameVar.COIN = GameVar.COIN + amount;
		
		GrowTouch(amount);
		
	}
	
	void GrowTouch (long a) {
		alpha = 1.0f; // 알파는 투명도 값을 지정할 변수.
		
		// Restoring the opaque color lets a new amount show at full strength even in the middle of
		// a fade.
		earn_txt.color = color_orizin;
		//TextMesh에 값으로 표시해준다.
		earn_txt.text = "+"+a.ToString("n0");
	}
	
	void LateUpdate () {
		
		// Because this runs every frame, the interstitial appears on the first frame it reports
		// loaded.
		if ( !GameVar.NO_ADS && interstitial.IsLoaded() ){
			interstitial.Show();
		}
		
		// Exactly zero is reachable because the fade clamps to 0, which stops updates until the
		// next GrowTouch.
		if (alpha == 0.0f) {
			return;
		}
		
		// At 5 per second, the text goes from opaque to clear in about 0.2 s.
		alpha -= 5.0f * Time.deltaTime;
		
		if (alpha < 0f)
			alpha = 0f;
		
		color.a = alpha;
		earn_txt.color = color;
		
	}
	
	public void Mana(){
		
		// The boosts are exclusive: neither can start while either one is active.
		if ( GameVar.MANA_TIME ){
			return;
		}
		
		if ( GameVar.BBONG_MANA_TIME ){
			return;
		}
		
		// One charge is spent and saved, the counter labels refresh, the arrows start and the
		// green timer gets 10, all before MANA_TIME is set. With no charge, only the alert plays
		// and nothing else changes.
		if ( GameVar.MANA >= 1 ){
			GameVar.MANA -= 1;
			SetMana();
			start_effect();
			aGreenTimer.Init(10, true);
			GameVar.Save();
		}
		else {
			AlertMessage("마나가 부족합니다");
			return;
		}
		SoundManager.GetInstance.PlaySound("button", false);
		GameVar.MANA_TIME = true;
	}
	
	public void BBongMana(){
		if ( GameVar.MANA_TIME ){
			return;
		}
		
		if ( GameVar.BBONG_MANA_TIME ){
			return;
		}
		
		if ( GameVar.BBONG_MANA >= 1 ){
			GameVar.BBONG_MANA -= 1;
			SetMana();
			start_effect();
			// Same as Mana, but it spends BBONG_MANA and drives the red timer.
			aRedTimer.Init(10, true);
			GameVar.Save();
		}
		else {
			AlertMessage("마나가 부족합니다");
			return;
		}
		SoundManager.GetInstance.PlaySound("button", false);
		GameVar.BBONG_MANA_TIME = true;
	}
	
	private void start_effect(){
		// This guard keeps a second start from doubling the arrow rate.
		if ( !IsInvoking("arrow") ){
			InvokeRepeating("arrow", 0.1f, 0.1f);
		}
	}
	
	private void arrow(){
		// Integer Random.Range excludes the upper bound, so index01 is 0 to 7 and jpA needs at
		// least eight points. sort is 1 to 4, which selects sprites line01 to line04.
		index01 = Random.Range(0, 8);
		sort = Random.Range(1, 5);
		ArrowPref = Instantiate(Arrow, jpA[index01].position, jpA[index01].rotation) as GameObject;
		ArrowPref.transform.FindChild("img").gameObject.GetComponent<tk2dSprite>().SetSprite("line0"+sort);
		// arrow_d points left, so each arrow is pushed along -x with a force of 150000.
		ArrowPref.rigidbody2D.AddForce(arrow_d*150000f);
	}
	
	public void end_effect(){
		// end_effect stops the 0.1 s arrow spawner but leaves the boost flags untouched.
		if ( IsInvoking("arrow") ){
			CancelInvoke("arrow");
		}
	}
	
	public void Move_Sky(){
		
		// Toggles WHERE between '01' and '02', moving the background camera to y -2302 or back to
		// 0 while keeping its x and z. Any other WHERE value does nothing.
		if ( GameVar.WHERE.Equals("01") ){
			sky_txt.text = "돌아가기";
			GameVar.WHERE = "02";
			
			bg_camera_pos.x = bg_camera_t.localPosition.x;
			bg_camera_pos.y = -2302;
			bg_camera_pos.z = bg_camera_t.localPosition.z;
			
			bg_camera_t.localPosition = bg_camera_pos;
			
		}
		else if ( GameVar.WHERE.Equals("02") ){
			sky_txt.text = "하늘나라";
			GameVar.WHERE = "01";
			
			bg_camera_pos.x = bg_camera_t.localPosition.x;
			bg_camera_pos.y = 0;
			bg_camera_pos.z = bg_camera_t.localPosition.z;
			
			bg_camera_t.localPosition = bg_camera_pos;
		}
		
	}
	
	public void SetMana(){
		
		// Shows each charge count as 'X' followed by the number.
		mana_num_txt.text = "X"+GameVar.MANA;
		bbong_mana_num_txt.text = "X"+GameVar.BBONG_MANA;
		
	}
	
	public void Set_ExplePop(string s){
		ExplePop.SetActive(true);
		// The popup is activated first, then the text is passed by SendMessage to whichever
		// component on it has SetText.
		ExplePop.SendMessage("SetText", s);
	}
	
	public void SuccessMessage(string s){
		SoundManager.GetInstance.PlaySound("wear", false);
		MomentMessagePopObj.SetActive(true);
		MomentMessagePopObj.SendMessage("SetText", s);
	}
	public void AlertMessage(string s){
		// Differs from SuccessMessage only in the sound it plays.
		SoundManager.GetInstance.PlaySound("not_money", false);
		MomentMessagePopObj.SetActive(true);
		MomentMessagePopObj.SendMessage("SetText", s);
	}
}
