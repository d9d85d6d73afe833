using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A popup showing one text until it is closed (ExplePop, and the story's VoicePop).
/// </summary>
public class TextPop : MonoBehaviour
{
	public Text txt;

	public void SetText(string s)
	{
		txt.text = s;
	}
}
