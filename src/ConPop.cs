/*
 * Runs a single dialogue popup. A caller picks a conversation key with SetSort, which fills the
 * title, description and speech texts, sets the portrait sprite, and shows either the yes/no
 * button pair or the single OK button. The key is kept in sort. The button handlers YN_yes, YN_no
 * and Y_ok branch on it to charge prices, set progress flags in GameVar, call the background, UI,
 * touch and Seoul managers, switch areas and close the popup. Closing deactivates this object, and
 * its OnDisable hides the Back backdrop that OnEnable showed. YN_yes and Y_ok both end by saving
 * GameVar unless GameVar.TEST is set.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Every handler closes the popup by deactivating the object this component sits on, so OnEnable
/// and OnDisable mark each time the popup opens and closes.
/// </summary>
public class ConPop : MonoBehaviour {

  /// <summary>
  /// Assigned in the Inspector rather than found in Start. Only the god_rain purchase and the two
  /// seoul_manager OK cases dereference it, so other keys work even when it is unset.
  /// </summary>
  public SeoulStuffManager aSeoulStuffManager;
  /// <summary>
  /// These three are found by tag in Start. If an object with the tag is missing, the lookup yields
  /// null and GetComponent throws there, before any button press.
  /// </summary>
  JungjaTouchManager aJungjaTouchManager;
  UIManager aUIManager;
  BGManager aBGManager;
  /// <summary>
  /// Backdrop whose visibility OnEnable and OnDisable tie to this popup's own active state.
  /// </summary>
  public GameObject Back;
  public Image img;
  /// <summary>
  /// Key stored by the last SetSort call and read by every button handler. SetSort must run before
  /// any button press, because sort is null until then and sort.Equals would throw.
  /// </summary>
  string sort; // god01 god02 hangang_nosukja
  public Text title_txt;
  public Text expl_txt;
  public Text con_txt;
  /// <summary>
  /// SetSort shows YN_obj for the keys that ask for payment (god01, god_rain, hangang_senator) and
  /// Y_obj for all other keys it handles. In each branch that sets them, exactly one of the two is
  /// on.
  /// </summary>
  public GameObject YN_obj;
  public GameObject Y_obj;
  /// <summary>
  /// Portraits that GetSprite looks up by sprite name. If a name is absent from this list,
  /// img.sprite becomes null for that key.
  /// </summary>
  public List<Sprite> ItemSprite = new List<Sprite>();

  // 가격정보
  private long TONGRO_02_price = 300000000;
  /// <summary>
  /// These prices are long because several exceed the int range, for example 5000000000 here.
  /// YN_yes compares GameVar.COIN with them and subtracts them, and SetSort shows them through
  /// Literal. Changing a value here changes both the charge and the quoted amount.
  /// </summary>
  private long TONGRO_03_price = 5000000000;
  private long TONGRO_04_price = 30000000000;
  private long senator_price = 300000000;
  private long rain_stop_price = 20000000000;

	/// <summary>
	/// Start runs after the first OnEnable, so these lookups are not done yet the first time Back
	/// is shown. OnEnable uses none of them.
	/// </summary>
	void Start () {
    aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();
    aUIManager = GameObject.FindGameObjectWithTag("ui_manager").GetComponent<UIManager>();
    aBGManager = GameObject.FindGameObjectWithTag("bg_manager").GetComponent<BGManager>();
  }

  /// <summary>
  /// Shows the backdrop each time the popup is activated, whichever key it will show.
  /// </summary>
  void OnEnable() {
    Back.SetActive(true);
  }
  /// <summary>
  /// The null check skips the call when Back was never assigned or has already been destroyed,
  /// since Unity's == treats a destroyed object as null.
  /// </summary>
  void OnDisable() {
    if (Back!=null) { Back.SetActive(false); }
  }

  /// <summary>
  /// Stores s first and then fills the popup for that key. For a key not matched below, sort still
  /// changes but the texts, sprite and buttons keep whatever the previous call left.
  /// </summary>
  public void SetSort(string s) {
    sort = s;
    // god01 is the paid currency upgrade. The quote depends on which single TONGRO flag is on: 01
    // offers tier 02, 02 offers 03, and 03 offers 04. These are the same three states YN_yes
    // checks. For any other combination, for example TONGRO_04 alone, no branch matches and only
    // the sprite below is set.
    if (sort.Equals("god01")) {
      if (GameVar.TONGRO_01 && 
          !GameVar.TONGRO_02 && 
          !GameVar.TONGRO_03 && 
          !GameVar.TONGRO_04) {
        YN_obj.SetActive(true);
        Y_obj.SetActive(false);
        title_txt.text = "재화의신";
        expl_txt.text = "재화를 담당하는신";
        // Literal(300000000) yields 3억, so the quote shows the amount in Korean units rather than
        // raw digits.
        con_txt.text = "하늘에서 금화를 떨어뜨려달라고? 돈이 궁한가보구나..알겠다."+Literal(TONGRO_02_price)+"원을 뒷돈으로 주면 금화를 떨어뜨려주겠다.";
      } 
      else if (!GameVar.TONGRO_01 &&
               GameVar.TONGRO_02 &&
               !GameVar.TONGRO_03 &&
               !GameVar.TONGRO_04) {
        YN_obj.SetActive(true);
        Y_obj.SetActive(false);
        title_txt.text = "재화의신";
        expl_txt.text = "재화를 담당하는신";
        con_txt.text = "하늘에서 달러를 떨어뜨려달라고? 흠.. 달러는 내가 진짜 아끼는건데.. 오키."+Literal(TONGRO_03_price)+"원을 뒷돈으로 주면 달러를 떨어뜨려주겠다.";
      } 
      else if (!GameVar.TONGRO_01 &&
               !GameVar.TONGRO_02 &&
               GameVar.TONGRO_03 &&
               !GameVar.TONGRO_04) {
        YN_obj.SetActive(true);
        Y_obj.SetActive(false);
        title_txt.text = "재화의신";
        expl_txt.text = "재화를 담당하는신";
        con_txt.text = "하늘에서 보석을 떨어뜨려달라고?  이건진짜 귀한보석이라 쉽게 줄순없어.. 그래도 달라고?"+Literal(TONGRO_04_price)+"원을 뒷돈으로 주면 보석을 떨어뜨려주겠다.";
      }
      // This runs for every god01 state, including one that matches none of the three branches
      // above.
      img.sprite = GetSprite("god01_level");
    } else if (sort.Equals("god02")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "재화의신";
      expl_txt.text = "재화를 담당하는신";
      con_txt.text = "더이상 재화를 업그레이드 시켜줄수 없네.. 난 이게 최선일세. 이제 너의 힘으로 살아가려무나..";
      img.sprite = GetSprite("god01_level");
    } else if (sort.Equals("god_limit_01")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "재화의신";
      expl_txt.text = "재화를 담당하는신";
      con_txt.text = "동전레벨이 50레벨은 넘어야 금화로 업그레이드 시켜줄수 있네. 조건을 맞춰오게나..";
      img.sprite = GetSprite("god01_level");
    } else if (sort.Equals("god_limit_02")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "재화의신";
      expl_txt.text = "재화를 담당하는신";
      con_txt.text = "금화레벨이 50레벨은 넘어야 달러로 업그레이드 시켜줄수 있네. 조건을 맞춰오게나..";
      img.sprite = GetSprite("god01_level");
    } else if (sort.Equals("god_limit_03")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "재화의신";
      expl_txt.text = "재화를 담당하는신";
      con_txt.text = "달러레벨이 50레벨은 넘어야 보석으로 업그레이드 시켜줄수 있네. 조건을 맞춰오게나..";
      img.sprite = GetSprite("god01_level");
    } else if (sort.Equals("god_rain")) {
      YN_obj.SetActive(true);
      Y_obj.SetActive(false);
      title_txt.text = "비의신";
      expl_txt.text = "비를 담당하는신";
      con_txt.text = "비를 그만 내리게 해달라고? 지상세계가 물바다가 됐다고?? 미안하다. 밑을 볼 시간이 없어서말야.."+Literal(rain_stop_price)+"원을 수고비로 주면 비를 멈춰주겠디.";
      img.sprite = GetSprite("god03_level");
    } else if (sort.Equals("god_rain_ex")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "비의신";
      expl_txt.text = "비를 담당하는신";
      con_txt.text = "나는 비를 내리게 할수도 있고 안내리게도 할수 있고.허허 내맘대로 다~~~~ 근데 난 감성적이라비를 항상 내리게 할꼬야..";
      img.sprite = GetSprite("god03_level");
    } else if (sort.Equals("kim_hangang_01")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "김덕봉";
      expl_txt.text = "어떻게 하면 이 가난을 벗어날지 고민중인 덕봉씨.";
      con_txt.text = "아.. 내가 집도 없이 이렇게 노숙을 할줄이야.. 배도 고프고...일단 배부터 채우고 생각해보자! 딸기씨앗을 한번 심어서 딸기가 열리면 먹어보자!";
      img.sprite = GetSprite("kim_level");
    } else if (sort.Equals("hangang_nosukja_ex")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "노숙자";
      expl_txt.text = "추위를 심하게 타며 말수가 없다.";
      con_txt.text = "어이구 추워 죽겠네. 이 침낭이 없었으면 난 벌써 얼어죽었어..";
      img.sprite = GetSprite("hangang_nosukja");
    } else if (sort.Equals("hangang_nosukja01")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "노숙자";
      expl_txt.text = "추위를 심하게 타며 말수가 없다.";
      con_txt.text = "엥? 서울역가서 노숙하고 싶다고? 어디 신입숙자늠이 건방지게 서울역에 간다고 설쳐대!! 허튼소리하지말고 우산이나 사줘. 비가 침낭안으로 들어와서 잘수가 없어!";
      img.sprite = GetSprite("hangang_nosukja");
    } else if (sort.Equals("hangang_nosukja02")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "노숙자";
      expl_txt.text = "추위를 심하게 타며 말수가 없다.";
      con_txt.text = "와우~~ 정말 고마워!! 덕분에 더욱 뽀송뽀송하게 잘수 있겠어! 음~ 사실은 나도 몰라ㅋㅋ 서울역 가는 방법알면 내가 여기 있겠나? 벌써 나도 갔지ㅋㅋ 음.. 이거 미안한걸... 저 낚시꾼에게 물어보면 아마 알려주지 않을까? 외지인이니까..";
      img.sprite = GetSprite("hangang_nosukja");
    } else if (sort.Equals("hangang_nosukja_counter")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "노숙자";
      expl_txt.text = "추위를 심하게 타며 말수가 없다.";
      con_txt.text = "나보고 피씨방 카운터를 봐달라고? 미안한데.. 난 이곳에서 꼼짝하기 싫어.. 하루종일 누워있는거 보면 모르나...미안~";
      img.sprite = GetSprite("hangang_nosukja");
    } else if (sort.Equals("hangang_naksikkun_ex")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "낚시꾼";
      expl_txt.text = "허구언날 와서 낚시만 한다. 백수같아 보임.";
      con_txt.text = "아진짜.. 난 여기서 물고기 한번 낚아본적이 없어.. 난 여복도 없고 어복도 없나벼..";
      img.sprite = GetSprite("hangang_naksikkun");
    } else if (sort.Equals("hangang_naksikkun01")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "낚시꾼";
      expl_txt.text = "허구언날 와서 낚시만 한다. 백수같아 보임.";
      con_txt.text = "웅? 뭐야 당신..저리가 냄새나!! 아이c... 뭐라고?? 서울역 가는 법 아냐고? 당연히 알지! 내가 서울사람인데!!알려줘?? 음..... ㅋㅋ 그럼 내 뒤에 인공연못좀 설치해줘. 고기잡으면 거기다가 풀어놓게ㅋㅋ";
      img.sprite = GetSprite("hangang_naksikkun");
    } else if (sort.Equals("hangang_naksikkun02")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "낚시꾼";
      expl_txt.text = "허구언날 와서 낚시만 한다. 백수같아 보임.";
      con_txt.text = "오 멋진 연못이로군!! 정말 고마워^^ 아 한가지만 더 부탁들어줘 그럼 진짜 알려줄게. 내가 팔에 힘이 없어서 입질이 와도 낚시대를 들수가 없어. 니가 같이 낚시대를 들어주면 좋겠어. 내몸이 부르르떨리면 입질이 왔다는거야. 그때 나를 터치해줘.부탁해~~~ 꼭 물고기 한마리만이라도 낚고싶어.";
      img.sprite = GetSprite("hangang_naksikkun");
    } else if (sort.Equals("hangang_naksikkun03")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "낚시꾼";
      expl_txt.text = "허구언날 와서 낚시만 한다. 백수같아 보임.";
      con_txt.text = "고오맙네~~ 드디어 여기와서 처음으로 물고기를 낚았다!!! 다 자네 덕분일세. 쿠쿠.. 아. 그럼 서울역 가는 방법을알려주지.. 아주 간단해ㅋㅋ 저기 다리위에 전철이 댕기지? 전철 타고 가면 되지ㅋㅋㅋ 쉽지? 자 그럼 바이바이~~";
      img.sprite = GetSprite("hangang_naksikkun");
    } else if (sort.Equals("hangang_naksikkun04")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "낚시꾼";
      expl_txt.text = "허구언날 와서 낚시만 한다. 백수같아 보임.";
      con_txt.text = "전철이 안서서 타질 못하겠다고? 아니 무슨 내가 밥까지 떠먹여줘야하나? 음.. 그럼 다리위에서 전철이 멈추게 만들면 되지..유람선에 가끔 국회의원이 타고 다니는데..  국회의원한테 건의해봐. 전철좀 서게 해달라고..";
      img.sprite = GetSprite("hangang_naksikkun");
    } else if (sort.Equals("hangang_naksikkun_counter")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "낚시꾼";
      expl_txt.text = "허구언날 와서 낚시만 한다. 백수같아 보임.";
      con_txt.text = "헐... 피씨방 카운터 알바하라고? ㅎㅎ 난 백수지만 돈이 많아서 알바같은거 안해. 금수저거든ㅋㅋ 그니까 하루종일 낚시나 하고 있지.. 미안하네~~";
      img.sprite = GetSprite("hangang_naksikkun");
    } else if (sort.Equals("kim_hangang_02")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "김덕봉";
      expl_txt.text = "어떻게 하면 이 가난을 벗어날지 고민중인 덕봉씨.";
      con_txt.text = "휴~~ 딸기라도 먹었더니 배가 좀 차네.. 다시 예전처럼 성공하려면 이곳을 벗어나야해.. 그래! 서울역에서 앵벌이를 해보자. 근데 서울역을 어떻게 가지?  옆에 노숙자에게 물어봐야겠다";
      img.sprite = GetSprite("kim_level");
    } else if (sort.Equals("kim_hangang_03")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "김덕봉";
      expl_txt.text = "어떻게 하면 이 가난을 벗어날지 고민중인 덕봉씨.";
      con_txt.text = "아 진짜 너무하시네.. 없는사람끼리 도와야지. 우산을 사달라고?? 돈없어 죽겠는데.. 할수없지 터치 앵벌이로 돈을 벌어서 우산을 사줘야겟다ㅜㅜ";
      img.sprite = GetSprite("kim_level");
    } else if (sort.Equals("kim_hangang_04")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "김덕봉";
      expl_txt.text = "어떻게 하면 이 가난을 벗어날지 고민중인 덕봉씨.";
      con_txt.text = "자~~ 힘들게 돈 모아서 우산 사다줬으니 이젠 알려주시겠지ㅋㅋ 어서 다시 한번 물어보자!";
      img.sprite = GetSprite("kim_level");
    } else if (sort.Equals("kim_hangang_05")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "김덕봉";
      expl_txt.text = "어떻게 하면 이 가난을 벗어날지 고민중인 덕봉씨.";
      con_txt.text = "그래 저 낚시꾼은 왠지 서울역 가는법을 알고 있을것같아.. 서울 사람같이 보이거든^^";
      img.sprite = GetSprite("kim_level");
    } else if (sort.Equals("kim_hangang_06")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "김덕봉";
      expl_txt.text = "어떻게 하면 이 가난을 벗어날지 고민중인 덕봉씨.";
      con_txt.text = "아 진짜!! 아무리 세상에 공짜가 없다고 하더라도.. 이렇게 사람들 인심이 야박하다니!! 좋다!! 내 끝까지 노오력 해보겠다!!연못?? 그까이꺼 돈벌어서 설치해주지!!";
      img.sprite = GetSprite("kim_level");
    } else if (sort.Equals("hangang_senator")) {
      YN_obj.SetActive(true);
      Y_obj.SetActive(false);
      title_txt.text = "국회의원";
      expl_txt.text = "부정부패를 일삼는 인간같지않은 인간";
      con_txt.text = "전철을 한강다리에서 멈추게 정거장을 만들어 달라고? "+Literal(senator_price)+"원을 봉투에 담아서 지금 주면 내가 힘좀 써보지.. 에헴..";
      img.sprite = GetSprite("senator_level");
      GameVar.SENATOR_WANT_MONEY = true;
      if (!GameVar.TEST) { GameVar.Save(); }
    } else if (sort.Equals("hangang_trainer01")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "전철기관사";
      expl_txt.text = "나름 청렴하고 부지런한 아저씨";
      con_txt.text = "어서오세요~ 서울역 가는 전철입니다~~^^ 위험해요! 이대로 탑승하면 위험해요! 전철승강장을 설치하고탑승하세요. 안전이 우선입니다!";
      img.sprite = GetSprite("trainer");
    } else if (sort.Equals("hangang_trainer02")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "전철기관사";
      expl_txt.text = "나름 청렴하고 부지런한 아저씨";
      con_txt.text = "어서오세요~ 서울역 가는 전철입니다~~^^ 자 서울역으로 출발하겠습니다. 자리에 앉아주세요. 그럼 출발~~~";
      img.sprite = GetSprite("trainer");
    } else if (sort.Equals("hangang_complete_conv")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "김덕봉";
      expl_txt.text = "어떻게 하면 이 가난을 벗어날지 고민중인 덕봉씨.";
      con_txt.text = "드디어~~  이 지긋지긋한 한강다리밑을 벗어나게 되었다! 이제 서울역에가서 돈을 벌어야겠다. 더 나은환경에 가서꼭 성공하겠어!!";
      img.sprite = GetSprite("kim_level");
    } else if (sort.Equals("kim_seoul_hongsu")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "김덕봉";
      expl_txt.text = "어떻게 하면 이 가난을 벗어날지 고민중인 덕봉씨.";
      con_txt.text = "이거뭐야!! 비가 게속 오더니 서울역에 물이찼네.. 이러다 노숙자들 다 죽겠어!! 서울역 관리인한테 물어봐야겠다!";
      img.sprite = GetSprite("kim_level");
    } else if (sort.Equals("kim_seoul_01")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "김덕봉";
      expl_txt.text = "어떻게 하면 이 가난을 벗어날지 고민중인 덕봉씨.";
      con_txt.text = "후아~~ 드디어 서울역에 도착했다!! 여기서 노숙하면서 돈을 벌면 진짜 부자가 될수 있을까? 옆에 여자숙자에게 물어봐야겠다.";
      img.sprite = GetSprite("kim_level");
    } else if (sort.Equals("kim_seoul_02")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "김덕봉";
      expl_txt.text = "어떻게 하면 이 가난을 벗어날지 고민중인 덕봉씨.";
      con_txt.text = "아놔..어이가 없네.. 같은 숙자주제에 깔끔한 남자 좋아하나보지?? 참내.. 내 머리가 그렇게 지저분함?? 님들?";
      img.sprite = GetSprite("kim_level");
    } else if (sort.Equals("seoul_girl_sukja01")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "여자 노숙자";
      expl_txt.text = "한때는 공부도 잘하고 인기도 많은 여자였음.";
      con_txt.text = "어맛! 뭐야 처음보는 숙자잖아!! 지저분해! 난지저분한 숙자랑은 이야기안해! 머리를 깔끔히 다듬고 와!!";
      img.sprite = GetSprite("girl_level");
    } else if (sort.Equals("seoul_girl_sukja02")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "여자 노숙자";
      expl_txt.text = "한때는 공부도 잘하고 인기도 많은 여자였음.";
      con_txt.text = "이야~~ 역시 남자는 짧은머리가 멋져부러!! 오빠라고 부를께ㅋ 이곳에서 성공하고 싶다구? 아무리 서울역에서 성공해봐야숙자는 숙자야.. 음. 아마 우리 노숙자보스는 방법을 알고 있을거야. 지금 친구만나러 한강갔는데, 가서 모셔와";
      img.sprite = GetSprite("girl_level");
    } else if (sort.Equals("seoul_girl_hongsu")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "여자 노숙자";
      expl_txt.text = "한때는 공부도 잘하고 인기도 많은 여자였음.";
      con_txt.text = "아아악!! 사람 살려!! 거의 입까지 차올랐어!! 덕봉씨 나좀 살려줘!! 아아아악!!";
      img.sprite = GetSprite("girl_level");
    } else if (sort.Equals("seoul_girl_sukja_ex")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "여자 노숙자";
      expl_txt.text = "한때는 공부도 잘하고 인기도 많은 여자였음.";
      con_txt.text = "언제부턴가 내 마음에 병이 났었어.. 그후로 남편도 날 떠나가버리고.. 이젠 혼자야.. 삶의 의미가 없구나..";
      img.sprite = GetSprite("girl_level");
    } else if (sort.Equals("seoul_girl_sukja_counter")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "여자 노숙자";
      expl_txt.text = "한때는 공부도 잘하고 인기도 많은 여자였음.";
      con_txt.text = "피씨방 카운터 알바?? 음.. 그래 좋아!! 뭐 할것도 없는데 도와주지 뭐.. 알바비는 됐고, 대신 나 먹여 살려줘~~ 그럼 피씨방으로 고고씽~(김덕봉을 좋아하는 듯함)";
      img.sprite = GetSprite("girl_level");
    } else if (sort.Equals("hangang_boss01")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "서울역 숙자 보스";
      expl_txt.text = "서울역에서 가장 오래된 터줏대감 노숙자";
      con_txt.text = "뭐? 물어볼게 있으니까 서울역으로 오라고? 내가 지금 친구만나고 있는거 안보이나!!! 감히 신입숙자가!!! 괘씸하구만!그럼 내친구에게 우산대신 그늘막으로 교체해주면 서울역 가겠네. 내친구 엄청 불쌍해 보이잖는가!!";
      img.sprite = GetSprite("boss_level");
    } else if (sort.Equals("hangang_boss02")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "서울역 숙자 보스";
      expl_txt.text = "서울역에서 가장 오래된 터줏대감 노숙자";
      con_txt.text = "아주 좋네. 친구에게 그늘막을 선물해줘서 아주 고마워~~ 내가 다 맘이 편하구만. 물어볼게 있으니까 같이 서울역으로 가자고 했지? 그럼 같이 가자고~~";
      img.sprite = GetSprite("boss_level");
    } else if (sort.Equals("seoul_boss01")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "서울역 숙자 보스";
      expl_txt.text = "서울역에서 가장 오래된 터줏대감 노숙자";
      con_txt.text = "오 그래 신입숙자.. 궁금한게 있으면 내게 물어보게나.. 뭐?? 앵벌이로 성공하고 싶다고??음.. 앵벌이로는 부자는 될수 없고 사업을해야지. 지인을 소개시켜줄수는 있지만, 맨입에는 안되지. 음료수자판기설치해서 음료수 10개만 뽑아서 뚜껑 따줘~";
      img.sprite = GetSprite("boss_level");
    } else if (sort.Equals("seoul_boss02")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "서울역 숙자 보스";
      expl_txt.text = "서울역에서 가장 오래된 터줏대감 노숙자";
      con_txt.text = "캬 시원하게 잘먹었네. 고맙다. 좋은 정보를 알려주지. 여기를 관리하시는 서울역관리자가 오른쪽에 계시거든? 그분에게 여쭤봐. 그분은 분명 알고 계실거야ㅎㅎ";
      img.sprite = GetSprite("boss_level");
    } else if (sort.Equals("seoul_boss_hongsu")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "서울역 숙자 보스";
      expl_txt.text = "서울역에서 가장 오래된 터줏대감 노숙자";
      con_txt.text = "으아악~! 홍수가 났다 홍수가 났어!!! 서울역에 홍수가 났어!! 관리자 뭐해!! 이거 어떡할거야!!";
      img.sprite = GetSprite("boss_level");
    } else if (sort.Equals("seoul_boss_call")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "서울역 숙자 보스";
      expl_txt.text = "서울역에서 가장 오래된 터줏대감 노숙자";
      con_txt.text = "자네!! 서울역 떠나고 피씨방 오픈했다며?? 정말 서운하네 그래.. 나에게 아무말도 없이 오픈하다니..당장 나에게 와보게나.";
      img.sprite = GetSprite("boss_level");
    } else if (sort.Equals("seoul_boss_gift")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "서울역 숙자 보스";
      expl_txt.text = "서울역에서 가장 오래된 터줏대감 노숙자";
      con_txt.text = "참나.. 우리 이정도의 사이밖에 안되었나? 그래도 나름 정이들었었는데.. 피씨방을 오픈했으면 나에게 연락을 줬어야지..한때 노숙자 동료로써말야... 음.. 내가 줄건 별로 없고 개업축하 화환을 사무실로 보냈네.. 사무실 가서 한번 확인해보게..그리고 정말 성공하게나!! 축하하네!";
      img.sprite = GetSprite("boss_level");
    } else if (sort.Equals("seoul_boss_counter")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "서울역 숙자 보스";
      expl_txt.text = "서울역에서 가장 오래된 터줏대감 노숙자";
      con_txt.text = "ㅎㅎㅎ 카운터 알바?? 자네 잘되기를 바라지만 내 나이가 벌써 50이야.. 이제 일은 별로 하기 싫어.. 어느덧 이 노숙생활에 길들여 진것 같네.. 쏘리 어바웃 댓~~";
      img.sprite = GetSprite("boss_level");
    } else if (sort.Equals("seoul_boss_ex")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "서울역 숙자 보스";
      expl_txt.text = "서울역에서 가장 오래된 터줏대감 노숙자";
      con_txt.text = "난 서울역 보스 노숙자다... 노숙자 보스 되면 뭐하나....한때는 나도 잘나가는 제조업공장장 이였는데.. 제3의 IMF가 와서어쩔수 없이 부도맞고 이곳에 왔다... 아내와 아이들도 다 나를 떠낫지..";
      img.sprite = GetSprite("boss_level");
    } else if (sort.Equals("gray_walker")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "지친 직장인";
      expl_txt.text = "심신이 고달픈 이시대 직장인";
      con_txt.text = "아 뭐에요.. 건들지 마세요. 바쁘다구요.. 휴.. 출근,퇴근,출근,퇴근 너무 고달프다.. 이렇게 사는 이유는 과연 무엇일까.. 돈 나갈때는 많고.. 집엔 처자식이.....";
      img.sprite = GetSprite("gray_level");
    } else if (sort.Equals("seoul_manager01")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "서울역 관리인";
      expl_txt.text = "서울을 사랑하고 아끼는 남자";
      con_txt.text = "오호? 성공하는법을 알려달라고? 난 알고 있지ㅋㅋ 이곳 짬밥이 몇년인데..알려줄께. 부탁이있네.. 서울역벽에 서울역액자를 벽에다 달아주고 바닥에 보도블록좀 깔아주면  그려주면 말해주지 허허";
      img.sprite = GetSprite("manager_level");
    } else if (sort.Equals("seoul_manager02")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "서울역 관리인";
      expl_txt.text = "서울을 사랑하고 아끼는 남자";
      con_txt.text = "오오 정말 대단하군! 서울역을 위해서 액자와 보도블럭을 깔아주다니. 정말 고마워. 그럼 알려주지..이곳에서 신나게 앵벌이해봤자 부자못돼.. 이곳전철 손님들중에 아주 자수성가하신 아주 능력있는 외국인분이 게시는데. 그사람에게 물어보고 그사람을 따라가면 돼..";
      img.sprite = GetSprite("manager_level");
    } else if (sort.Equals("seoul_manager_hongsu")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "서울역 관리인";
      expl_txt.text = "서울을 사랑하고 아끼는 남자";
      con_txt.text = "헉!! 게속 폭우가 쏟아지더니 결국 홍수가 났네!! 이러다 다 죽겠어!! 덕봉씨 비가 좀 그만오게 해보세요!! 신에게 기도라도 해보시라구욧!! 비만 그치면 물이 다 빠질거에요!! 배수시설이 잘되어있거든요!! 빨리요!!";
      img.sprite = GetSprite("manager_level");
    } else if (sort.Equals("seoul_manager_ex")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "서울역 관리인";
      expl_txt.text = "서울을 사랑하고 아끼는 남자";
      con_txt.text = "거기요!! 쓰레기 버리지 마세요!! 이곳은 대한민국의 중심! 서울역이라고욧!! 빼애액!";
      img.sprite = GetSprite("manager_level");
    } else if (sort.Equals("forein")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "외국인 사업가";
      expl_txt.text = "사업차 한국에 온 능력있는 비지니스맨";
      con_txt.text = "음.. 앵벌이로는 성공할수 없어요.. 저는 사업으로 성공을 했습니다.성공하시고 싶습니까? 저는 피씨방을 추천할게요. .사업을 하려면 세련되야 겟죠? 머리를 염색하고 정장을 입고 저한테 다시오세요.";
      img.sprite = GetSprite("forein_level");
    } else if (sort.Equals("forein_sache")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "외국인 사업가";
      expl_txt.text = "사업차 한국에 온 능력있는 비지니스맨";
      con_txt.text = "성공하고 싶다구요? 그럼 제가 사업을 제안하죠.. 헉. 근데 당신 사채빚이있네요. 사채를 다 갚고 다시 오세요. 깨끗한 상태에서 사업을 시작합시다!";
      img.sprite = GetSprite("forein_level");
    } else if (sort.Equals("forein_ok")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "외국인 사업가";
      expl_txt.text = "사업차 한국에 온 능력있는 비지니스맨";
      con_txt.text = "이야~~ 누군지 못 알아보겠네요~! 정말 멋집니다! 자! 제가 피씨방 할 사무실을 구해놨으니, 가보시겠습니까?";
      img.sprite = GetSprite("forein_level");
    } else if (sort.Equals("forein_give_mission")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "외국인 사업가";
      expl_txt.text = "사업차 한국에 온 능력있는 비지니스맨";
      con_txt.text = "자 제가 당신을 위해 사업장을 마련했습니다. 이곳에서 PC방을 해보세요! 한국에서 성공하려면 사업하는 수 밖에 없습니다. 앵벌이로성공?? 말도 안돼고요.. 피씨방을 오픈해서 손님을 20명이상 받으면, 당신은 성공한겁니다!";
      img.sprite = GetSprite("forein_level");
    } else if (sort.Equals("kim_not_open_pc")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "김덕봉";
      expl_txt.text = "어떻게 하면 이 가난을 벗어날지 고민중인 덕봉씨.";
      con_txt.text = "우와.. 앵벌이하던 내가 사업을 하다니.. 그나저나 사업은 처음이라서 막막하네.. 뭐부터 해야하지..일단 피씨방을 하기위해 채비를 구입하자!";
      img.sprite = GetSprite("kim_level");
    } else if (sort.Equals("kim_buy_desk")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "김덕봉";
      expl_txt.text = "어떻게 하면 이 가난을 벗어날지 고민중인 덕봉씨.";
      con_txt.text = "자~~ 피씨를 놓을 책상을 드디어 구비해놨다.. 이제 피씨와 의자만 놓으면 피씨방을 드디어 오픈할수 있는건가? ㅎㅎ  정말 설랜당.. 부지런히 돈벌어서 나머지를 다 구비해 놓자!";
      img.sprite = GetSprite("kim_level");
    } else if (sort.Equals("kim_buy_pc")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "김덕봉";
      expl_txt.text = "어떻게 하면 이 가난을 벗어날지 고민중인 덕봉씨.";
      con_txt.text = "pc까지 구비완료!!  언넝 오픈하고 싶다.. 어머니 아버지! 이 못난 자식 덕봉이가 드디어 사업 성공 목전까지 왔습니다! 부디 성공해서 이 은혜를 모두 갚을지니 조금만 기다려주세요!";
      img.sprite = GetSprite("kim_level");
    } else if (sort.Equals("kim_open_pc")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "김덕봉";
      expl_txt.text = "어떻게 하면 이 가난을 벗어날지 고민중인 덕봉씨.";
      con_txt.text = "드디어 피씨방 오픈 완료!!! 자 이제 손님을 받아서 피씨방을 잘만 돌리면 난 성공한 인생이 되는거다!! 아자아자!!덕봉 피씨방 만세이~ 만세이~ 가즈아 천국~";
      img.sprite = GetSprite("kim_level");
    } else if (sort.Equals("office_girl_sukja")) {
      YN_obj.SetActive(false);
      Y_obj.SetActive(true);
      title_txt.text = "여자 노숙자";
      expl_txt.text = "한때는 공부도 잘하고 인기도 많은 여자였음.";
      con_txt.text = "후아.. 하루종일 서있으니까 힘드네.. 그래도 덕봉씨를 도와야지.. 내가 열심히 도와주면 덕봉씨도 나의 마음을 알아줄거야.. 히힛~~~♡";
      img.sprite = GetSprite("girl_level");
    }
  }
  /// <summary>
  /// Yes-button handler for the three paid keys. Each purchase first checks GameVar.COIN against
  /// the price. When the player is short, an alert is shown and the popup stays open, so the player
  /// can still close it with no. Any other sort reaches the final save unchanged.
  /// </summary>
  public void YN_yes() {
    SoundManager.GetInstance.PlaySound("button",false);
    Debug.Log("111::"+sort);
    // Re-checks the same exclusive TONGRO states SetSort used. The price charged therefore matches
    // the one quoted, provided the flags have not changed while the popup was open.
    if (sort.Equals("god01")) {
      if (GameVar.TONGRO_01 && 
          !GameVar.TONGRO_02 && 
          !GameVar.TONGRO_03 && 
          !GameVar.TONGRO_04) {
        // Example: with COIN at 350000000 and tier 01 active, 350000000 >= 300000000 passes and
        // COIN drops to 50000000. All four flags are written, so only TONGRO_02 is on afterwards.
        if (GameVar.COIN >= TONGRO_02_price) {
          GameVar.COIN -= TONGRO_02_price;
          GameVar.TONGRO_01 = false;
          GameVar.TONGRO_02 = true;
          GameVar.TONGRO_03 = false;
          GameVar.TONGRO_04 = false;
          // SetDish is called after the flags change, so it runs with the new tier set. The popup
          // is closed before the success message is requested.
          aBGManager.SetDish();
          gameObject.SetActive(false);
          aJungjaTouchManager.SuccessMessage("이제 금화를 받아라!!");
        } else {
          aJungjaTouchManager.AlertMessage("꼬르륵.. 돈이 없어요!");
        }
      } 
      else if (!GameVar.TONGRO_01 &&
               GameVar.TONGRO_02 &&
               !GameVar.TONGRO_03 &&
               !GameVar.TONGRO_04) {
        Debug.Log("111");
        // Same pattern for the next tier. A player with exactly 5000000000 coins passes the >=
        // check and is left with 0.
        if (GameVar.COIN >= TONGRO_03_price) {
          Debug.Log("222");
          GameVar.COIN -= TONGRO_03_price;
          GameVar.TONGRO_01 = false;
          GameVar.TONGRO_02 = false;
          GameVar.TONGRO_03 = true;
          GameVar.TONGRO_04 = false;
          Debug.Log("333");
          aBGManager.SetDish();
          Debug.Log("444");
          gameObject.SetActive(false);
          aJungjaTouchManager.SuccessMessage("이제 달러를 받아라!!");
        } else {
          aJungjaTouchManager.AlertMessage("꼬르륵.. 돈이 없어요!");
        }
      } 
      else if (!GameVar.TONGRO_01 &&
               !GameVar.TONGRO_02 &&
               GameVar.TONGRO_03 &&
               !GameVar.TONGRO_04) {
        // Last tier. Once TONGRO_04 is on, none of the three states match again, so later god01
        // presses neither quote nor charge.
        if (GameVar.COIN >= TONGRO_04_price) {
          GameVar.COIN -= TONGRO_04_price;
          GameVar.TONGRO_01 = false;
          GameVar.TONGRO_02 = false;
          GameVar.TONGRO_03 = false;
          GameVar.TONGRO_04 = true;
          aBGManager.SetDish();
          gameObject.SetActive(false);
          aJungjaTouchManager.SuccessMessage("이제 보석을 받아라!!");
        } else {
          aJungjaTouchManager.AlertMessage("꼬르륵.. 돈이 없어요!");
        }
      } // if end
    } // if end
    else if (sort.Equals("god_rain")) {
      // Both HONGSU and RAIN_DROP are cleared before HongsuSetting is called, so that call runs
      // with the rain already stopped in GameVar.
      if (GameVar.COIN >= rain_stop_price) {
        GameVar.COIN -= rain_stop_price;
        GameVar.HONGSU = false;
        GameVar.RAIN_DROP = false;
        aSeoulStuffManager.HongsuSetting();
        gameObject.SetActive(false);
        aJungjaTouchManager.SuccessMessage("자!! 이제 비가 안내릴것이다. 소원을 들어주었다.");
      } else {
        aJungjaTouchManager.AlertMessage("꼬르륵.. 돈이 없어요!");
      }
    }
    else if (sort.Equals("hangang_senator")) {
      // Sets only GIVE_MONEY_SENATOR. SENATOR_WANT_MONEY was already set and saved when SetSort
      // showed this key.
      if (GameVar.COIN >= senator_price) {
        GameVar.COIN -= senator_price;
        GameVar.GIVE_MONEY_SENATOR = true;
        gameObject.SetActive(false);
        aJungjaTouchManager.SuccessMessage("꿀꺽 잘먹겠네. 이제 전철이 한강다리에서 멈출거야~");
      } else {
        aJungjaTouchManager.AlertMessage("꼬르륵.. 돈이 없어요!");
      }
    }
    // This save runs on every yes press: after a purchase, after the not-enough-money alert, and
    // for keys with no case above.
    if (!GameVar.TEST) { GameVar.Save(); }
  }
  /// <summary>
  /// Closes without changing or saving anything. Deactivating the object lets OnDisable hide Back.
  /// </summary>
  public void YN_no() {
    SoundManager.GetInstance.PlaySound("button",false);
    gameObject.SetActive(false);
  }
  /// <summary>
  /// OK-button handler. Most keys set one progress flag marking the conversation as done, and some
  /// also start actions or switch areas. The popup is then always closed and GameVar saved unless
  /// TEST.
  /// </summary>
  public void Y_ok() {
    SoundManager.GetInstance.PlaySound("button",false);
    if (sort.Equals("kim_hangang_01")) {
      GameVar.KIM_WANT_GAMJA = true;
    } else if (sort.Equals("kim_hangang_02")) {
      GameVar.GAMJA_MISSION_COMPLETE = true;
    } else if (sort.Equals("hangang_nosukja01")) {
      GameVar.HANGANG_ASK_NOSUKJA01 = true;
    } else if (sort.Equals("hangang_nosukja02")) {
      GameVar.HANGANG_ASK_NOSUKJA02 = true;
    } else if (sort.Equals("hangang_naksikkun01")) {
      GameVar.HANGANG_ASK_NASIKKUN = true;
    } else if (sort.Equals("hangang_naksikkun02")) {
      // Agreeing to hold the rod sets two flags at once: the request itself, and the start of the
      // fisher's vibration bite cue that the player must touch. The fisher's own Start ran before the
      // flag was set, so his shaking is started here.
      GameVar.FISHER_ASK_TOGETHER = true;
      GameVar.FISHER_VIVE_START = true;
      aUIManager.aFisher.Start_Vive();
    } else if (sort.Equals("hangang_naksikkun03")) {
      GameVar.FISHER_ANSWER_HOWTO_SEOUL = true;
    } else if (sort.Equals("hangang_naksikkun04")) {
      GameVar.FISHER_ANSWER_HOWTO_SEOUL01 = true;
    } else if (sort.Equals("hangang_trainer01")) {
      GameVar.TRAINER_WANT_STATION = true;
    } else if (sort.Equals("hangang_complete_conv")) {
      // WHICH and WHICH_CLEAR_INDEX are both set before go_direct is called, which comes last in
      // this case.
      aJungjaTouchManager.SuccessMessage("서울역으로 이동");
      GameVar.WHICH = "seoul";
      GameVar.WHICH_CLEAR_INDEX = 2;
      aJungjaTouchManager.go_direct();
    } else if (sort.Equals("hangang_trainer02")) {
      // COMPLETE_HANGANG is set before aUIManager.hangang_complete_conv is called, and this case
      // closes the popup itself before the common close at the end.
      GameVar.COMPLETE_HANGANG = true;
      aUIManager.hangang_complete_conv();
      aJungjaTouchManager.SuccessMessage("출발합니다. 다음역은 서울역~ 서울역 입니다.");
      gameObject.SetActive(false);
    } else if (sort.Equals("kim_seoul_01")) {
      GameVar.TELL_SELF01 = true;
    } else if (sort.Equals("seoul_girl_sukja01")) {
      GameVar.TELL_GIRL01 = true;
    } else if (sort.Equals("seoul_girl_sukja02")) {
      GameVar.TELL_GIRL02 = true;
    } else if (sort.Equals("seoul_girl_sukja_counter")) {
      // Switches to the office area without touching WHICH_CLEAR_INDEX, unlike forein_ok.
      GameVar.COUNTER_GIRL = true;
      aJungjaTouchManager.SuccessMessage("카운터 알바 구함!!");
      GameVar.WHICH = "office";
      aJungjaTouchManager.go_direct();
    } else if (sort.Equals("hangang_boss01")) {
      GameVar.BOSS_WANT_TENT = true;
    } else if (sort.Equals("hangang_boss02")) {
      // Moves to seoul as hangang_complete_conv does, but leaves WHICH_CLEAR_INDEX as it was.
      GameVar.BOSS_TENT_OK = true;
      GameVar.WHICH = "seoul";
      aJungjaTouchManager.go_direct();
    } else if (sort.Equals("seoul_boss01")) {
      GameVar.BOSS_WANT_COLA = true;
    } else if (sort.Equals("seoul_boss02")) {
      GameVar.BOSS_KNOW_MANAGER = true;
    } else if (sort.Equals("seoul_boss_gift")) {
      // Shows a message only. No GameVar flag records the gift in this handler.
      aJungjaTouchManager.SuccessMessage("화환을 선물로 받음!");
    } else if (sort.Equals("seoul_manager01")) {
      // Both manager steps set their flag and then start coroution_hongsu on the
      // Inspector-assigned aSeoulStuffManager, which must be set for these keys.
      GameVar.MANAGER_WANT_ACJA = true;
      aSeoulStuffManager.coroution_hongsu();
    } else if (sort.Equals("seoul_manager02")) {
      GameVar.MANAGER_KNOW_WALKER = true;
      aSeoulStuffManager.coroution_hongsu();
    } else if (sort.Equals("forein")) {
      GameVar.FOREIN_WANT_JUNJANG = true;
    } else if (sort.Equals("forein_ok")) {
      aJungjaTouchManager.SuccessMessage("사무실로 이동");
      GameVar.WHICH = "office";
      GameVar.WHICH_CLEAR_INDEX = 3;
      aJungjaTouchManager.go_direct();
    } 
    // Reached for every key, including those with no case above, so every OK press closes the
    // popup and then saves unless TEST.
    gameObject.SetActive(false);
    if (!GameVar.TEST) { GameVar.Save(); }
  }
  /// <summary>
  /// Returns the first sprite in ItemSprite whose name equals s. It returns null when none matches,
  /// because List.Find gives the default value for a missing item.
  /// </summary>
  public Sprite GetSprite(string s) {
    return ItemSprite.Find(d => d.name == s);
  }
  /// <summary>
  /// Shortens an amount to its leading digits plus the largest Korean unit it reaches. The units
  /// are checked in rising order, so the last one that matches wins. Lower digits are dropped, not
  /// rounded: 350000000 has 9 digits and keeps its first 1, giving 3억. 5000000000 gives 50억 and
  /// 30000000000 gives 300억.
  /// </summary>
  private string Literal(long m) {
    string temp = string.Empty;
    // The ## format prints the digits with no grouping and no leading zeros, and prints nothing
    // for 0. Amounts under five digits, zero included, therefore return an empty string.
    if (m.ToString("##").Length >= 5) {
      temp = m.ToString("##").Substring(0, m.ToString("##").Length - 4) + "만";
    }
    // Each later check overwrites temp. A 9-digit amount first becomes 30000만 and then 3억.
    if (m.ToString("##").Length >= 9) {
      temp = m.ToString("##").Substring(0, m.ToString("##").Length - 8) + "억";
    }
    if (m.ToString("##").Length >= 13) {
      temp = m.ToString("##").Substring(0, m.ToString("##").Length - 12) + "조";
    }
    if (m.ToString("##").Length >= 17) {
      temp = m.ToString("##").Substring(0, m.ToString("##").Length - 16) + "경";
    }
    // For the fixed prices above, the 억 branch is the last one to match, since none of them reach
    // 13 digits.
    return temp;
  }

}
