/*
 * Runs the player's fighter in a battle. The Attack coroutine turns it toward Target on each pass.
 * It walks while farther than 0.5 units, and within that range it swings and then waits the attack
 * interval. AttackDamage repeats the same range and facing test and, if it holds, passes the hit
 * to the target's Battle_EnemyPlayerMove.DamageC. DamageC here resolves hits the player takes.
 * Stats, HP and both death flags live on BattleManager.Instance, which Update also reads every
 * frame to refresh the HP bar and labels. Attack_CoOn lets Attack_Start avoid starting a second
 * Attack loop while one is running.
 */
using System.Collections;
using UnityEngine;
using Tallelio;
using DG.Tweening;
public class Battle_PlayerMove : MonoBehaviour
{
    /// <summary>
    /// Receives every animation request, and its main_weapon_type chooses which clip name is
    /// played.
    /// </summary>
    public DevCharacterBT_Player actor; // 캐릭터.
    /// <summary>
    /// Only WALK is tested, in Attack, so that Walk() is not restarted on every pass. Recording
    /// ATTACK, DAMAGE or DEATH elsewhere makes the next approach start the walk clip again.
    /// </summary>
    private enum ANIM { NONE, WALK, ATTACK, DAMAGE, DEATH }

    private ANIM m_last_anim = ANIM.NONE;
    /// <summary>
    /// Read on every pass of Attack and in AttackDamage. It must stay assigned and carry a
    /// Battle_EnemyPlayerMove for hits to land.
    /// </summary>
    public GameObject Target;
    public GameObject playerImage;
    public UnityEngine.UI.Image playerHPBar;
    public UnityEngine.UI.Text playerInfo;
    public UnityEngine.UI.Text playerHpText;
    public GameObject ShieldBlock;
    /// <summary>
    /// Spawned once per incoming hit. It must carry both a UI Text and a Damage_Text component.
    /// </summary>
    public GameObject DamageText_Prefab;
    /// <summary>
    /// Starts Attack by its string name, the form that StopCoroutine("Attack") can stop. It does
    /// not check Attack_CoOn.
    /// </summary>
    private void Battle_Start()
    {
        StartCoroutine("Attack");
    }
    /// <summary>
    /// Staff wielders get the staff clip, and every other weapon type gets the melee clip.
    /// </summary>
    public void Attack1()
    {
        switch (actor.main_weapon_type)
        {
            case PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_melee_attack1", false);
                break;
            case PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_attack1", false);
                break;
            case PACKAGE_TYPE.WEAPON_MELEE:
            default:
                actor.PlayAnimation("anim_melee_attack1", false);
                break;
        }
    }

