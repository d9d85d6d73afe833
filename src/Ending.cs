/*
 * Runs a timed slideshow when enabled. Every 10 seconds it shows the next child background, bg02
 * through bg06, with exactly one visible at a time. After 60 seconds it returns to bg01 and calls
 * the UI manager's x_ending. Start looks up the manager and children, and OnEnable starts the
 * timer coroutine.
 */
using UnityEngine;
using System.Collections;

public class Ending : MonoBehaviour {

	UIManager aUIManager;
	GameObject end01;
	GameObject end02;
	GameObject end03;
	GameObject end04;
	GameObject end05;
	GameObject end06;

	void Start () 
	{
		aUIManager = GameObject.FindGameObjectWithTag("ui_manager").GetComponent<UIManager>();
		end01 = transform.FindChild("bg01").gameObject;
		end02 = transform.FindChild("bg02").gameObject;
		end03 = transform.FindChild("bg03").gameObject;
		end04 = transform.FindChild("bg04").gameObject;
		end05 = transform.FindChild("bg05").gameObject;
		end06 = transform.FindChild("bg06").gameObject;
	}

	void OnEnable()
	{
		// Each enable starts the sequence over from the first wait.
		StartCoroutine ("timer");
	}
	
	IEnumerator timer()
	{
		// On the first enable OnEnable runs before Start, so this opening wait lets Start fill the
		// end fields before they are used.
		yield return new WaitForSeconds(10f);
		end01.SetActive(false);
		end02.SetActive(true);
		end03.SetActive(false);
		end04.SetActive(false);
		end05.SetActive(false);
		end06.SetActive(false);
		
		yield return new WaitForSeconds(10f);
		end01.SetActive(false);
		end02.SetActive(false);
		end03.SetActive(true);
		end04.SetActive(false);
		end05.SetActive(false);
		end06.SetActive(false);
		
		yield return new WaitForSeconds(10f);
		end01.SetActive(false);
		end02.SetActive(false);
		end03.SetActive(false);
		end04.SetActive(true);
		end05.SetActive(false);
		end06.SetActive(false);
		
		yield return new WaitForSeconds(10f);
		end01.SetActive(false);
		end02.SetActive(false);
		end03.SetActive(false);
		end04.SetActive(false);
		end05.SetActive(true);
		end06.SetActive(false);
		
		yield return new WaitForSeconds(10f);
		end01.SetActive(false);
		end02.SetActive(false);
		end03.SetActive(false);
		end04.SetActive(false);
		end05.SetActive(false);
		end06.SetActive(true);
		yield return new WaitForSeconds(10f);
		// Restoring bg01 before x_ending leaves the children in their opening state for the next
		// enable.
		end01.SetActive(true);
		end02.SetActive(false);
		end03.SetActive(false);
		end04.SetActive(false);
		end05.SetActive(false);
		end06.SetActive(false);
		aUIManager.x_ending();
	}
}
