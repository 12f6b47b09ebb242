/*
 * Runs one enemy in a 2D scene. It creates an HP bar and a level/name label that follow it on
 * screen, walks toward the "Player"-tagged object, and strikes it on a timed loop while within 0.5
 * units. Damage rolls the player's hit against this enemy from shared DataManager stats, knocks
 * the enemy back and calls Die at zero HP. Die pays out experience, gold and random drops, then
 * Clear destroys the bar, the label and the enemy. Update relies on Start having found the player
 * and created both HUD objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyFSM : MonoBehaviour
{
    public int enemyLevel;

    public float enemyAttack;
    public float enemyDefense;
    public float enemyMiss;
    public float enemyCritical_per;
    public float enemyMax_hp;
    public float enemyAttackSpeed;

    public long enemyExp;
    public long enemyGold;


    public float enemyCurrent_hp;
    public float enemyMoveSPeed;

    public string enemyName = string.Empty;

    public int EnemyLevelPoint = 1;

    protected int[] EnemyLevelPointArray = new int[7];

    protected GameObject player;

    public GameObject Idle_motion;
    public GameObject attack_motion;
    public GameObject HUD_barPrefab;
    protected GameObject enemyHPBar;
    public GameObject DamageText_Prefab;
    public GameObject InfoText_Prefab;
    protected GameObject Info;

    public GameObject Coin_Prefab;
    public GameObject Rune_Prefab;
    public GameObject ItemBox_Prefab;


    // Each enemy type's own Awake hides this one, so it calls base.Awake() first.
    protected void Awake()
    {
        gameObject.GetComponent<Transform>().SetParent(GameObject.Find("EnemyBox").GetComponent<Transform>());
    }


    void Start()
    {
        // Start resets current HP to the maximum, so any current-HP value set in the Inspector is
        // overwritten.
        enemyCurrent_hp = enemyMax_hp;

        enemyHPBar = Instantiate(Resources.Load("Prefab/HPBar"), transform.position + new Vector3(0, 0.4f, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        Info = Instantiate(Resources.Load("Prefab/Info_Text"), transform.position + new Vector3(0, 0.51f, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        player = GameObject.FindGameObjectWithTag("Player");

        // Started by name, so the loop runs until its while-condition fails or the object is
        // destroyed.
        StartCoroutine("Attack");
    }

    void Update()
    {
        Vector2 dir = (player.transform.position - transform.position);

        // A 180-degree Y rotation mirrors the enemy whenever the player is to its right.
        if (dir.x > 0)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
        }
        else
        {
            transform.rotation = Quaternion.Euler(0, 0f, 0);
        }


        float distance = Vector2.Distance(gameObject.transform.position, player.transform.position);

        // It stops approaching at 0.5 units, the same range Attack uses, so it halts where it can
        // strike.
        if (distance > 0.5f)
        {
            // Space.World keeps the mirrored rotation from reversing the movement direction.
            transform.Translate(dir.normalized * enemyMoveSPeed * Time.deltaTime, Space.World);
        }


        enemyHPBar.GetComponent<Hpbar>().HP(enemyMax_hp, enemyCurrent_hp);
        Info.GetComponent<InfoText>().Text("<color=\"#0000ff\">Lv " + enemyLevel + " " + enemyName + "</Color>");
    }

    private void LateUpdate()
    {
        // The bar and label are moved in LateUpdate, after Update's movement, so they match this
        // frame's position. The offsets match the spawn offsets used in Start.
        enemyHPBar.transform.position = Camera.main.WorldToScreenPoint(gameObject.transform.position + new Vector3(0, 0.4f, 0));
        Info.transform.position = Camera.main.WorldToScreenPoint(gameObject.transform.position + new Vector3(0, 0.51f, 0));
    }

    IEnumerator Attack()
    {
        // The loop polls every 0.01 s. After a hit it waits 0.1 s in the attack pose plus
        // enemyAttackSpeed, so with enemyAttackSpeed 1 hits land about 1.11 s apart.
        do
        {
            float distance = Vector2.Distance(this.gameObject.transform.position, player.transform.position);

            if (distance <= 0.5f)
            {
                player.GetComponent<PlayerMoveNew>().Damage(this.gameObject);
                Idle_motion.SetActive(false);
                attack_motion.SetActive(true);
                yield return new WaitForSeconds(0.1f);
                Idle_motion.SetActive(true);
                attack_motion.SetActive(false);

                yield return new WaitForSeconds(enemyAttackSpeed);

            }

            yield return new WaitForSeconds(0.01f);

        } while (!DataManager.Instance.player_die && !DataManager.Instance.player_TopDie);

    }

    public void Damage()
    {
        float damage = 0;

        // Evasion chance is ((enemyLevel + 50) - (playerLevel + enemyMiss)) / 500. For example,
        // enemy level 10, player level 20 and enemyMiss 5 give 35/500, which is 7%.
        if (Random.Range(0f, 1f) < ((enemyLevel + 50f) - (DataManager.Instance.playerLevel + enemyMiss)) / 500.0f) //회피
        {
            damage = 0;
        }
        else if (Random.Range(0f, 1f) < (DataManager.Instance.playerLevel + 50f - (enemyLevel - DataManager.Instance.critical_per)) / 1200.0f) //치명타
        {
            // The crit chance in the else-if is (playerLevel + 50 - (enemyLevel - critical_per)) /
            // 1200, rolled only after evasion fails. Player 20, enemy 10 and critical_per 5 give
            // 65/1200, about 5.4%.
            SoundManager.Instance.PlaySound("hit");
            SoundManager.Instance.PlaySound("hit");
            // The float Random.Range includes both ends, so the + 1 widens the roll. With
            // attackMin 10, attackMax 20 and defense 5, a crit deals 15 to 37.
            damage = Random.Range(DataManager.Instance.attackMin, DataManager.Instance.attackMax + 1f) * 2 - enemyDefense;
        }
        else
        {
            SoundManager.Instance.PlaySound("hit");
            damage = Random.Range(DataManager.Instance.attackMin, DataManager.Instance.attackMax + 1f) - enemyDefense;
        }

        // A negative result is shown as -1 and leaves HP untouched. A dodge's 0 subtracts nothing.
        if (damage < 0f)
        {
            damage = -1;
        }
        else
        {
            enemyCurrent_hp -= damage;
        }

        GameObject clone = Instantiate(Resources.Load("Prefab/Damage_Text"), Camera.main.WorldToScreenPoint(gameObject.transform.position + new Vector3(0, 0.5f, 0)), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
        clone.GetComponent<Damage_Text>().Text(damage);

        Destroy(clone, 1f);


        Vector2 dir = (player.transform.position - transform.position);
        // Knockback subtracts the whole offset to the player. An enemy 0.5 left of the player ends
        // up 1.0 away.
        this.transform.position -= new Vector3(dir.x, dir.y, 0);

        if(!DataManager.Instance.player_die)
        {
            // While the player lives, knockback is clamped to x in [-2.6, 2.6] and y in [2.0,
            // 3.2].
            Vector3 min = new Vector3(-2.6f, 2.0f, 0.0f);
            Vector3 max = new Vector3(2.6f, 3.20f, 0.0f);

            transform.position = new Vector3(Mathf.Clamp(transform.position.x, min.x, max.x), Mathf.Clamp(transform.position.y, min.y, max.y), transform.position.z);
        }

        Idle_motion.GetComponent<SpriteRenderer>().color = new Vector4(255, 0, 0, 255);
        // Color is invoked by name 0.1 s later to undo the red tint.
        Invoke("Color", 0.1f);

        if (enemyCurrent_hp <= 0)
        {
            Die();
        }
    }

    public void Color()
    {
        Idle_motion.GetComponent<SpriteRenderer>().color = new Vector4(255, 255, 255, 255);
    }

    public void Die()
    {
        // The bonus is a percentage truncated by the long cast. For example, 100 exp with expUp 10
        // and buff_expUp 5 gives 100 + 15 = 115.
        DataManager.Instance.exp_Current += enemyExp + (long)(enemyExp * ((DataManager.Instance.expUp + DataManager.Instance.buff_expUp) * 0.01f));
        DataManager.Instance.gold += enemyGold + (long)(enemyGold * ((DataManager.Instance.goldUp + DataManager.Instance.buff_goldUp) * 0.01f));

        DataManager.Instance.totalKillMob++;

        GameObject clone = Instantiate(Resources.Load("Prefab/Coin"), Camera.main.WorldToScreenPoint(gameObject.transform.position + new Vector3(0, 0.3f, 0)), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
        Destroy(clone, 1f);

        // The int Random.Range excludes its max, so this is a 1-in-25 chance (4%) of 1 to 5 runes.
        if(Random.Range(0, 25) == 0)
        {
            DataManager.Instance.rune += Random.Range(1, 6);
            GameObject clone_Rune = Instantiate(Resources.Load("Prefab/Rune"), Camera.main.WorldToScreenPoint(gameObject.transform.position + new Vector3(0, 0.3f, 0)), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
            Destroy(clone_Rune, 1f);
        }

        // This is an independent 1-in-20 (5%) roll for an item box.
        if (Random.Range(0, 20) == 0)
        {
            DataManager.Instance.Jangbi_random();
            GameObject clone_itemBox = Instantiate(Resources.Load("Prefab/ItemBox"), Camera.main.WorldToScreenPoint(gameObject.transform.position + new Vector3(0, 0.3f, 0)), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
            Destroy(clone_itemBox, 1f);
        }


        Clear();
    }

    public void Clear()
    {
        // The bar and label were instantiated without a parent, so they must be destroyed
        // separately from the enemy.
        Destroy(enemyHPBar);
        Destroy(Info);

        Destroy(this.gameObject);
    }
}
