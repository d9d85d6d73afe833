// UTF-8
using UnityEngine;
using System.Collections;
using DG.Tweening;

#pragma warning disable 0219
#pragma warning disable 0618

/// <summary>
/// Drives the background scene: Start looks up its collaborators by tag and child path, then
/// applies the location chosen by GameVar.WHICH and picks the dish and character sprites from
/// GameVar flags. SetWhich shows a transition object for 3 seconds before ChangeWhich re-applies
/// the location. A repeating timer, when RAIN_DROP is set, starts a rain loop that spawns 30 drops
/// and then raises GAMJA_SEED by one step, saving the game. Desk and entrance transforms are handed
/// out to other code.
/// </summary>
public class BGManager : MonoBehaviour
{
    private JungjaTouchManager aJungjaTouchManager;
    private UIManager aUIManager;
    public HanganStuffManager aHanganStuffManager;

    private tk2dSprite kim_sprite;
    private tk2dSprite dish_sprite;

    public GameObject Hangang;
    public GameObject Seoul;
    public GameObject Office;
    public GameObject Rain;
    public GameObject Hangang_Boss;
    public GameObject Seoul_Boss;

    public GameObject Seoul_Girl;
    public GameObject Office_Girl;

    private Vector3 rain_pos_vec = new Vector3(0, 0, 0);

    private int num = 0;

    public Transform[] desk_t;
    public Transform consumer_entrance_pos_t;

    public GameObject bg_move;

    // Use this for initialization
    void Start()
    {
        // Both lookups must succeed before ChangeWhich runs, since it calls into the touch
        // manager; a missing tag leaves FindGameObjectWithTag returning null and the GetComponent
        // call throws.
        aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();
        aUIManager = GameObject.FindGameObjectWithTag("ui_manager").GetComponent<UIManager>();
        // The sprites must be found here, before SetDish and SetKim use them.
        dish_sprite = transform.FindChild("dish_obj").FindChild("dish").gameObject.GetComponent<tk2dSprite>();
        kim_sprite = transform.FindChild("kim").FindChild("obj").gameObject.GetComponent<tk2dSprite>();
        ChangeWhich();
        SetDish();
        SetKim();

        // Spawn point for every drop that rain() instantiates.
        rain_pos_vec.x = 600f;
        rain_pos_vec.y = 1000f;
        rain_pos_vec.z = -805f;

        // The first check comes after 5 seconds, then every 40; the IsInvoking guard avoids
        // scheduling timer twice.
        if (!IsInvoking("timer")) InvokeRepeating("timer", 5.0f, 40.0f); // 지지직.
    }

    #region 김 굴

    public void SetKim() // 씬에서 한 번만.
    {
        // The three static variants are tested from fewest flags to most. Any other combination,
        // for example JUNGJANG without RED_HAIR, falls back to the default sprite, the only case
        // that keeps the animator enabled.
        if(GameVar.KIM_CURT && !GameVar.RED_HAIR && !GameVar.JUNGJANG)
        {
            kim_sprite.SetSprite("kim_curt");
            kim_sprite.gameObject.GetComponent<tk2dSpriteAnimator>().enabled = false;
        }
        else if (GameVar.KIM_CURT && GameVar.RED_HAIR && !GameVar.JUNGJANG)
        {
            kim_sprite.SetSprite("kim_red");
            kim_sprite.gameObject.GetComponent<tk2dSpriteAnimator>().enabled = false;
        }
        else if (GameVar.KIM_CURT && GameVar.RED_HAIR && GameVar.JUNGJANG)
        {
            kim_sprite.SetSprite("kim_jungjang");
            kim_sprite.gameObject.GetComponent<tk2dSpriteAnimator>().enabled = false;
        }
        else
        {
            kim_sprite.SetSprite("kim");
            kim_sprite.gameObject.GetComponent<tk2dSpriteAnimator>().enabled = true;
        }
    }

    #endregion

    #region 장소바뀜

    public void SetWhich()
    {
        StartCoroutine("move");
    }

    private IEnumerator move()
    {
        // The location only switches after the transition object is hidden again.
        bg_move.SetActive(true);
        yield return new WaitForSeconds(3f);
        bg_move.SetActive(false);
        ChangeWhich();
    }