    /// <summary>
    /// Picked by Attack on one roll in three. It chooses clips the same way as Attack1 but passes
    /// true to PlayAnimation.
    /// </summary>
    public void Attack2()
    {
        switch (actor.main_weapon_type)
        {
            case PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_melee_attack2", true);
                break;
            case PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_attack2", true);
                break;
            case PACKAGE_TYPE.WEAPON_MELEE:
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

    /// <summary>
    /// Each weapon type has its own hit-reaction clip, and unknown types fall back to the melee
    /// clip.
    /// </summary>
    public void Damage()
    {
        switch (actor.main_weapon_type)
        {
            case PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_bow_damage", true);
                break;
            case PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_damage", true);
                break;
            case PACKAGE_TYPE.WEAPON_MELEE:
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
            case PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_bow_idle", false);
                break;
            case PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_idle", false);
                break;
            case PACKAGE_TYPE.WEAPON_MELEE:
            default:
                actor.PlayAnimation("anim_melee_idle", false);
                break;
        }
    }

    public void Jump()
    {
        switch (actor.main_weapon_type)
        {
            case PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_bow_jump", true);
                break;
            case PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_jump", true);
                break;
            case PACKAGE_TYPE.WEAPON_MELEE:
            default:
                actor.PlayAnimation("anim_melee_jump", true);
                break;
        }
    }

    public void Walk()
    {
        switch (actor.main_weapon_type)
        {
            case PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_bow_walk", false);
                break;
            case PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_walk", false);
                break;
            case PACKAGE_TYPE.WEAPON_MELEE:
            default:
                actor.PlayAnimation("anim_melee_walk", false);
                break;
        }
    }

    /// <summary>
    /// True from the start of Attack until its loop ends. A coroutine stopped from outside, or by
    /// disabling the object, skips the reset and leaves this true.
    /// </summary>
    public bool Attack_CoOn = false;
    /// <summary>
    /// The loop ends once either death flag in BattleManager is set. The flags are checked after
    /// each pass, so the first pass always runs.
    /// </summary>
    IEnumerator Attack()
    {
        Attack_CoOn = true;

        do
        {
            // The cast to Vector2 drops z, so the facing and distance tests work on the x-y plane
            // only.
            Vector2 dir = (Target.transform.position - transform.position);
            if ((dir.x < 0))
            {
                transform.rotation = Quaternion.Euler(0, 180, 0);
            }
            else
            {
                transform.rotation = Quaternion.Euler(0, 0, 0);
            }

            // Measured once, before any movement, so the walk branch and the attack branch below
            // never both run in one pass.
            float distance = Vector2.Distance(gameObject.transform.position, Target.transform.position);

            // For example, with bt_playerMoveSpeed 2 and a 0.02 s frame, the step is 0.04 units
            // along dir.
            if (distance > 0.5f)
            {
                if (m_last_anim != ANIM.WALK)
                {
                    Walk();
                    m_last_anim = ANIM.WALK;
                }
                // Translate in world space, so the 180 degree turn when facing left does not
                // flip the step.
                transform.Translate(dir.normalized * BattleManager.Instance.bt_playerMoveSpeed * Time.deltaTime, Space.World);
            }

            if (distance <= 0.5f)
            {
                float dist2 = Vector2.Distance(gameObject.transform.position, Target.transform.position);
                if (dist2 <= 0.5f)
                {
                    if (dir.x >= 0)
                    {
                        if ((Target.transform.position - transform.position).x >= 0)
                        {
                            transform.rotation = Quaternion.Euler(0, 0, 0);
                            SoundManager.Instance.PlaySound("sword");
                            // Random.Range with ints excludes the upper bound, so it gives 0, 1 or
                            // 2. That means Attack1 on two rolls in three and Attack2 on 0.
                            if (Random.Range(0, 3) != 0)
                                Attack1();
                            else
                                Attack2();
                            m_last_anim = ANIM.ATTACK;
                        }
                    }
                    else if (dir.x < 0)
                    {
                        if ((Target.transform.position - transform.position).x < 0)
                        {
                            transform.rotation = Quaternion.Euler(0, 180, 0);
                            SoundManager.Instance.PlaySound("sword");
                            if (Random.Range(0, 3) != 0)
                                Attack1();
                            else
                                Attack2();
                            m_last_anim = ANIM.ATTACK;
                        }
                    }
                }
                // The interval is read fresh for each swing, so a change to bt_attackSpeed applies
                // from the next wait. The wait is spent even when the facing test above fails.
                yield return new WaitForSeconds(BattleManager.Instance.bt_attackSpeed);
            }

            // At least one frame passes per loop, so the coroutine cannot spin inside a single
            // frame.
            yield return new WaitForSeconds(0.01f);
        }
        while (!BattleManager.Instance.bt_playerDie && !BattleManager.Instance.bt_Enemy_PlayerDie);
        // Cleared only when the loop ends on its own, which lets Attack_Start begin a new one.
        Attack_CoOn = false;
    }

    /// <summary>
    /// Reaches the target's DamageC only if the target is within 0.5 units when this is called, so
    /// a target that stepped away since the swing began takes nothing. It also turns the player to
    /// face the target.
    /// </summary>
    public void AttackDamage() //어텍시에 데미지.
    {
        Vector2 dir = (Target.transform.position - transform.position);
        if ((dir.x < 0))
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
        }
        else
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }

        float distance = Vector2.Distance(gameObject.transform.position, Target.transform.position);

        if (distance <= 0.5f)
        {
            float dist2 = Vector2.Distance(gameObject.transform.position, Target.transform.position);
            if (dist2 <= 0.5f)
            {
                if (dir.x >= 0)
                {
                    if ((Target.transform.position - transform.position).x >= 0)
                    {
                        transform.rotation = Quaternion.Euler(0, 0, 0);
                        // GetComponent runs on every hit, and a Target without
                        // Battle_EnemyPlayerMove throws here.
                        Target.GetComponent<Battle_EnemyPlayerMove>().DamageC();
                    }
                }
                else if (dir.x < 0)
                {
                    if ((Target.transform.position - transform.position).x < 0)
                    {
                        transform.rotation = Quaternion.Euler(0, 180, 0);
                        Target.GetComponent<Battle_EnemyPlayerMove>().DamageC();
                    }
                }
            }
        }
    }

    void Update() // 플레이어 체력 HP 설정.
    {
        // Image.fillAmount is clamped to 0..1, so HP pushed below zero shows an empty bar.
        playerHPBar.fillAmount = BattleManager.Instance.bt_playerCurrent_hp / BattleManager.Instance.bt_max_hp;
        playerInfo.text = "Lv " + BattleManager.Instance.bt_playerLevel + " " + BattleManager.Instance.bt_playerName;
        // "n0" rounds to a whole number with group separators; for example, 12345.6 shows as
        // 12,346 under an English culture.
        playerHpText.text = BattleManager.Instance.bt_playerCurrent_hp.ToString("n0") + "/" + BattleManager.Instance.bt_max_hp.ToString("n0");
        if (!BattleManager.Instance.bt_playerDie)
        {
            Vector3 pos = new Vector3(-2.6f, 2f, 0);   // 최소좌표
            Vector3 pos2 = new Vector3(2.6f, 3.2f, 0); //최대좌표

            // For example, a position of (3.0, 1.5) is pulled back to (2.6, 2.0). Once the player
            // is dead the clamp no longer applies.
            transform.position = new Vector3(
            Mathf.Clamp(transform.position.x, pos.x, pos2.x),
            Mathf.Clamp(transform.position.y, pos.y, pos2.y),
            transform.position.z);

        }
    }

