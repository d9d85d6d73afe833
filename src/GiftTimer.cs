using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts a boost down once a second; at 0 it ends the boost and hides itself.
/// </summary>
public class GiftTimer : MonoBehaviour
{
	private JungjaTouchManager aJungjaTouchManager;

	public Text time_txt;

	private int time;

	void Awake()
	{
		aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();
	}

	public void Init(int _time, bool _show)
	{
		time = _time;
		time_txt.text = time.ToString();
		gameObject.SetActive(_show);
		CancelInvoke("count");
		InvokeRepeating("count", 1f, 1f);
	}

	void count()
	{
		time--;
		time_txt.text = time.ToString();
		if (time > 0) return;

		CancelInvoke("count");
		GameVar.MANA_TIME = false;
		GameVar.BBONG_MANA_TIME = false;
		aJungjaTouchManager.end_effect();
		gameObject.SetActive(false);
	}
}
