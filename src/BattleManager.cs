/*
 * Sets up and restarts a duel between the current hero and a copy of it. Battle_Setting first
 * snapshots the hero's stats from DataManager through PlayerStatLoadView, derives the combat stats
 * for the chosen mode and copies them to the opponent. It then resets the time, HP, death flags,
 * positions and result panel before restarting both fighters' attack loops. All of this state
 * lives in public fields reached through Instance, and Player, EnemyPlayer and ResultPanel must be
 * assigned before Battle_Setting runs.
 */
using UnityEngine;

/// <summary>
/// The duel between the registered hero and its opponent. bt_modeNumber 1 fights with the base
/// stats (신체전투), 2 with base + equipment (장비전투). No opponents' server exists, so the
/// opponent is the registered hero's mirror.
/// </summary>
public class BattleManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, and null until a BattleManager wakes.
    /// </summary>
    private static BattleManager instance = null;

    public static BattleManager Instance {
        get { return instance; }
    }

    public int bt_modeNumber = 1;
    public float BattleTime;
    public float PlayerDefenceTemp;
    public float EnemyDefenceTemp;
    public bool bt_playerDie = false;
    public bool bt_Enemy_PlayerDie = false;

    // 등록 용사
    public string bt_playerGuild = string.Empty;
    /// <summary>
    /// These registration fields are written only by PlayerStatLoadView, so they hold the values
    /// from the last registration until it runs again.
    /// </summary>
    public string bt_playerName = string.Empty;
    public int bt_playerGuildNumber;
    public int bt_playerLevel;
    public float bt_playerAttack;
    public float bt_playerDefense;
    public float bt_playerMiss;
    public float bt_playerCritical_per;
    public float bt_playerAttackSpeed;
    public float bt_playerMax_hp;
    public float bt_playerMoveSpeed;
    public float bt_JangbiAttackMin;
    public float bt_JangbiAttackMax;
    public float bt_JangbiDefense;
    public float bt_JangbiMiss;
    public float bt_JangbiCritical_per;
    public float bt_JangbiAttackSpeed;
    public float bt_JangbiHp;

    // 전투 능력치
    public float bt_attackMin;
    /// <summary>
    /// The combat values are set by Battle_Setting from the registration fields, with the mode
    /// deciding whether equipment counts.
    /// </summary>
    public float bt_attackMax;
    public float bt_defense;
    public float bt_miss;
    public float bt_critical_per;
    public float bt_attackSpeed;
    public float bt_max_hp;
    public float bt_playerCurrent_hp;

    // 상대 용사
    public string bt_Enemy_playerGuild = string.Empty;
    /// <summary>
    /// The opponent's fields are copies of the hero's combat values, filled in Battle_Setting.
    /// </summary>
    public string bt_Enemy_playerName = string.Empty;
    public int bt_Enemy_playerGuildNumber;
    public int bt_Enemy_playerLevel;
    public float bt_Enemy_attackMin;
    public float bt_Enemy_attackMax;
    public float bt_Enemy_defense;
    public float bt_Enemy_miss;
    public float bt_Enemy_critical_per;
    public float bt_Enemy_attackSpeed;
    public float bt_Enemy_max_hp;
    public float bt_Enemy_playerCurrent_hp;
    public float bt_Enemy_playerMoveSpeed;

    public Battle_PlayerMove Player;
    public Battle_EnemyPlayerMove EnemyPlayer;
    public GameObject ResultPanel;

    void Awake()
    {
        // A later BattleManager returns here without taking Instance.
        if (instance != null)
            return;
        instance = this;
    }

    /// <summary>
    /// Registers the current hero: name, guild, level, base and equipment stats.
    /// </summary>
    public void PlayerStatLoadView()
    {
        // Reads DataManager.Instance, so the data manager must have woken before this runs.
        bt_playerGuild = DataManager.Instance.playerGuild;
        bt_playerName = DataManager.Instance.playerName;
        bt_playerGuildNumber = DataManager.Instance.playerGuildNumber;
        bt_playerLevel = DataManager.Instance.playerLevel;
        bt_playerAttack = DataManager.Instance.playerAttack;
        bt_playerDefense = DataManager.Instance.playerDefense;
        bt_playerMiss = DataManager.Instance.playerMiss;
        bt_playerCritical_per = DataManager.Instance.playerCritical_per;
        bt_playerAttackSpeed = DataManager.Instance.playerAttackSpeed;
        bt_playerMax_hp = DataManager.Instance.playerMax_hp;
        bt_playerMoveSpeed = DataManager.Instance.playerMoveSpeed;
        bt_JangbiAttackMin = DataManager.Instance.JangbiAttackMin;
        bt_JangbiAttackMax = DataManager.Instance.JangbiAttackMax;
        bt_JangbiDefense = DataManager.Instance.JangbiDefense;
        bt_JangbiMiss = DataManager.Instance.JangbiMiss;
        bt_JangbiCritical_per = DataManager.Instance.JangbiCritical_per;
        bt_JangbiAttackSpeed = DataManager.Instance.JangbiAttackSpeed;
        bt_JangbiHp = DataManager.Instance.JangbiHp;
    }

    public void Battle_Setting()
    {
        // Registration runs first, so every duel starts from the hero's current stats.
        PlayerStatLoadView();
        // 1 신체전투: 기본 능력치만, 2 장비전투: 기본 + 장비
        float jangbi = bt_modeNumber == 2 ? 1f : 0f;
        // Example: attack 12 with equipment min 5 and max 9 gives a range of 12 to 12 in mode 1
        // and 17 to 21 in mode 2; any mode other than 2 counts base stats only.
        bt_attackMin = bt_playerAttack + bt_JangbiAttackMin * jangbi;
        bt_attackMax = bt_playerAttack + bt_JangbiAttackMax * jangbi;
        bt_defense = bt_playerDefense + bt_JangbiDefense * jangbi;
        bt_miss = bt_playerMiss + bt_JangbiMiss * jangbi;
        bt_critical_per = bt_playerCritical_per + bt_JangbiCritical_per * jangbi;
        bt_attackSpeed = bt_playerAttackSpeed + bt_JangbiAttackSpeed * jangbi;
        bt_max_hp = bt_playerMax_hp + bt_JangbiHp * jangbi;

        // The opponent mirrors the hero field for field, move speed included, so both sides start
        // even.
        bt_Enemy_playerGuild = bt_playerGuild;
        bt_Enemy_playerName = bt_playerName;
        bt_Enemy_playerGuildNumber = bt_playerGuildNumber;
        bt_Enemy_playerLevel = bt_playerLevel;
        bt_Enemy_attackMin = bt_attackMin;
        bt_Enemy_attackMax = bt_attackMax;
        bt_Enemy_defense = bt_defense;
        bt_Enemy_miss = bt_miss;
        bt_Enemy_critical_per = bt_critical_per;
        bt_Enemy_attackSpeed = bt_attackSpeed;
        bt_Enemy_max_hp = bt_max_hp;
        bt_Enemy_playerMoveSpeed = bt_playerMoveSpeed;

        // BattleTime restarts at 100 for each duel, and the defence temps keep each side's
        // starting defense.
        BattleTime = 100f;
        PlayerDefenceTemp = bt_defense;
        EnemyDefenceTemp = bt_Enemy_defense;
        // Both sides start at full HP with their death flags cleared.
        bt_playerCurrent_hp = bt_max_hp;
        bt_Enemy_playerCurrent_hp = bt_Enemy_max_hp;
        bt_playerDie = false;
        bt_Enemy_PlayerDie = false;

        // The fighters are placed 4 units apart at the same height.
        Player.transform.position = new Vector3(-2f, 2.6f, 0);
        EnemyPlayer.transform.position = new Vector3(2f, 2.6f, 0);
        // A result panel left open from the previous duel is closed.
        ResultPanel.SetActive(false);
        // A duel left mid-fight stopped both loops with Attack_CoOn still set.
        Player.StopCoroutine("Attack");
        EnemyPlayer.StopCoroutine("Attack");
        // The flags are cleared after the stops and before Attack_Start, so Attack_Start sees both
        // sides as idle.
        Player.Attack_CoOn = false;
        EnemyPlayer.Attack_CoOn = false;
        Player.Attack_Start();
        EnemyPlayer.Attack_Start();
    }

    /// <summary>Opened at each death, so a second death in the same duel reads both flags again.</summary>
    public void Battle_ResultView()
    {
        // Closing the panel first makes the next line an inactive-to-active change even when the
        // panel is already open, so its OnEnable runs again.
        ResultPanel.SetActive(false);
        ResultPanel.SetActive(true);
    }
}
