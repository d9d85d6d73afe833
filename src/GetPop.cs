using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Shows what the fishing caught: shit, shoes or fish.
/// </summary>
public class GetPop : MonoBehaviour
{
	public Text title_txt;
	public Image img;
	public List<Sprite> ItemSprite = new List<Sprite>();

	public void SetSort(string s)
	{
		if (s.Equals("shit"))
		{
			title_txt.text = "똥";
		}
		else if (s.Equals("shoes"))
		{
			title_txt.text = "신발";
		}
		else if (s.Equals("fish"))
		{
			title_txt.text = "물고기";
		}
		img.sprite = ItemSprite.Find(d => d.name == s);
	}
}
