/*
 * Loan payment popup. On enable it sets the interest due from the one TONGRO flag that is set and
 * shows it under the principal. eja pays the interest, wongum pays off the whole principal and
 * sets SACHE_END, and delay adds the interest to the principal instead of paying. Both payments
 * take money from GameVar.COIN and save unless GameVar.TEST is set; delay does not save.
 */
using UnityEngine;
using UnityEngine.UI;

public class SachePop : MonoBehaviour
{
	private JungjaTouchManager aJungjaTouchManager;

	private UIManager aUIManager;

	public Text eja_txt;

	private int eja_mount;

	private void Start()
	{
		this.aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();
		this.aUIManager = GameObject.FindGameObjectWithTag("ui_manager").GetComponent<UIManager>();
	}

	private void OnEnable()
	{
		// Exactly one TONGRO flag must be set. With none or several, eja_mount keeps its value
		// from the last opening, which is 0 the first time. Example: only TONGRO_02 gives
		// 1,000,000.
		if (GameVar.TONGRO_01 && !GameVar.TONGRO_02 && !GameVar.TONGRO_03 && !GameVar.TONGRO_04)
		{
			this.eja_mount = 100000;
		}
		else if (!GameVar.TONGRO_01 && GameVar.TONGRO_02 && !GameVar.TONGRO_03 && !GameVar.TONGRO_04)
		{
			this.eja_mount = 1000000;
		}
		else if (!GameVar.TONGRO_01 && !GameVar.TONGRO_02 && GameVar.TONGRO_03 && !GameVar.TONGRO_04)
		{
			this.eja_mount = 5000000;
		}
		else if (!GameVar.TONGRO_01 && !GameVar.TONGRO_02 && !GameVar.TONGRO_03 && GameVar.TONGRO_04)
		{
			this.eja_mount = 10000000;
		}
		// "n0" adds digit grouping with no decimals, so 1000000 shows as "1,000,000" under a
		// culture that groups with commas.
		this.eja_txt.text = "원금 : " + GameVar.SACHE_WONGUM.ToString("n0") + "원\n이자 : " + Mathf.Round(this.eja_mount).ToString("n0") + "원";
	}

	public void eja()
	{
		SoundManager.GetInstance.PlaySound("button", false);
		if (GameVar.COIN >= this.eja_mount)
		{
			GameVar.COIN -= this.eja_mount;
			this.aJungjaTouchManager.SuccessMessage("이자를 갚았습니다!");
			if (!GameVar.TEST)
			{
				GameVar.Save();
			}
			this.aUIManager.HideSachePop();
		}
		else
		{
			this.aJungjaTouchManager.AlertMessage("돈이 부족해요!");
		}
	}

	public void wongum()
	{
		SoundManager.GetInstance.PlaySound("button", false);
		if (GameVar.COIN >= GameVar.SACHE_WONGUM)
		{
			// The principal is paid in one go; a partial payment is not possible, and the check
			// above needs COIN to cover the whole amount.
			GameVar.COIN -= GameVar.SACHE_WONGUM;
			GameVar.SACHE_WONGUM = 0L;
			GameVar.SACHE_END = true;
			if (!GameVar.TEST)
			{
				GameVar.Save();
			}
			this.aJungjaTouchManager.SuccessMessage("원금을 갚았습니다!");
			this.aUIManager.HideSachePop();
		}
		else
		{
			this.aJungjaTouchManager.AlertMessage("돈이 부족해요!");
		}
	}

	public void delay()
	{
		SoundManager.GetInstance.PlaySound("button", false);
		// Deferring compounds the debt: a principal of 10,000,000 with 1,000,000 interest becomes
		// 11,000,000, and the shown interest stays the same.
		GameVar.SACHE_WONGUM += this.eja_mount;
		this.aJungjaTouchManager.AlertMessage("연체되었습니다!");
		this.aUIManager.HideSachePop();
	}
}
