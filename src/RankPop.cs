/*
 * Leaderboard popup built on Google Play Games. Awake finds the touch manager used for messages
 * and activates the Play Games platform. Each enable resets both text lines to a connecting state,
 * then either alerts that the user is not logged in or asks two leaderboards for the player's own
 * entry. Enter_Board repeats the login check and opens the platform's leaderboard screen.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.UI;

public class RankPop : MonoBehaviour
{
	private JungjaTouchManager aJungjaTouchManager;

	public Text con01_txt;

	public Text con02_txt;

	private void Awake()
	{
		// Needs an object tagged jungja_touch with a JungjaTouchManager when Awake runs; otherwise
		// GetComponent is called on null and throws.
		this.aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();
		PlayGamesPlatform.Activate();
	}

	private void OnEnable()
	{
		this.con01_txt.text = "내 스테이지 : ..접속중\n순위 : ..접속중";
		this.con02_txt.text = "내 슬라임최고등급 : ..접속중\n순위 : ..접속중";
		if (!Social.localUser.authenticated)
		{
			this.aJungjaTouchManager.AlertMessage("로그인이 안되어 있습니다");
		}
		else
		{
			this.ShowData();
		}
	}

	private void ShowData()
	{
		// Each request asks for one public all-time row centred on the player; the result comes
		// back later in the callback, not before ShowData returns.
		PlayGamesPlatform.Instance.LoadScores("YOUR_LEADERBOARD_ID_1", LeaderboardStart.PlayerCentered, 1, LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, delegate(LeaderboardScoreData data)
		{
			int rank = data.PlayerScore.rank;
		});
		PlayGamesPlatform.Instance.LoadScores("YOUR_LEADERBOARD_ID_2", LeaderboardStart.PlayerCentered, 1, LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, delegate(LeaderboardScoreData data)
		{
			int rank = data.PlayerScore.rank;
		});
	}

	public void Enter_Board()
	{
		SoundManager.GetInstance.PlaySound("button", false);
		if (!Social.localUser.authenticated)
		{
			this.aJungjaTouchManager.AlertMessage("로그인이 안되어 있습니다");
		}
		else
		{
			((PlayGamesPlatform)Social.Active).ShowLeaderboardUI();
		}
	}
}
