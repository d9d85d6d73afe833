/*
 * Shows or hides the Seoul scene's vending machine, frame, paving and flood objects from GameVar
 * flags each time the object is enabled. coroution_hongsu reapplies the flood flag after a 3.5 s
 * delay instead of at once. Japangi_touch does nothing while HONGSU is set. Otherwise it plays a
 * sound and spawns a Kola copy up to 50 units left or right of kola_pos_t.
 */
using System;
using System.Collections;
using UnityEngine;

public class SeoulStuffManager : MonoBehaviour
{
	private GameObject Japangi;

	private GameObject Acja;

	private GameObject Block;

	private GameObject Hongsu;

	public GameObject Kola;

	private Vector3 kola_pos_vec;

	public Transform kola_pos_t;

	private void Awake()
	{
		this.Japangi = base.transform.FindChild("japangi").gameObject;
		this.Acja = base.transform.FindChild("acja").gameObject;
		this.Block = base.transform.FindChild("tile").gameObject;
		this.Hongsu = base.transform.FindChild("hongsu").gameObject;
	}

	private void OnEnable()
	{
		this.Refresh();
	}

	private void Refresh()
	{
		this.JapangiSetting();
		this.AcjaSetting();
		this.BlockSetting();
		this.HongsuSetting();
	}

	public void JapangiSetting()
	{
		this.Japangi.SetActive(GameVar.JAPANGI);
	}

	public void AcjaSetting()
	{
		this.Acja.SetActive(GameVar.ACJA);
	}

	public void BlockSetting()
	{
		this.Block.SetActive(GameVar.BOARD_BLOCK);
	}

	public void HongsuSetting()
	{
		this.Hongsu.SetActive(GameVar.HONGSU);
	}

	public void coroution_hongsu()
	{
		base.StartCoroutine(this.hongsu());
	}

	/// <summary>
	/// The flag is read when the wait ends, so the visibility follows whatever HONGSU holds 3.5 s
	/// after the call, not at the moment of the call.
	/// </summary>
	public IEnumerator hongsu()
	{
		yield return new WaitForSeconds(3.5f);
		this.HongsuSetting();
		yield break;
	}

	public void Japangi_touch()
	{
		if (GameVar.HONGSU)
		{
			return;
		}
		SoundManager.GetInstance.PlaySound("japangi", false);
		this.kola_pos_vec.x = this.kola_pos_t.position.x + UnityEngine.Random.Range(-50f, 50f);
		this.kola_pos_vec.y = this.kola_pos_t.position.y;
		// Depth is fixed rather than taken from kola_pos_t, so each spawned cola sits at z -801
		// wherever the marker is.
		this.kola_pos_vec.z = -801f;
		UnityEngine.Object.Instantiate(this.Kola, this.kola_pos_vec, this.Kola.transform.rotation);
	}
}
