/*
 * Walks a spawned customer to the shop entrance, decides there from shared GameVar flags whether
 * it stays or leaves, and if it stays walks it on to the first free PC seat. Start picks the seat
 * and caches both target positions. LateUpdate steps toward the entrance until ENTRANCE turns
 * true, then toward the desk. Trigger contacts either choose a message and a timed coroutine, or,
 * at the chosen seat's checkpoint, report arrival and remove the customer.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Consumer : MonoBehaviour {

    JungjaTouchManager aJungjaTouchManager;
    OfficeStuffManager aOfficeStuffManager;
    BGManager aBGManager;
    Transform t;
    /// <summary>
    /// Desk target, filled once by CheckSittable at Start.
    /// </summary>
    Vector3 desk_t_v;
    Vector3 entrance_t_v;

	public GameObject TalkBox;
	TextMesh talk_text;

	/// <summary>
	/// Stays false until WaitAndGo runs, so a customer who leaves never heads for a desk.
	/// </summary>
	bool ENTRANCE = false;
    
    bool SITABLE = true;
    /// <summary>
    /// Chosen seat 0 to 4; keeps its default of 0 when every seat is full.
    /// </summary>
    int index;
    void Start () {
        aBGManager = GameObject.FindGameObjectWithTag("bg_manager").GetComponent<BGManager>();
        aOfficeStuffManager = GameObject.FindGameObjectWithTag("office_manager").GetComponent<OfficeStuffManager>();
        aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();
        t = transform;
        // Must follow the BGManager lookup above, since CheckSittable reads desk positions from
        // it.
        CheckSittable();
        entrance_t_v = aBGManager.GetEntranceTranform().position;
    }

    void LateUpdate()
    {
        if (ENTRANCE == false)
        {
            // The step scales with frame time: at 60 fps it covers about 3.7 units per frame, 220
            // per second.
            t.position = Vector3.MoveTowards(t.position, entrance_t_v, 220 * Time.deltaTime);
        }
        else {
            t.position = Vector3.MoveTowards(t.position, desk_t_v, 220 * Time.deltaTime);
        }
    }

	void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject.name.Equals("consumer_entrance_pos"))
        {
			// Only the first matching case runs, so a missing counter outranks a missing counter
			// girl, then the heat check, then seating.
			if(GameVar.COUNTER == false){
				GameVar.CUSTOM_WANT_COUNTER = true;
				TalkBox.SetActive(true);
				talk_text = TalkBox.transform.FindChild("txt").gameObject.GetComponent<TextMesh>();
				talk_text.text = "뭐야.. 카운터도 없네..\n아직 공사중인가보다..\n나가야지..";
				if(!GameVar.TEST){
					GameVar.Save();		
                }
				StartCoroutine("WaitAndOut");
			} else if(GameVar.COUNTER_GIRL == false){
				TalkBox.SetActive(true);
				talk_text = TalkBox.transform.FindChild("txt").gameObject.GetComponent<TextMesh>();
				talk_text.text = "엥?\n카운터에 사람이없네..\n뭐야 이거.. 짱나네..";
				StartCoroutine("WaitAndOut_Girl");
			} else if(GameVar.PC_CUSTOM_NUM > 6 && GameVar.WING == false){
				GameVar.CUSTOM_WANT_WING = true;
				TalkBox.SetActive(true);
				talk_text = TalkBox.transform.FindChild("txt").gameObject.GetComponent<TextMesh>();
				talk_text.text = "어쿠!\n여기 왜이렇게 더워!\n다른데 가야겟다ㅜㅜ";
				if(!GameVar.TEST){
					GameVar.Save ();
                }
				StartCoroutine("WaitAndOut");
			} else if(SITABLE == true){
				TalkBox.SetActive(true);
				talk_text = TalkBox.transform.FindChild("txt").gameObject.GetComponent<TextMesh>();
				talk_text.text = "안녕하세요\n게임하러 왔어요~";
				StartCoroutine("WaitAndGo");
			} else{
				TalkBox.SetActive(true);
				talk_text = TalkBox.transform.FindChild("txt").gameObject.GetComponent<TextMesh>();
				talk_text.text = "자리가 없네ㅜㅜ\n다른데 가야겠다..";
				StartCoroutine("WaitAndOut");
			}

        } else if (index == 0 && other.gameObject.name.Equals("check_0"))
        {
            aOfficeStuffManager.arrive_pc01();
            Destroy(this.gameObject);
        }
        else if (index == 1 && other.gameObject.name.Equals("check_1"))
        {
            aOfficeStuffManager.arrive_pc02();
            Destroy(this.gameObject);
        }
        else if (index == 2 && other.gameObject.name.Equals("check_2"))
        {
            aOfficeStuffManager.arrive_pc03();
            Destroy(this.gameObject);
        }
        else if (index == 3 && other.gameObject.name.Equals("check_3"))
        {
            aOfficeStuffManager.arrive_pc04();
            Destroy(this.gameObject);
        }
        else if (index == 4 && other.gameObject.name.Equals("check_4"))
        {
            aOfficeStuffManager.arrive_pc05();
            Destroy(this.gameObject);
        }
    }

	/// <summary>
	/// After four seconds hides the bubble and turns ENTRANCE true, so LateUpdate starts moving
	/// toward the desk.
	/// </summary>
	IEnumerator WaitAndGo(){
		yield return new WaitForSeconds(4);
		TalkBox.SetActive(false);
		ENTRANCE = true;
	}

	IEnumerator WaitAndOut(){
		yield return new WaitForSeconds(4);
		TalkBox.SetActive(false);
		Destroy(this.gameObject);
	}

	IEnumerator WaitAndOut_Girl(){
		yield return new WaitForSeconds(4);
		TalkBox.SetActive(false);
		aJungjaTouchManager.AlertMessage("친구들에게 도움을 요청하세요!");
		Destroy(this.gameObject);
	}

    private void CheckSittable()
    {
        SITABLE = true;
        if (GameVar.PC01_FULL == false)
        {
            index = 0;
        }
        else if (GameVar.PC02_FULL == false)
        {
            index = 1;
        }
        else if (GameVar.PC03_FULL == false)
        {
            index = 2;
        }
        else if (GameVar.PC04_FULL == false)
        {
            index = 3;
        }
        else if (GameVar.PC05_FULL == false)
        {
            index = 4;
        }
        else
        {
            // With every seat full, index stays 0 and the line below still reads desk 0, but
            // ENTRANCE never turns true on this path.
            SITABLE = false;
        }
        desk_t_v = aBGManager.GetDeskTranform(index).position;
    }
}
