using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A short message: shows the text and hides itself 2 s later; a new message starts the time again.
/// </summary>
public class MomentMessagePop : MonoBehaviour
{
	public Text msg_txt;

	public void SetText(string s)
	{
		msg_txt.text = s;
		CancelInvoke("Hide");
		Invoke("Hide", 2f);
	}

	void Hide()
	{
		gameObject.SetActive(false);
	}
}