    void LateUpdate()
    {
        if (BattleManager.Instance.bt_playerDie == true)
        {
        }
    }
    /// <summary>
    /// Resolves a hit the enemy lands on the player. A miss roll comes first, then a separate
    /// critical roll only if the miss fails, otherwise a normal hit. The result is shown as
    /// floating text and followed by the death check.
    /// </summary>
    public void DamageC()
    {
        float damageResult = 0;
        // Miss chance is (player level + 50 - enemy level - bt_miss) / 500. With both levels at 10
        // and bt_miss 0 that is 50/500, a 10% chance of zero damage. A numerator of zero or less
        // never passes.
        if (Random.Range(0.0f, 1.0f) < (BattleManager.Instance.bt_playerLevel + 50f - (BattleManager.Instance.bt_Enemy_playerLevel + BattleManager.Instance.bt_miss)) / 500f)
        {
            damageResult = 0;
        }
        else if (Random.Range(0.0f, 1.0f) < (BattleManager.Instance.bt_Enemy_playerLevel + 50f - (BattleManager.Instance.bt_playerLevel - BattleManager.Instance.bt_Enemy_critical_per)) / 1200f)
        {
            SoundManager.Instance.PlaySound("hit");
            SoundManager.Instance.PlaySound("hit");
            // Critical chance is rolled afresh as (enemy level + 50 - (player level - enemy
            // critical_per)) / 1200; levels 10 and 10 with critical_per 10 give 60/1200, or 5%.
            // The roll is doubled before defense, so a roll of 40 against defense 30 deals 50.
            damageResult = Random.Range(BattleManager.Instance.bt_Enemy_attackMin, BattleManager.Instance.bt_Enemy_attackMax) * 2 - BattleManager.Instance.bt_defense;
        }
        else
        {
            SoundManager.Instance.PlaySound("hit");
            // A normal hit deals the roll minus defense, so a roll of 40 against defense 30 deals
            // 10.
            damageResult = Random.Range(BattleManager.Instance.bt_Enemy_attackMin, BattleManager.Instance.bt_Enemy_attackMax) - BattleManager.Instance.bt_defense;
        }
        // A negative result leaves HP untouched, shows the shield and sends -1 to the damage text.
        // A result of exactly 0, a miss included, goes to the else branch and subtracts nothing.
        if (damageResult < 0)
        {
            ShieldBlock.SetActive(true);
            // Block is invoked by name 0.3 seconds later to hide the shield.
            Invoke("Block", 0.3f);
            damageResult = -1;
        }
        else
        {
            BattleManager.Instance.bt_playerCurrent_hp -= damageResult;
        }
        // The world point half a unit above the player is converted to screen pixels, so the text
        // is placed in screen space.
        GameObject clone = Instantiate(DamageText_Prefab, Camera.main.WorldToScreenPoint(this.gameObject.transform.position + new Vector3(0.0f, 0.5f, 0.0f)), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));
        clone.GetComponent<UnityEngine.UI.Text>().color = new Vector4(255, 255, 0, 255);
        clone.GetComponent<Damage_Text>().Text(damageResult);

        m_last_anim = ANIM.DAMAGE;
        Destroy(clone, 1.0f);
        // Runs after every hit, including misses and blocks.
        isDie();
    }

    public void isDie()
    {
        if (BattleManager.Instance.bt_playerCurrent_hp <= 0)
        {
            Die();
        }
    }

    public void Block()
    {
        ShieldBlock.SetActive(false);
    }

    /// <summary>
    /// Setting bt_playerDie ends the Attack loop after its current wait and stops the clamp in
    /// Update. Battle_Result reads the same flag to choose a loss or a draw.
    /// </summary>
    public void Die()
    {
        SoundManager.Instance.StopSound("BGM");
        BattleManager.Instance.bt_playerDie = true;
        m_last_anim = ANIM.DEATH;
        BattleManager.Instance.Battle_ResultView();
    }
    /// <summary>
    /// Starts Attack only when no loop is flagged as running, so repeated calls do not stack loops.
    /// </summary>
    public void Attack_Start()
    {
        if (!Attack_CoOn)
        {
            StartCoroutine("Attack");
        }
    }
}