    private void ChangeWhich()
    {
        // If WHICH matches none of the three names, nothing is changed.
        if (GameVar.WHICH.Equals("hangang"))
        {
            Hangang.SetActive(true);
            Seoul.SetActive(false);
            Office.SetActive(false);
            
            // On hangang the boss appears once TELL_GIRL02 is set, but only until BOSS_TENT_OK.
            // From then on he is hidden here and shown in seoul instead. Otherwise his current
            // state is kept.
            if(GameVar.TELL_GIRL02 && !GameVar.BOSS_TENT_OK)
            {
                Hangang_Boss.SetActive(true);
            }
            else if (GameVar.BOSS_TENT_OK)
            {
                Hangang_Boss.SetActive(false);
            }

            aJungjaTouchManager.StartDetailRepeat();
        }
        else if (GameVar.WHICH.Equals("seoul"))
        {
            Hangang.SetActive(false);
            Seoul.SetActive(true);
            Office.SetActive(false);

            if (GameVar.BOSS_TENT_OK)
            {
                Seoul_Boss.SetActive(true);
            }

            // COUNTER_GIRL hides the girl in seoul and shows her in the office.
            if (GameVar.COUNTER_GIRL)
            {
                Seoul_Girl.SetActive(false);
            }

            aJungjaTouchManager.StartDetailRepeat();
        }
        else if (GameVar.WHICH.Equals("office"))
        {
            Hangang.SetActive(false);
            Seoul.SetActive(false);
            Office.SetActive(true);

            if (GameVar.COUNTER_GIRL)
            {
                Office_Girl.SetActive(true);
            }
            
            {
                // The flag is set before the mission starts, so the mission runs once. In TEST
                // mode the flag is not saved.
                if (GameVar.OFFICE_FIRST_ENTER == false)
                {
                    GameVar.OFFICE_FIRST_ENTER = true;

                    if (!GameVar.TEST)
                        GameVar.Save();

                    StartCoroutine("office_mission");
                }
            }
        }
    }

    IEnumerator office_mission()
    {
        yield return new WaitForSeconds(3f);
        aUIManager.office_enter_mission();
    }

    #endregion

    public void SetDish()
    {
        // The first flag that is set decides the sprite. TONGRO_01 and 02 give dish_1, 03 and 04
        // give dish_2. With no flag set, the sprite is left unchanged.
        if (GameVar.TONGRO_01)
        {
            dish_sprite.SetSprite("dish_1");
        }
        else if (GameVar.TONGRO_02)
        {
            dish_sprite.SetSprite("dish_1");
        }
        else if (GameVar.TONGRO_03)
        {
            dish_sprite.SetSprite("dish_2");
        }
        else if (GameVar.TONGRO_04)
        {
            dish_sprite.SetSprite("dish_2");
        }
    }

    private void timer()
    {
        if (!GameVar.RAIN_DROP) return;
        SoundManager.GetInstance.PlaySound("rain", true);

        // Resetting the counter makes each shower count its own 30 drops.
        num = 0;

        // 30 drops at 0.5 s spacing end after about 0.1 + 29 × 0.5 = 14.6 s, well inside the
        // 40-second timer period.
        if (!IsInvoking("rain")) InvokeRepeating("rain", 0.1f, 0.5f); // 빗방울 이빠이.
    }

    private void rain()
    {
        Instantiate(Rain, rain_pos_vec, Rain.transform.rotation);
        num += 1;

        if(num >= 30)
        {
            CancelInvoke("rain");

            Destroy(GameObject.Find("rain(Clone)"));

            // Each finished shower moves GAMJA_SEED up one step: 0→1, 1→2, 2→3, 3→4. It then
            // refreshes the stuff manager and saves. At 4 or above nothing changes.
            if(GameVar.GAMJA_SEED == 0)
            {
                GameVar.GAMJA_SEED = 1;
                aHanganStuffManager.GamjaSetting();

                GameVar.Save();
            }
            else if (GameVar.GAMJA_SEED == 1)
            {
                GameVar.GAMJA_SEED = 2;
                aHanganStuffManager.GamjaSetting();

                GameVar.Save();
            }
            else if (GameVar.GAMJA_SEED == 2)
            {
                GameVar.GAMJA_SEED = 3;
                aHanganStuffManager.GamjaSetting();

                GameVar.Save();
            }
            else if (GameVar.GAMJA_SEED == 3)
            {
                GameVar.GAMJA_SEED = 4;
                aHanganStuffManager.GamjaSetting();

                GameVar.Save();
            }
        }
    }

    public Transform GetDeskTranform(int _index)
    {
        // _index must lie within desk_t; an out-of-range value throws IndexOutOfRangeException.
        return desk_t[_index];
    }

    public Transform GetEntranceTranform()
    {
        return consumer_entrance_pos_t;
    }

    public void Sit_pc01()
    {
    }
}
