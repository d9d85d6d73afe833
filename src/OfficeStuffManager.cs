/*
 * Drives the PC room scene. Awake finds its child objects once, and every enable resets the five
 * per-seat FULL flags in GameVar and reapplies every visual from GameVar state. A seat's look is
 * set by sprite name on its "obj" child. pc_1, pc_2 and pc_3 match the PC_DESK, PC_PC and PC_CHIAR
 * combinations, pc_4 marks a fresh arrival and pc_5 a seat in use. The public arrive_pcNN methods
 * raise the shared visit count, mark the seat full and start a coroutine that frees it later. Once
 * the room is open and the count reaches 20, the end button is shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OfficeStuffManager : MonoBehaviour
{
	/// <summary>
	/// Seat roots; each must have a child named "obj" carrying a tk2dSprite, since every seat
	/// update looks that child up again by name.
	/// </summary>
	private GameObject PC01;

	private GameObject PC02;

	private GameObject PC03;

	private GameObject PC04;

	private GameObject PC05;

	private GameObject OpenBtn;

	private GameObject COUNTER;

	private GameObject WING;

	private GameObject BossGift;

	public TextMesh Custom_num_txt;

	public GameObject EndBtn;

	private void Awake()
	{
		// Child names must match exactly: FindChild returns null for a missing child, and reading
		// .gameObject from it throws here in Awake.
		this.PC01 = base.transform.FindChild("pc01").gameObject;
		this.PC02 = base.transform.FindChild("pc02").gameObject;
		this.PC03 = base.transform.FindChild("pc03").gameObject;
		this.PC04 = base.transform.FindChild("pc04").gameObject;
		this.PC05 = base.transform.FindChild("pc05").gameObject;
		this.OpenBtn = base.transform.FindChild("open_btn").gameObject;
		this.COUNTER = base.transform.FindChild("counter").gameObject;
		this.WING = base.transform.FindChild("wing").gameObject;
		this.BossGift = base.transform.FindChild("hwahwan").gameObject;
	}

	private void OnEnable()
	{
		this.Refresh();
	}

	/// <summary>
	/// Unity stops a coroutine when its GameObject is deactivated, so a seat that was busy at that
	/// moment never ran its reset; clearing all FULL flags here keeps seats from staying occupied
	/// forever.
	/// </summary>
	private void Refresh()
	{
		GameVar.PC01_FULL = false;
		GameVar.PC02_FULL = false;
		GameVar.PC03_FULL = false;
		GameVar.PC04_FULL = false;
		GameVar.PC05_FULL = false;
		// Pc_Open already calls CustomNumSetting, so the count text is set twice on refresh; both
		// calls give the same result.
		this.Pc_Open();
		this.CustomNumSetting();
		this.PcSetting();
		this.CounterSetting();
		this.WingSetting();
		this.BossGiftSetting();
	}

	/// <summary>
	/// Does nothing before the room is open. EndBtn is only ever switched on here, never off.
	/// Example: PC_CUSTOM_NUM 19 shows "19" and no button, and the next arrival makes it 20 and
	/// shows the button.
	/// </summary>
	public void CustomNumSetting()
	{
		if (!GameVar.PC_OPEN)
		{
			return;
		}
		this.Custom_num_txt.text = "방문수 " + GameVar.PC_CUSTOM_NUM;
		if (GameVar.PC_CUSTOM_NUM >= 20)
		{
			this.EndBtn.SetActive(true);
		}
	}

	/// <summary>
	/// The open button and the visit counter are never shown together: before opening only the
	/// button, after opening only the count.
	/// </summary>
	public void Pc_Open()
	{
		this.OpenBtn.SetActive(!GameVar.PC_OPEN);
		this.Custom_num_txt.gameObject.SetActive(GameVar.PC_OPEN);
		this.CustomNumSetting();
	}

	public void CounterSetting()
	{
		this.COUNTER.SetActive(GameVar.COUNTER);
	}

	public void WingSetting()
	{
		this.WING.SetActive(GameVar.WING);
	}

	public void BossGiftSetting()
	{
		this.BossGift.SetActive(GameVar.SEOUL_BOSS_GIVE_GIFT);
	}

	/// <summary>
	/// All three handled cases need PC_DESK, and they add PC_PC and then PC_CHIAR. Any other mix,
	/// such as no desk or a chair without a PC, leaves the seats' active state and sprites as they
	/// already are.
	/// </summary>
	public void PcSetting()
	{
		if (GameVar.PC_DESK && !GameVar.PC_PC && !GameVar.PC_CHIAR)
		{
			this.PC01.SetActive(true);
			this.PC02.SetActive(true);
			this.PC03.SetActive(true);
			this.PC04.SetActive(true);
			this.PC05.SetActive(true);
			this.PC01.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_1");
			this.PC02.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_1");
			this.PC03.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_1");
			this.PC04.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_1");
			this.PC05.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_1");
		}
		else if (GameVar.PC_DESK && GameVar.PC_PC && !GameVar.PC_CHIAR)
		{
			this.PC01.SetActive(true);
			this.PC02.SetActive(true);
			this.PC03.SetActive(true);
			this.PC04.SetActive(true);
			this.PC05.SetActive(true);
			this.PC01.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_2");
			this.PC02.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_2");
			this.PC03.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_2");
			this.PC04.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_2");
			this.PC05.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_2");
		}
		else if (GameVar.PC_DESK && GameVar.PC_PC && GameVar.PC_CHIAR)
		{
			this.PC01.SetActive(true);
			this.PC02.SetActive(true);
			this.PC03.SetActive(true);
			this.PC04.SetActive(true);
			this.PC05.SetActive(true);
			this.PC01.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_3");
			this.PC02.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_3");
			this.PC03.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_3");
			this.PC04.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_3");
			this.PC05.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_3");
		}
	}

	/// <summary>
	/// The visit is counted before the seat is marked, so the end button can appear on this very
	/// arrival. Nothing checks PC01_FULL, so an arrival at a full seat counts again and starts a
	/// second timer. The coroutine is started by its string name, so renaming pc01_use requires
	/// changing this string too.
	/// </summary>
	public void arrive_pc01()
	{
		GameVar.PC_CUSTOM_NUM++;
		this.CustomNumSetting();
		this.PC01.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_4");
		GameVar.PC01_FULL = true;
		base.StartCoroutine("pc01_use");
	}

	/// <summary>
	/// Same sequence as arrive_pc01, for seat 2 and its own coroutine.
	/// </summary>
	public void arrive_pc02()
	{
		GameVar.PC_CUSTOM_NUM++;
		this.CustomNumSetting();
		this.PC02.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_4");
		GameVar.PC02_FULL = true;
		base.StartCoroutine("pc02_use");
	}

	/// <summary>
	/// Same sequence as arrive_pc01, for seat 3.
	/// </summary>
	public void arrive_pc03()
	{
		GameVar.PC_CUSTOM_NUM++;
		this.CustomNumSetting();
		this.PC03.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_4");
		GameVar.PC03_FULL = true;
		base.StartCoroutine("pc03_use");
	}

	/// <summary>
	/// Same sequence as arrive_pc01, for seat 4.
	/// </summary>
	public void arrive_pc04()
	{
		GameVar.PC_CUSTOM_NUM++;
		this.CustomNumSetting();
		this.PC04.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_4");
		GameVar.PC04_FULL = true;
		base.StartCoroutine("pc04_use");
	}

	/// <summary>
	/// Same sequence as arrive_pc01, for seat 5.
	/// </summary>
	public void arrive_pc05()
	{
		GameVar.PC_CUSTOM_NUM++;
		this.CustomNumSetting();
		this.PC05.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_4");
		GameVar.PC05_FULL = true;
		base.StartCoroutine("pc05_use");
	}

	/// <summary>
	/// Timeline: after 1 s the typing sound plays and the seat switches to pc_5, then it stays busy
	/// for a random 50 to 70 s (the float Random.Range includes both ends). After that it goes back
	/// to pc_3 and frees the seat. Example: a roll of 63.2 frees the seat about 64.2 s after
	/// arrival. The return sprite is always pc_3, whatever equipment flags are set.
	/// </summary>
	private IEnumerator pc01_use()
	{
	    yield return new WaitForSeconds(1f);
		SoundManager.GetInstance.PlaySound("type", false);
		this.PC01.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_5");
		yield return new WaitForSeconds(UnityEngine.Random.Range(50f, 70f));
		this.PC01.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_3");
		GameVar.PC01_FULL = false;
		yield break;
	}

	private IEnumerator pc02_use()
	{
	    yield return new WaitForSeconds(1f);
		SoundManager.GetInstance.PlaySound("type", false);
		this.PC02.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_5");
		yield return new WaitForSeconds(UnityEngine.Random.Range(50f, 70f));
		this.PC02.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_3");
		GameVar.PC02_FULL = false;
		yield break;
	}

	private IEnumerator pc03_use()
	{
	    yield return new WaitForSeconds(1f);
		SoundManager.GetInstance.PlaySound("type", false);
		this.PC03.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_5");
		yield return new WaitForSeconds(UnityEngine.Random.Range(50f, 70f));
		this.PC03.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_3");
		GameVar.PC03_FULL = false;
		yield break;
	}

	private IEnumerator pc04_use()
	{
        yield return new WaitForSeconds(1f);
		SoundManager.GetInstance.PlaySound("type", false);
		this.PC04.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_5");
		yield return new WaitForSeconds(UnityEngine.Random.Range(50f, 70f));
		this.PC04.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_3");
		GameVar.PC04_FULL = false;
		yield break;
	}

	private IEnumerator pc05_use()
	{
        // Seat 5 waits 0.5 s here instead of the 1 s the other seats use.
        yield return new WaitForSeconds(0.5f);
		SoundManager.GetInstance.PlaySound("type", false);
		this.PC05.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_5");
		yield return new WaitForSeconds(UnityEngine.Random.Range(50f, 70f));
		this.PC05.transform.FindChild("obj").gameObject.GetComponent<tk2dSprite>().SetSprite("pc_3");
		GameVar.PC05_FULL = false;
		yield break;
	}
}
