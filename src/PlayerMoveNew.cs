/*
 * Drives an auto-battling player character: the Attack coroutine repeatedly picks the nearest
 * tagged enemy, walks toward it, faces it and plays a random attack animation once it is within
 * 0.5 units. AttackDamage repeats the same target search and deals the actual hits to enemies in
 * reach. Player state lives in the DataManager singleton and is shared with the rest of the game:
 * Damage lowers its HP, Die branches on its ModeNumber, and the player_die and player_TopDie flags
 * end the coroutine. Update and LateUpdate keep the HP bar and name label on screen, clamp the
 * position and trigger ReStart at the exit, which chains ReStart, PlayerStart and Attack_Start
 * through timed Invoke calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerMoveNew : MonoBehaviour
{
    // =========================================================
    // << Animation Enumeration >>
    //
    // *. Description : 애니메이션 조작을 위한 열거형 변수
    enum ANIM
    {
        NONE,
        WALK,                   // 걷기
        ATTACK,                 // 공격
        DAMAGE,                 // 피격
        DEATH,                  // 사망
    };
    /// <summary>
    /// Only compared against WALK, so the walk animation is started once instead of every pass;
    /// setting ATTACK, DAMAGE or DEATH makes the next movement restart it.
    /// </summary>
    ANIM m_last_anim = ANIM.NONE;

    // =========================================================

    public DevCharacter actor;
         
    /// <summary>
    /// Refilled with every "Enemy"-tagged object on each targeting pass.
    /// </summary>
    public GameObject[] EnemySet;
    /// <summary>
    /// Starts each pass as the GameManager object, whose distance acts as the search radius: only
    /// enemies at least that close replace it, and while it stays the target the player does not
    /// walk.
    /// </summary>
    public GameObject Target;
    public GameObject gameManager;
    public GameObject playerImage;


    public GameObject HUD_barPrefab;
    /// <summary>
    /// Screen-space instances created in Start and repositioned every LateUpdate.
    /// </summary>
    protected GameObject playerHPBar;

    public GameObject Info_Prefab;
    protected GameObject playerInfo;

    public GameObject ShieldBlock;
    public GameObject DamageText_Prefab;


    /// <summary>
    /// When the player is dead and within 0.2 units of this object, LateUpdate snaps the player
    /// onto it.
    /// </summary>
    public GameObject MineWorker;
    /// <summary>
    /// Reaching within 0.2 units of this object triggers ReStart once, guarded by
    /// DataManager.YongariOn.
    /// </summary>
    public GameObject Exit;

    public GameObject TopChallengeResult;



    private void Start()
    {
        gameManager = GameObject.FindGameObjectWithTag("GameManager");
        // The 0.3 above and 0.5 below offsets match the ones LateUpdate uses when it moves these
        // bars each frame.
        playerHPBar = Instantiate(HUD_barPrefab,
            transform.position + new Vector3(0.0f, 0.3f, 0.0f),
            Quaternion.Euler(0, 0, 0));

        playerInfo = Instantiate(Info_Prefab,
            transform.position + new Vector3(0.0f, -0.5f, 0.0f),
            Quaternion.Euler(0, 0, 0));
        // Started by name, so renaming the Attack coroutine breaks this call without a compile
        // error; Attack_Start uses the same string.
        StartCoroutine("Attack");


        weaponChange();
    }


    /// <summary>
    /// Picks the attack clip by main weapon type, and the bow case plays the melee clip. Attack1
    /// passes false as the second PlayAnimation argument while Attack2 passes true.
    /// </summary>
    public void Attack1()
    {
        switch(actor.main_weapon_type)
        {
            case Tallelio.PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_melee_attack1", false);
                break;

            case Tallelio.PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_attack1", false);
                break;

            default:
                actor.PlayAnimation("anim_melee_attack1", false);
                break;
        }
    }

    public void Attack2()
    {
        switch (actor.main_weapon_type)
        {
            case Tallelio.PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_melee_attack2", true);
                break;

            case Tallelio.PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_attack2", true);
                break;

            default:
                actor.PlayAnimation("anim_melee_attack2", true);
                break;
        }
    }

    public void Stab()
    {
        actor.PlayAnimation("anim_melee_stab", true);
    }

    public void Casting()
    {
        actor.PlayAnimation("anim_staff_casting", true);
    }

    public void Damage()
    {
        switch (actor.main_weapon_type)
        {
            case Tallelio.PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_bow_damage", true);
                break;

            case Tallelio.PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_damage", true);
                break;

            default:
                actor.PlayAnimation("anim_melee_damage", true);
                break;
        }        
    }

    public void Death()
    {
        actor.PlayAnimation("anim_death1", true);
    }

    public void Idle()
    {
        switch (actor.main_weapon_type)
        {
            case Tallelio.PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_bow_idle", false);
                break;

            case Tallelio.PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_idle", false);
                break;

            default:
                actor.PlayAnimation("anim_melee_idle", false);
                break;
        } 
    }
    public void Jump()
    {
        switch (actor.main_weapon_type)
        {
            case Tallelio.PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_bow_jump", true);
                break;

            case Tallelio.PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_jump", true);
                break;

            default:
                actor.PlayAnimation("anim_melee_jump", true);
                break;
        } 
    }
    public void Walk()
    {
        switch (actor.main_weapon_type)
        {
            case Tallelio.PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_bow_walk", false);
                break;

            case Tallelio.PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_walk", false);
                break;

            default:
                actor.PlayAnimation("anim_melee_walk", false);
                break;
        }
    }

    /// <summary>
    /// Runs until player_die or player_TopDie is set. Attack_CoOn is true for the whole run, so
    /// Attack_Start can tell whether the loop is still alive.
    /// </summary>
    private IEnumerator Attack()
    {
        Attack_CoOn = true;
        do
        {
            EnemySet = GameObject.FindGameObjectsWithTag("Enemy");
            // Resetting the target to the GameManager each pass means a dead or removed enemy is
            // never kept as the target.
            Target = GameObject.FindGameObjectWithTag("GameManager");


            if (EnemySet != null)
            {
                if (Target.tag == "GameManager")
                { 
                    // Because the comparison is <=, the last enemy at the smallest distance wins.
                    // Example: with the GameManager 3 units away and enemies at 2 and 1, Target
                    // becomes the first enemy and then the second.
                    for (int i = 0; i < EnemySet.Length; i++)
                    {
                        var distance = Vector2.Distance(gameObject.transform.position, EnemySet[i].transform.position);
                        if (distance <= Vector2.Distance(gameObject.transform.position, Target.transform.position))
                        {
                            Target = EnemySet[i];
                        }
                    }
                }
                            

                Vector2 dir = Target.transform.position - transform.position;
                // Rotating 180 degrees around Y mirrors the sprite to face left; zero faces right.
                if(dir.x<0)
                {
                    transform.rotation = Quaternion.Euler(0, 180, 0);
                }
                else
                {
                    transform.rotation = Quaternion.Euler(0,0, 0);
                }


                float distance2 = Vector2.Distance(gameObject.transform.position, Target.transform.position);
                if (Target.tag != "GameManager" && distance2 > 0.5f)
                {

                    if (m_last_anim != ANIM.WALK)
                    {
                        Walk();
                        m_last_anim = ANIM.WALK;
                    }
                    // The step scales by Time.deltaTime even though the loop waits 0.01 s between
                    // passes.
                    transform.Translate(dir.normalized * DataManager.Instance.playerMoveSpeed * Time.deltaTime, Space.World);
                }             


                // Every enemy within 0.5 units is checked, not only Target, so several nearby
                // enemies each trigger a sound and an attack animation in the same pass.
                if (distance2 <= 0.5f)
                {
                    for (int i = 0; i < EnemySet.Length; i++)
                    {
                        if (EnemySet[i] != null)
                        {
                            float distance3 = Vector2.Distance(gameObject.transform.position, EnemySet[i].transform.position);
                            if (distance3 <= 0.5f)
                            {

 
                                // Only enemies on the side the player faces are attacked: when
                                // facing right (dir.x >= 0) the enemy must be at x >= the player,
                                // otherwise strictly to the left.
                                if (dir.x >= 0)
                                {
                                    if ((EnemySet[i].transform.position - transform.position).x >= 0)
                                    {
                                        transform.rotation = Quaternion.Euler(0, 0, 0);
                                        SoundManager.Instance.PlaySound("sword");
                                        // Random.Range(0, 3) with ints returns 0, 1 or 2, so
                                        // Attack1 plays two times in three and Attack2 one time in
                                        // three.
                                        if (UnityEngine.Random.Range(0, 3) != 0)
                                        {
                                            Attack1();
                                        }
                                        else
                                        {
                                            Attack2();
                                        }
                                        m_last_anim = ANIM.ATTACK;
                                    }
                                }
                                else if ((EnemySet[i].transform.position - transform.position).x < 0)
                                {
                                    transform.rotation = Quaternion.Euler(0, 180, 0);
                                    SoundManager.Instance.PlaySound("sword");
                                    if (UnityEngine.Random.Range(0, 3) != 0)
                                    {
                                        Attack1();
                                    }
                                    else
                                    {
                                        Attack2();
                                    }
                                    m_last_anim = ANIM.ATTACK;
                                }


                            }

                        }


                    }

                    // The attack cooldown comes from DataManager.attackSpeed and is added on top
                    // of the 0.01 s wait below.
                    yield return new WaitForSeconds(DataManager.Instance.attackSpeed);
                }
                yield return new WaitForSeconds(0.01f);
            }
        }
        while (!DataManager.Instance.player_die && !DataManager.Instance.player_TopDie);
        Attack_CoOn = false;
    }

    /// <summary>
    /// Repeats the coroutine's target search and facing rule, but calls EnemyFSM.Damage on every
    /// enemy within 0.5 units on the faced side instead of playing animations. Each enemy in range
    /// takes one hit per call.
    /// </summary>
    public void AttackDamage()
    {
        EnemySet = GameObject.FindGameObjectsWithTag("Enemy");
        Target = GameObject.FindGameObjectWithTag("GameManager");
        if (EnemySet != null)
        {
            if (Target.tag == "GameManager")
            {
                for (int i = 0; i < EnemySet.Length; i++)
                {
                    var distance = Vector2.Distance(gameObject.transform.position, EnemySet[i].transform.position);
                    if (distance <= Vector2.Distance(gameObject.transform.position, Target.transform.position))
                    {
                        Target = EnemySet[i];
                    }
                }
            }


            Vector2 dir = Target.transform.position - transform.position;
            if (dir.x < 0)
            {
                transform.rotation = Quaternion.Euler(0, 180, 0);
            }
            else
            {
                transform.rotation = Quaternion.Euler(0, 0, 0);
            }


            float distance2 = Vector2.Distance(gameObject.transform.position, Target.transform.position);

            if (distance2 <= 0.5f)
            {
                for (int i = 0; i < EnemySet.Length; i++)
                {
                    if (EnemySet[i] != null)
                    {
                        float distance3 = Vector2.Distance(gameObject.transform.position, EnemySet[i].transform.position);
                        if (distance3 <= 0.5f)
                        {

                            if (dir.x >= 0)
                            {
                                if ((EnemySet[i].transform.position - transform.position).x >= 0)
                                {
                                    transform.rotation = Quaternion.Euler(0, 0, 0);
                                    EnemySet[i].GetComponent<EnemyFSM>().Damage();
                                }
                            }
                            else if ((EnemySet[i].transform.position - transform.position).x < 0)
                            {
                                transform.rotation = Quaternion.Euler(0, 180, 0);
                                EnemySet[i].GetComponent<EnemyFSM>().Damage();
                            }


                        }
                    }
               }
            }
        }
    }


    private void Update()
    {
        // Refreshed every frame from DataManager, so HP or level changes made elsewhere show up
        // without notifying this component.
        playerHPBar.GetComponent<Hpbar>().HP(DataManager.Instance.max_hp, DataManager.Instance.playerCurrent_hp);
        playerInfo.GetComponent<InfoText>().Text("Lv " + DataManager.Instance.playerLevel + " "  + DataManager.Instance.playerName);

        // The player is kept inside the rectangle x -2.6..2.6, y 2.0..3.2 while alive, except in
        // mode 99, which Die sets when it enters the automatic boss battle.
        if (DataManager.Instance.player_die == false && DataManager.Instance.ModeNumber != 99)
        {
            Vector3 LimitPoin1 = new Vector3(-2.6f, 2.0f, 0.0f);
            Vector3 LimitPoin2 = new Vector3(2.6f, 3.2f, 0.0f);
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, LimitPoin1.x, LimitPoin2.x), Mathf.Clamp(transform.position.y, LimitPoin1.y, LimitPoin2.y), transform.position.z);
        }            
    }
    private void LateUpdate()
    {

        // Done in LateUpdate so the screen positions use this frame's final player position after
        // Update clamping and coroutine movement.
        playerHPBar.transform.position = Camera.main.WorldToScreenPoint(gameObject.transform.position + new Vector3(0.0f, 0.3f, 0.0f));
        playerInfo.transform.position = Camera.main.WorldToScreenPoint(gameObject.transform.position + new Vector3(0.0f, -0.5f, 0.0f));



        if (DataManager.Instance.player_die == true)
        {
            var distance = Vector2.Distance(gameObject.transform.position, MineWorker.transform.position);
            if (distance < 0.2f)
            {
                gameObject.transform.position = MineWorker.transform.position;
            }
        }
        var distance2 = Vector2.Distance(gameObject.transform.position, Exit.transform.position);
        // Setting YongariOn before ReStart keeps the restart from firing again on the following
        // frames while the player is still near the exit.
        if (distance2 < 0.2f && DataManager.Instance.YongariOn == false)
        {
            DataManager.Instance.YongariOn = true;
            ReStart();
        }

    }


    /// <summary>
    /// Rolls evasion, then a critical hit on a separate roll, then a normal hit. Negative results
    /// count as blocked, and every result is shown as floating text.
    /// </summary>
    public void Damage(GameObject Enemy)
    {
        float calcDamage = 0;
        // Evasion chance is (playerLevel + 50 - (enemyLevel + miss)) / 500. Example: player and
        // enemy level 10 and miss 0 give 50 / 500, a 10% chance, and calcDamage stays 0.
        if (UnityEngine.Random.Range(0f, 1f) < (DataManager.Instance.playerLevel + 50f - (Enemy.GetComponent<EnemyFSM>().enemyLevel + DataManager.Instance.miss)) / 500f)
        {
            calcDamage = 0;
        }
        else if(UnityEngine.Random.Range(0f, 1f) < (Enemy.GetComponent<EnemyFSM>().enemyLevel + 50f - (DataManager.Instance.playerLevel - Enemy.GetComponent<EnemyFSM>().enemyCritical_per)) / 1200f)
        {
            SoundManager.Instance.PlaySound("hit");
            SoundManager.Instance.PlaySound("hit");
            calcDamage = Enemy.GetComponent<EnemyFSM>().enemyAttack * 2f - DataManager.Instance.defense;
        }
        else
        {
            SoundManager.Instance.PlaySound("hit");
            calcDamage = Enemy.GetComponent<EnemyFSM>().enemyAttack - DataManager.Instance.defense;
        }


        // Example: attack 5 against defense 8 gives -3, so the shield shows for 0.3 s, HP is
        // unchanged and -1 is displayed. An evaded hit (0) goes to the else branch and subtracts
        // nothing.
        if (calcDamage < 0)
        {
            ShieldBlock.SetActive(true);
            Invoke("Block", 0.3f);
            calcDamage = -1;
        }
        else
        {
            DataManager.Instance.playerCurrent_hp -= calcDamage;
        }

        GameObject Obj = Instantiate(DamageText_Prefab, Camera.main.WorldToScreenPoint(gameObject.transform.position + new Vector3(0.0f, 0.5f, 0.0f)),
        Quaternion.Euler(new Vector3(0, 0, 0)));
        // The Vector4 converts implicitly to a Color. Channels at or above 1 make the text yellow.
        Obj.GetComponent<Text>().color = new Vector4(255, 255, 0, 255);
        Obj.GetComponent<Damage_Text>().Text(calcDamage);
        
        m_last_anim = ANIM.DAMAGE;

        Destroy(Obj, 1f);

        // Death is checked after every hit, including evaded and blocked ones.
        isDie();
    }


    public void isDie()
    {
        if (DataManager.Instance.playerCurrent_hp <= 0)
        {
            Die();
        }
    }


    public void Block()
    {
        ShieldBlock.SetActive(false);
    }

    /// <summary>
    /// Behaviour depends on DataManager.ModeNumber: 0 is a permanent death, 1 restores HP and moves
    /// on to a boss or field raid, and 2 and 3 end the challenge with a result panel. Any other
    /// mode does nothing, so HP can stay at or below zero.
    /// </summary>
    public void Die()
    {

        if (DataManager.Instance.ModeNumber == 0)
        {
            SoundManager.Instance.StopSound("BGM");
            // Setting player_die ends the Attack coroutine loop and enables the MineWorker snap in
            // LateUpdate.
            DataManager.Instance.player_die = true;
            Death();

            m_last_anim = ANIM.DEATH;

            // The level reached is added to a running total before the death message is shown.
            DataManager.Instance.playerTotalLevel += DataManager.Instance.playerLevel;

            DataManager.Instance.MessageBox("Hero is dead \nStrengthen your equipment through your Enchant or shop!");
        }
        else if(DataManager.Instance.ModeNumber == 1)
        {
            DataManager.Instance.MessageBox("Your ability is here. Challenge again.");
            // HP is refilled here and no die flag is set, so the Attack coroutine keeps running
            // into the next raid.
            DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
            if (DataManager.Instance.AutoBossMode == 1 && DataManager.Instance.bossRiedTicket >= 1)
            {
                // Mode 99 also disables the position clamp in Update.
                DataManager.Instance.ModeNumber = 99;
                gameManager.GetComponent<ModeButton>().BossReid_Button();
                DataManager.Instance.MessageBox("Boss Battle Auto Entry\nRemaining ticket : " + DataManager.Instance.bossRiedTicket.ToString("n0"));
            }
            else
            {
                gameManager.GetComponent<ModeButton>().fieldReid_Button();
            }

        }            
        else if(DataManager.Instance.ModeNumber == 2)
        {
            DataManager.Instance.player_TopDie = true;
            Death();
            m_last_anim = ANIM.DEATH;
            DataManager.Instance.InfoMessage("Your ability is here. Challenge again.");
            // Invoked by method name after a 2 s delay so the death animation can play before the
            // result panel opens.
            Invoke("TopChallengeResult_Open", 2f);
        }
        else if (DataManager.Instance.ModeNumber == 3)
        {
            DataManager.Instance.player_TopDie = true;
            Death();
            m_last_anim = ANIM.DEATH;
            DataManager.Instance.InfoMessage("Your ability is here. Challenge again.");
            Invoke("TopChallengeResult_Open", 2f);
        }
    }

    public void TopChallengeResult_Open()
    {
        DataManager.Instance.player_TopDie = true;
        this.TopChallengeResult.SetActive(true);
    }


    public void Go_FieldReid()
    {
        DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
        gameManager.GetComponent<ModeButton>().fieldReid_Button();
    }

    /// <summary>
    /// Resets the run: clears the game manager, plays idle, empties the player name, goes back to
    /// stage 1-1 and reinitialises stats and the character. PlayerStart then follows one second
    /// later.
    /// </summary>
    void ReStart()
    {
        Debug.Log("리스타트");
        gameManager.GetComponent<GameManager>().Clear();
        Idle();
        DataManager.Instance.playerName = string.Empty;
        DataManager.Instance.stageFirst = 1;
        DataManager.Instance.stageSecond = 1;
        DataManager.Instance.PlayerStatStart();
        gameManager.GetComponent<GameManager>().CharacterSetting();

        Invoke("PlayerStart", 1.0f);
    }

    /// <summary>
    /// Starts the game, then waits another second before Attack_Start, so the attack loop begins
    /// two seconds after ReStart.
    /// </summary>
    public void PlayerStart()
    {
        gameManager.GetComponent<GameManager>().GameStart();

        weaponChange();

        Invoke("Attack_Start", 1.0f);
    }

    public void Attack_Start()
    {
        // Keeps a second Attack coroutine from starting while one is still looping, because both
        // would move and attack the player at once.
        if (!Attack_CoOn)
        {
            StartCoroutine("Attack");
        }
    }

    /// <summary>
    /// Set at the start of the Attack coroutine and cleared only when its loop exits.
    /// </summary>
    public bool Attack_CoOn = false;


    public void weaponChange()
    {

    }
}
