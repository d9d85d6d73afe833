/*
 * Fills the mission popup's list each time it is enabled, picking one of three chapters from
 * GameVar.WHICH together with GameVar.WHICH_CLEAR_INDEX. The pairs must match: "hangang" with 1,
 * "seoul" with 2, "office" with 3. Each chapter first blanks slots m_01 to m_10. It then writes a
 * numbered line into slot n for each progress flag n that is set, so the list shows every step
 * reached so far. Flags are checked one by one, so a set later flag shows even when an earlier one
 * is clear, and that leaves a blank slot. If no pair matches, the texts keep whatever they showed
 * before, and slots m_11 to m_15 are not written here at all.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MissionPop : MonoBehaviour
{
	/// <summary>
	/// Slot n of the list; in every chapter slot n holds only mission step n, so the numbering in
	/// the text and the slot always agree.
	/// </summary>
	public Text m_01_txt;

	public Text m_02_txt;

	public Text m_03_txt;

	public Text m_04_txt;

	public Text m_05_txt;

	public Text m_06_txt;

	public Text m_07_txt;

	public Text m_08_txt;

	public Text m_09_txt;

	public Text m_10_txt;

	public Text m_11_txt;

	public Text m_12_txt;

	public Text m_13_txt;

	public Text m_14_txt;

	public Text m_15_txt;

	private void Start()
	{
	}

	/// <summary>
	/// Runs on every activation, so flags changed while the popup was hidden are picked up the next
	/// time it opens; nothing is cached between openings.
	/// </summary>
	private void OnEnable()
	{
		// GameVar.WHICH must be non-null here because Equals is called on it as an instance
		// method.
		if (GameVar.WHICH.Equals("hangang") && GameVar.WHICH_CLEAR_INDEX == 1)
		{
			// Clearing first means a chapter switch cannot leave a line from the previous chapter
			// in a slot whose flag is not set in this one.
			this.m_01_txt.text = string.Empty;
			this.m_02_txt.text = string.Empty;
			this.m_03_txt.text = string.Empty;
			this.m_04_txt.text = string.Empty;
			this.m_05_txt.text = string.Empty;
			this.m_06_txt.text = string.Empty;
			this.m_07_txt.text = string.Empty;
			this.m_08_txt.text = string.Empty;
			this.m_09_txt.text = string.Empty;
			this.m_10_txt.text = string.Empty;
			if (GameVar.KIM_WANT_GAMJA)
			{
				this.m_01_txt.text = "1. 딸기씨앗을 심어 열매가 열리면 먹어서, 허기를 때우자.";
			}
			if (GameVar.GAMJA_MISSION_COMPLETE)
			{
				this.m_02_txt.text = "2. 서울역 가는 방법을 옆에 노숙자에게 물어보자.";
			}
			if (GameVar.HANGANG_ASK_NOSUKJA01)
			{
				this.m_03_txt.text = "3. 옆에 노숙자가 우산을 사주면 서울역 가는 방법을 알려준다고 한다.";
			}
			if (GameVar.HANGANG_ASK_NOSUKJA02)
			{
				this.m_04_txt.text = "4. 노숙자 왈 - 낚시꾼에게 물어보면 서울역 가는방법을 알려줄거라고 한다.";
			}
			if (GameVar.HANGANG_ASK_NASIKKUN)
			{
				this.m_05_txt.text = "5. 낚시꾼 왈 - 인공연못을 설치해주면 서울역 가는방법을 알려준다고 한다.";
			}
			if (GameVar.FISHER_ASK_TOGETHER)
			{
				this.m_06_txt.text = "6. 낚시꾼 왈 - 고기잡는걸 도와주면 진짜 알려준다고 함. 자기가 부르르떨리면 그때 자기를 터치해달라고..";
			}
			if (GameVar.FISHER_ANSWER_HOWTO_SEOUL)
			{
				this.m_07_txt.text = "7. 서울역은 전철을 타고 가면 된다고 낚시꾼이 알려주었다.";
			}
			if (GameVar.FISHER_ANSWER_HOWTO_SEOUL01)
			{
				this.m_08_txt.text = "8. 유람선에 타고 있는 국회의원에게 부탁하면 한강다리에 전철이 멈추게 만들수 있다고 한다.";
			}
			if (GameVar.SENATOR_WANT_MONEY)
			{
				this.m_09_txt.text = "9. 썩을 국회의원이 정거장 만드는 조건으로 뒷돈을 요구한다.";
			}
			if (GameVar.TRAINER_WANT_STATION)
			{
				this.m_10_txt.text = "10. 기관사가 그냥 전철에 타면 위험하니까 전철승강장을 설치하고 타라고 한다.";
			}
		}
		else if (GameVar.WHICH.Equals("seoul") && GameVar.WHICH_CLEAR_INDEX == 2)
		{
			// The Seoul chapter fills only slots 1 to 7, so slots 8 to 10 blanked here stay empty.
			this.m_01_txt.text = string.Empty;
			this.m_02_txt.text = string.Empty;
			this.m_03_txt.text = string.Empty;
			this.m_04_txt.text = string.Empty;
			this.m_05_txt.text = string.Empty;
			this.m_06_txt.text = string.Empty;
			this.m_07_txt.text = string.Empty;
			this.m_08_txt.text = string.Empty;
			this.m_09_txt.text = string.Empty;
			this.m_10_txt.text = string.Empty;
			if (GameVar.TELL_GIRL01)
			{
				this.m_01_txt.text = "1. 여자노숙자가 머리를 깔끔히 다듬고 오면 대화를 하겠다고 한다.";
			}
			if (GameVar.TELL_GIRL02)
			{
				this.m_02_txt.text = "2. 여자노숙자가 친구만나러 한강에 간 노숙자보스를 모셔오라고 한다.";
			}
			if (GameVar.BOSS_WANT_COLA)
			{
				this.m_03_txt.text = "3. 보스노숙자가 음료수자판기에서 콜라 10개만 뽑아서 따달라고 한다.";
			}
			if (GameVar.BOSS_KNOW_MANAGER)
			{
				this.m_04_txt.text = "4. 보스노숙자 왈 '성공하는 방법을 알고 싶으면 서울역 관리자에게 여쭤보라고 한다'.";
			}
			if (GameVar.MANAGER_WANT_ACJA)
			{
				this.m_05_txt.text = "5. 서울역 관리인 왈 - 액자와 보도블럭을 설치해주면 성공하는 방법을 알려준다고 한다.";
			}
			if (GameVar.MANAGER_KNOW_WALKER)
			{
				this.m_06_txt.text = "6. 서울역 관리인 왈 - 전철손님중에 외국인사업가가 가끔 지나다니시는데, 그분이 알려주실거라네..";
			}
			if (GameVar.FOREIN_WANT_JUNJANG)
			{
				this.m_07_txt.text = "7. 외국인사업가 왈 - 저를 따라가고 싶으면 머리를 염색하고 정장을 갖춰 입고 오세요";
			}
		}
		else if (GameVar.WHICH.Equals("office") && GameVar.WHICH_CLEAR_INDEX == 3)
		{
			// The office chapter fills only slots 1 to 3; the rest stay blank.
			this.m_01_txt.text = string.Empty;
			this.m_02_txt.text = string.Empty;
			this.m_03_txt.text = string.Empty;
			this.m_04_txt.text = string.Empty;
			this.m_05_txt.text = string.Empty;
			this.m_06_txt.text = string.Empty;
			this.m_07_txt.text = string.Empty;
			this.m_08_txt.text = string.Empty;
			this.m_09_txt.text = string.Empty;
			this.m_10_txt.text = string.Empty;
			if (GameVar.OFFICE_FIRST_ENTER)
			{
				this.m_01_txt.text = "1. 외국인왈 - 피씨방을 오픈해서 손님을 20명이상 받으면, 당신은 성공한겁니다!";
			}
			if (GameVar.SEOUL_BOSS_CALL)
			{
				this.m_02_txt.text = "2. 서울역 노숙자보스가 잠깐 자기한테 오라고 한다. 가보자.";
			}
			if (GameVar.SEOUL_BOSS_GIVE_GIFT)
			{
				this.m_03_txt.text = "3. 서울역 노숙자보스가 피씨방으로 개업 축하 화환을 보냈다고 한다.";
			}
		}
	}
}
