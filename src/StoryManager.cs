/*
 * Plays the opening story while the first_game preference is still 0. One second after Start it
 * shows VoicePop with the first line and stores 1, so a later launch does not replay it even if
 * the story was left unfinished. Each Next call sends the following line through SetText and moves
 * index on. At index 11 it hides the popup instead.
 */
using System.Collections;
using UnityEngine;

public class StoryManager : MonoBehaviour
{
	public GameObject VoicePop;

	private int index;

	private int box_sort;

	private IEnumerator Start()
	{
		yield return new WaitForSeconds(1f);
		if (PlayerPrefs.GetInt("first_game", 0) == 0)
		{
			this.VoicePop.SetActive(true);
			// SendMessage needs a SetText method on a component of VoicePop; with the default
			// options Unity reports an error when no receiver exists.
			this.VoicePop.SendMessage("SetText", "휴... 또 너를 이렇게 만나게 될줄이야... 나 김덕봉이야.. 알지?");
			// index only leaves 0 through this branch, so without the intro Next just plays the
			// button sound.
			this.index++;
			PlayerPrefs.SetInt("first_game", 1);
		}
		yield break;
	}

	public void Next()
	{
		SoundManager.GetInstance.PlaySound("button", false);
		// After case 11 the index stays at 11, so any further Next call hides the popup again and
		// shows no more text.
		switch (this.index)
		{
		case 1:
		    this.VoicePop.SendMessage("SetText", "김덕봉시리즈3인 사장님키우기에서 난 사업가로써 엄청난 성공을 했었지..");
			this.index++;
			break;
		case 2:
			this.VoicePop.SendMessage("SetText", "그런데.. 난 한탕주의에 빠져 주식에 손을 댔고, 내 전재산을 몰빵했었어..");
			this.index++;
			break;
		case 3:
			this.VoicePop.SendMessage("SetText", "결과는 참담해.. 내가 산 주식이 상폐가 되어 휴지조각이 되었고, 하던 사업은 모두 경매에 넘어갔어..");
			this.index++;
			break;
		case 4:
			this.VoicePop.SendMessage("SetText", "그리고 사채업자에게 진 빚만 100억이야...ㅜㅜ 매달 내야하는 이자도 만만치 않아..");
			this.index++;
			break;
		case 5:
			this.VoicePop.SendMessage("SetText", "그후 아내와 이혼하고 딸은 아내에게 갔어.. 난 이제 외톨이고 혼자야.. 가진것도 없어..");
			this.index++;
			break;
		case 6:
			this.VoicePop.SendMessage("SetText", "그래서 이렇게 한강에서 노숙자 생활을 하고 있지.. 앵벌이를 하면서 말야..");
			this.index++;
			break;
		case 7:
			this.VoicePop.SendMessage("SetText", "나! 다시 재기하고싶어!! 예전의 멋졌던 김덕봉으로 말야.. 너가 날 도와줄수 있겠니?");
			this.index++;
			break;
		case 8:
			this.VoicePop.SendMessage("SetText", "별거없어! 너의 손가락만 날 열심히 도와주면돼. 너의 그 멋지고 강한 손가락이 날 다시 성공하게 할수 있어!");
			this.index++;
			break;
		case 9:
			this.VoicePop.SendMessage("SetText", "가끔 사채업자가 와서 이자갚으라고 할거야.. 너가 도와줄수 있지?");
			this.index++;
			break;
		case 10:
			this.VoicePop.SendMessage("SetText", "그럼 부탁할게... 날 꼭 다시 성공하게 해줘..^^");
			this.index++;
			break;
		case 11:
			this.VoicePop.SetActive(false);
			break;
		}
	}
}
