using System;
using UnityEngine;

/// <summary>
/// Shows the river's items from GameVar flags: the strawberry plant, the umbrella or the tent, the
/// pond, the bait and the platform.
/// </summary>
public class HanganStuffManager : MonoBehaviour
{
	private GameObject Gamja;

	private GameObject Umbrella;

	private GameObject Tent;

	private GameObject Yunmot;

	private GameObject DDuckbab;

	private GameObject Station;

	private void Awake()
	{
		this.Gamja = base.transform.FindChild("gamja").gameObject;
		this.Umbrella = base.transform.FindChild("umbrella").gameObject;
		this.Tent = base.transform.FindChild("tent").gameObject;
		this.Yunmot = base.transform.FindChild("yunmot").gameObject;
		this.DDuckbab = base.transform.FindChild("dduckbab").gameObject;
		this.Station = base.transform.FindChild("station").gameObject;
	}

	private void OnEnable()
	{
		this.Refresh();
	}

	private void Refresh()
	{
		this.GamjaSetting();
		this.UmbrellaSetting();
		this.YunmotSetting();
		this.DDuckbabSetting();
		this.StationSetting();
	}

	/// <summary>
	/// Hidden until the seed is planted; then the sprite shows the stage, gamja_0 to gamja_5.
	/// </summary>
	public void GamjaSetting()
	{
		this.Gamja.SetActive(GameVar.GAMJA_SEED != -1);
		if (GameVar.GAMJA_SEED != -1)
		{
			this.Gamja.GetComponent<tk2dSprite>().SetSprite("gamja_" + GameVar.GAMJA_SEED);
		}
	}

	/// <summary>
	/// The tent takes the umbrella's place once it is bought.
	/// </summary>
	public void UmbrellaSetting()
	{
		this.Umbrella.SetActive(GameVar.NOSUKJA_UMBRELLA && !GameVar.HANGANG_TENT);
		this.Tent.SetActive(GameVar.HANGANG_TENT);
	}

	public void YunmotSetting()
	{
		this.Yunmot.SetActive(GameVar.YUNMOT);
	}

	public void DDuckbabSetting()
	{
		this.DDuckbab.SetActive(GameVar.DDUCKBAB);
	}

	public void StationSetting()
	{
		this.Station.SetActive(GameVar.HANGANG_STATION);
	}
}
