/*
 * Keeps the game's state in public fields and turns it into totals. Awake claims Instance,
 * switches to the invariant culture, parses the tab-separated tables from Resources, and, when a
 * save exists, overwrites the SaveData component from the PlayerPrefs JSON and copies it into
 * these fields by name before computing the totals. Update levels the hero up whenever experience
 * reaches the bar. StatCalculation rebuilds equipment and total stats from the equipped slots,
 * their effect numbers and their enchant levels. SaveGame runs the copy in the other direction and
 * writes the JSON on pause and on quit.
 */
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the whole game state: the hero, progress, currencies, gear and the data tables. Every
/// other script reads and writes it through DataManager.Instance. Saved through SaveData into
/// PlayerPrefs when the app pauses or quits, and loaded back on wake.
/// </summary>
public class DataManager : MonoBehaviour
{
    private static DataManager instance = null;

    public static DataManager Instance {
        get { return instance; }
    }

    // 저장되는 값: SaveData 와 같은 이름, 같은 타입, 같은 기본값
    public int jangbiTutorialOK = 0;

    public string playerGuild = string.Empty;
    public string playerName = string.Empty;
    public int playerGuildNumber = 0;

    public int playerTotalLevel = 0;
    public int playerBestLevel = 0;
    public int playerLevel = 0;
    public float playerAttack = 0f;
    public float playerDefense = 0f;
    public float playerMiss = 0f;
    public float playerCritical_per = 0f;
    public float playerMax_hp = 0f;
    public float playerCurrent_hp = 0f;
    public float playerAttackSpeed = 0f;
    public float playerMoveSpeed = 0f;
    /// <summary>
    /// Experience needed for the next level; Update only levels up while this is positive.
    /// </summary>
    public long exp_Max = 0;
    public long exp_Current = 0;

    public int stageFirst = 1;
    public int stageSecond = 1;

    public int bestStage = 0;

    public long totalKillMob = 0;
    public long totalUsePortion = 0;

    public long gold = 0;
    public long rune = 0;

    public int dia = 0;
    public int bossRiedTicket = 0;
    public int portionTopTicket = 0;
    public int jangbiTopTicket = 0;

    public int countryLevel = 1;

    public float playSpeed = 1;

    public int gene1 = 0;
    public int gene2 = 0;
    public int gene3 = 0;

    public int reinforce10 = 0;
    public int reinforce20 = 0;
    public int reinforce100 = 0;

    public int questLevel = 0;

    public int weaponImageNumber = 0;
    public string weaponName = string.Empty;
    /// <summary>
    /// Parallel arrays: entry i holds an effect number, which indexes weaponEffect, and its amount;
    /// StatCalculation adds each amount to the stat slot that its number maps to.
    /// </summary>
    public int[] weaponAddEffectNumber = new int[4];
    public float[] weaponAddEffectCount = new float[4];
    public int weaponMaxLevel = 0;
    public int weaponCurrentLevel = 0;
    public float weaponAttackMin = 0f;
    public float weaponAttackMax = 0f;
    public float weaponCritical = 0f;
    public float weaponAttackSpeed = 0f;

    public int shieldMaxLevel = 0;
    public int shieldCurrentLevel = 0;
    public string shieldName = string.Empty;
    public int[] shieldAddEffectNumber = new int[4];
    public float[] shieldAddEffectCount = new float[4];
    public float shieldDefense = 0f;
    public float shieldAttack = 0f;

    public int armorMaxLevel = 0;
    public int armorCurrentLevel = 0;
    public string armorName = string.Empty;
    public int[] armorAddEffectNumber = new int[4];
    public float[] armorAddEffectCount = new float[4];
    public float armorDefense = 0f;
    public float armorHp = 0f;

    public int shoesMaxLevel = 0;
    public int shoesCurrentLevel = 0;
    public float shoesMiss = 0f;
    public string shoesName = string.Empty;
    public int[] shoesAddEffectNumber = new int[4];
    public float[] shoesAddEffectCount = new float[4];

    public int ring1MaxLevel = 0;
    public int ring1CurrentLevel = 0;
    public string ring1Name = string.Empty;
    /// <summary>
    /// Rings and the amulet have five effect entries and the other pieces four; AddEffect walks
    /// whatever length each array has.
    /// </summary>
    public int[] ring1AddEffectNumber = new int[5];
    public float[] ring1AddEffectCount = new float[5];

    public int ring2MaxLevel = 0;
    public int ring2CurrentLevel = 0;
    public string ring2Name = string.Empty;
    public int[] ring2AddEffectNumber = new int[5];
    public float[] ring2AddEffectCount = new float[5];

    public int amuletMaxLevel = 0;
    public int amuletCurrentLevel = 0;
    public string amuletName = string.Empty;
    public int[] amuletAddEffectNumber = new int[5];
    public float[] amuletAddEffectCount = new float[5];

    /// <summary>
    /// The Inven_ fields have the same layout as the equipped ones, but StatCalculation never reads
    /// them, so they do not change the totals.
    /// </summary>
    public int Inven_weaponImageNumber = 0;
    public string Inven_weaponName = string.Empty;
    public int[] Inven_weaponAddEffectNumber = new int[4];
    public float[] Inven_weaponAddEffectCount = new float[4];
    public int Inven_weaponMaxLevel = 0;
    public int Inven_weaponCurrentLevel = 0;
    public float Inven_weaponAttackMin = 0f;
    public float Inven_weaponAttackMax = 0f;
    public float Inven_weaponCritical = 0f;
    public float Inven_weaponAttackSpeed = 0f;

    public int Inven_shieldMaxLevel = 0;
    public int Inven_shieldCurrentLevel = 0;
    public string Inven_shieldName = string.Empty;
    public int[] Inven_shieldAddEffectNumber = new int[4];
    public float[] Inven_shieldAddEffectCount = new float[4];
    public float Inven_shieldDefense = 0f;
    public float Inven_shieldAttack = 0f;

    public int Inven_armorMaxLevel = 0;
    public int Inven_armorCurrentLevel = 0;
    public string Inven_armorName = string.Empty;
    public int[] Inven_armorAddEffectNumber = new int[4];
    public float[] Inven_armorAddEffectCount = new float[4];
    public float Inven_armorDefense = 0f;
    public float Inven_armorHp = 0f;

    public int Inven_shoesMaxLevel = 0;
    public int Inven_shoesCurrentLevel = 0;
    public float Inven_shoesMiss = 0f;
    public string Inven_shoesName = string.Empty;
    public int[] Inven_shoesAddEffectNumber = new int[4];
    public float[] Inven_shoesAddEffectCount = new float[4];

    public int Inven_ringMaxLevel = 0;
    public int Inven_ringCurrentLevel = 0;
    public string Inven_ringName = string.Empty;
    public int[] Inven_ringAddEffectNumber = new int[5];
    public float[] Inven_ringAddEffectCount = new float[5];
    public float Inven_ringAttack = 0f;
    public float Inven_ringDefense = 0f;
    public float Inven_ringCritical = 0f;
    public float Inven_ringMiss = 0f;
    public float Inven_ringHp = 0f;
    public float Inven_ringAttackSpeed = 0f;

    public int Inven_ring2MaxLevel = 0;
    public int Inven_ring2CurrentLevel = 0;
    public string Inven_ring2Name = string.Empty;
    public int[] Inven_ring2AddEffectNumber = new int[5];
    public float[] Inven_ring2AddEffectCount = new float[5];
    public float Inven_ring2Attack = 0f;
    public float Inven_ring2Defense = 0f;
    public float Inven_ring2Critical = 0f;
    public float Inven_ring2Miss = 0f;
    public float Inven_ring2Hp = 0f;
    public float Inven_ring2AttackSpeed = 0f;

    public int Inven_amuletMaxLevel = 0;
    public int Inven_amuletCurrentLevel = 0;
    public string Inven_amuletName = string.Empty;
    public int[] Inven_amuletAddEffectNumber = new int[5];
    public float[] Inven_amuletAddEffectCount = new float[5];
    public float Inven_amuletAttack = 0f;
    public float Inven_amuletDefense = 0f;
    public float Inven_amuletCritical = 0f;
    public float Inven_amuletMiss = 0f;
    public float Inven_amuletHp = 0f;
    public float Inven_amuletAttackSpeed = 0f;

    public int[] S_Portion = new int[7];
    public int[] N_Portion = new int[7];
    public int[] L_Portion = new int[7];

    public int Lock_Inven_weapon = 0;
    public int Lock_Inven_shied = 0;
    public int Lock_Inven_armor = 0;
    public int Lock_Inven_shoes = 0;
    public int Lock_Inven_amulet = 0;
    public int Lock_Inven_ring1 = 0;
    public int Lock_Inven_ring2 = 0;

    // 능력치 합계: 기본 + 장비 + 물약
    public float attackMin;
    public float attackMax;
    public float defense;
    public float miss;
    public float critical_per;
    public float max_hp;
    /// <summary>
    /// Seconds between two swings, so a smaller value attacks faster.
    /// </summary>
    public float attackSpeed;
    /// <summary>
    /// expUp and goldUp are set from slots 9 and 8 by StatCalculation; the buff_ values are not
    /// touched in this class.
    /// </summary>
    public float expUp;
    public float goldUp;
    public float buff_expUp;
    public float buff_goldUp;

    // 장비 합계
    public float JangbiAttackMin;
    /// <summary>
    /// Rebuilt from scratch by StatCalculation; BattleManager copies them when it registers the
    /// hero.
    /// </summary>
    public float JangbiAttackMax;
    public float JangbiDefense;
    public float JangbiMiss;
    public float JangbiCritical_per;
    public float JangbiAttackSpeed;
    public float JangbiHp;

    // 물약 버프
    public float PortionAttack;
    /// <summary>
    /// Added to the totals by StatCalculation and zeroed by PlayerStatStart.
    /// </summary>
    public float PortionDefense;
    public float PortionMiss;
    public float PortionCritical_per;
    public float PortionAttackSpeed;
    public float PortionHp;

    /// <summary>
    /// 0 field, 1 boss raid, 2 potion tower, 3 equipment tower, 4 no mode buttons, 99 switching.
    /// </summary>
    public int ModeNumber = 0;
    public int BossReidStage = 1;
    public int PortionTopStage = 1;
    public int JangbiTopStage = 1;
    /// <summary>
    /// Slot on view: 0 weapon, 1 shield, 2 armor, 3 shoes, 4 amulet, 5 ring1, 6 ring2.
    /// </summary>
    public int Jangbi_Change_number = 0;
    public int SacrificeCount = 0;
    public int AutoBossMode = 0;
    public bool player_die = false;
    public bool player_TopDie = false;
    public bool YongariOn = false;
    public bool AutoPortionOn = false;
    public bool AutoSacrificeOn = false;
    public bool GangwhaViewUseJangbi = false;
    public bool GangwhaViewInvenJangbi = false;
    public string android_ID = string.Empty;

    // 데이터 테이블 (Resources 의 텍스트 파일, 한 줄에 한 행, 탭으로 칸을 나눔)
    public string[,] enemyData;
    /// <summary>
    /// Each table holds raw strings by row and column; cells beyond the end of a short row stay
    /// null.
    /// </summary>
    public string[,] bossEnemyData;
    public string[,] topEnemyData;
    public string[,] questData;
    public string[,] weaponData;
    public string[,] shieldData;
    public string[,] armorData;
    public string[,] shoesData;
    public string[,] ringData;
    public string[,] ring2Data;
    public string[,] amuletData;
    /// <summary>
    /// The only table that is parsed to numbers, once at load.
    /// </summary>
    public long[,] countryLevelData;

    public GameObject MessagePanel;
    public Text MessageBoxText;
    public GameObject MessageText_Prefab;
    /// <summary>
    /// Set in MainScene; Jangbi_random calls through it.
    /// </summary>
    public GachaManager Gacha;

    // 효과 번호가 더해지는 능력치 칸: 0 공격, 1 최대공격, 2 최소공격, 3 방어, 4 회피, 5 치명, 6 체력,
    // 7 공격속도, 8 골드 %, 9 경험치 % (7 부터는 강화 배율을 받지 않음)
    static readonly int[] weaponEffect = { 1, 2, 5, 7, 8, 9, 3, 4, 6 };
    /// <summary>
    /// The index is the effect number and the value is the stat slot: shield effect 1 lands in slot
    /// 3 and effect 2 in slot 8. Effect numbers must stay below each table's length for AddEffect's
    /// lookup.
    /// </summary>
    static readonly int[] shieldEffect = { 0, 3, 8, 9, 4, 5, 6 };
    static readonly int[] armorEffect = { 6, 3, 8, 9, 0, 4, 5 };
    static readonly int[] shoesEffect = { 4, 8, 9, 0, 3, 5, 6 };
    static readonly int[] ringEffect = { 0, 3, 4, 5, 6, 7, 8, 9 };
    /// <summary>
    /// Ten stat slots, reused and zeroed at the start of every StatCalculation.
    /// </summary>
    float[] effectSum = new float[10];

    void Awake()
    {
        // Only the first DataManager takes Instance and loads; a later one returns before reading
        // anything.
        if (instance != null)
            return;
        instance = this;

        // The tables hold dot decimals: every number the game parses reads the same on any device.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The tables load before the save and the totals, so they are ready before anything reads
        // them.
        enemyData = Table("enemyData");
        bossEnemyData = Table("bossEnemyData");
        topEnemyData = Table("topEnemyData");
        questData = Table("questData");
        weaponData = Table("weaponData");
        shieldData = Table("shieldData");
        armorData = Table("armorData");
        shoesData = Table("shoesData");
        ringData = Table("ringData");
        ring2Data = Table("ring2Data");
        amuletData = Table("amuletData");
        string[,] country = Table("countryLevelData");
        // Same shape as the text table, with each cell parsed as a long under the invariant
        // culture set above.
        countryLevelData = new long[country.GetLength(0), country.GetLength(1)];
        for (int i = 0; i < country.GetLength(0); i++)
            for (int j = 0; j < country.GetLength(1); j++)
                countryLevelData[i, j] = long.Parse(country[i, j]);

        // Without a save, the field initializers above are the starting state.
        if (PlayerPrefs.HasKey("SaveData"))
        {
            // The JSON overwrites SaveData first and Copy then moves its values into these fields,
            // so keys missing from the JSON keep SaveData's own values.
            JsonUtility.FromJsonOverwrite(PlayerPrefs.GetString("SaveData"), GetComponent<SaveData>());
            Copy(false);
        }
        // Totals are computed once at wake, whether or not a save was loaded.
        StatCalculation();
    }

    string[,] Table(string name)
    {
        // Trim drops the trailing line break so that no empty last row appears; the column count
        // comes from the first row.
        string[] rows = Resources.Load<TextAsset>(name).text.Trim().Split('\n');
        string[,] table = new string[rows.Length, rows[0].Split('\t').Length];
        for (int i = 0; i < rows.Length; i++)
        {
            // TrimEnd removes the carriage return that CRLF files leave on each row; a row shorter
            // than the first leaves its last cells null.
            string[] cells = rows[i].TrimEnd('\r').Split('\t');
            for (int j = 0; j < cells.Length; j++)
                table[i, j] = cells[j];
        }
        return table;
    }

    /// <summary>
    /// Copies every field that SaveData and DataManager share by name, into SaveData when saving.
    /// </summary>
    void Copy(bool toSave)
    {
        SaveData save = GetComponent<SaveData>();
        foreach (FieldInfo field in typeof(SaveData).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            // GetField finds public fields by name, and SaveData fields that have no DataManager
            // field of that name are skipped.
            FieldInfo same = typeof(DataManager).GetField(field.Name);
            if (same == null)
                continue;
            // Values are assigned as they are, so arrays end up as the same array objects on both
            // components.
            if (toSave)
                field.SetValue(save, same.GetValue(this));
            else
                same.SetValue(this, field.GetValue(save));
        }
    }

    void SaveGame()
    {
        // The fields are copied into SaveData before it is serialized, so the JSON holds the
        // current state.
        Copy(true);
        PlayerPrefs.SetString("SaveData", JsonUtility.ToJson(GetComponent<SaveData>()));
        PlayerPrefs.Save();
    }

    void OnApplicationPause(bool pause)
    {
        // Only the pause itself saves; resuming sends false, which does nothing here.
        if (pause)
            SaveGame();
    }

    void OnApplicationQuit()
    {
        SaveGame();
    }

    /// <summary>
    /// Level-up: every level above the current one grows the base stats and the exp bar.
    /// </summary>
    void Update()
    {
        // A bar of zero or below skips leveling; with zero, the loop below would never end, since
        // subtracting zero never brings the experience under the bar.
        if (exp_Max <= 0 || exp_Current < exp_Max)
            return;
        // Several levels can be gained in one frame: experience 250 with a bar of 100 leaves 150
        // and a new bar of 160, which stops the loop.
        while (exp_Current >= exp_Max)
        {
            exp_Current -= exp_Max;
            playerLevel++;
            playerAttack += 3;
            playerDefense += 1;
            playerMiss += 1;
            playerCritical_per += 1;
            playerMax_hp += 20;
            // Integer math: a bar of 100 becomes 100 * 11 / 10 + 50 = 160, then 226, so each level
            // adds a tenth plus 50.
            exp_Max = exp_Max * 11 / 10 + 50;
        }
        if (playerLevel > playerBestLevel)
            playerBestLevel = playerLevel;
        // Totals are recomputed only when at least one level was gained.
        StatCalculation();
    }

    /// <summary>
    /// A new hero of the guild: level 1 with the starting stats. Gear, currencies and progress stay
    /// with the guild.
    /// </summary>
    public void PlayerStatStart()
    {
        // Each new hero takes the next guild number.
        playerGuildNumber++;
        playerLevel = 1;
        // The best level only rises, so returning to level 1 keeps an earlier record.
        if (playerBestLevel < 1)
            playerBestLevel = 1;
        exp_Current = 0;
        exp_Max = 100;
        playerAttack = 12f;
        playerDefense = 3f;
        playerMiss = 0f;
        playerCritical_per = 0f;
        playerMax_hp = 150f;
        playerAttackSpeed = 1f;
        playerMoveSpeed = 1f;
        player_die = false;
        player_TopDie = false;
        YongariOn = false;
        // The potion buffs are cleared before the totals are rebuilt, so the new hero starts
        // without them.
        PortionAttack = 0f;
        PortionDefense = 0f;
        PortionMiss = 0f;
        PortionCritical_per = 0f;
        PortionAttackSpeed = 0f;
        PortionHp = 0f;
        StatCalculation();
        // HP is filled after StatCalculation so that it uses the new max_hp, equipment included.
        playerCurrent_hp = max_hp;
    }

    /// <summary>
    /// Recomputes every total from scratch: the equipped gear scaled by its enchant level, as the
    /// equipment screen shows it, then base + equipment + potion.
    /// </summary>
    public void StatCalculation()
    {
        // effectSum accumulates across the AddEffect calls, so it is zeroed first.
        for (int i = 0; i < effectSum.Length; i++)
            effectSum[i] = 0f;
        AddEffect(weaponEffect, weaponAddEffectNumber, weaponAddEffectCount, weaponCurrentLevel);
        AddEffect(shieldEffect, shieldAddEffectNumber, shieldAddEffectCount, shieldCurrentLevel);
        AddEffect(armorEffect, armorAddEffectNumber, armorAddEffectCount, armorCurrentLevel);
        AddEffect(shoesEffect, shoesAddEffectNumber, shoesAddEffectCount, shoesCurrentLevel);
        AddEffect(ringEffect, ring1AddEffectNumber, ring1AddEffectCount, ring1CurrentLevel);
        AddEffect(ringEffect, ring2AddEffectNumber, ring2AddEffectCount, ring2CurrentLevel);
        // The amulet uses the same table of stat slots as the rings.
        AddEffect(ringEffect, amuletAddEffectNumber, amuletAddEffectCount, amuletCurrentLevel);

        // Shield attack is scaled by the shield's own level and added to both ends of the attack
        // range.
        float shieldAtk = shieldAttack * Enchant(shieldCurrentLevel);
        // Min attack takes slots 0 and 2 and max attack takes slots 0 and 1, so a flat attack
        // effect raises both.
        JangbiAttackMin = weaponAttackMin * Enchant(weaponCurrentLevel) + shieldAtk + effectSum[0] + effectSum[2];
        JangbiAttackMax = weaponAttackMax * Enchant(weaponCurrentLevel) + shieldAtk + effectSum[0] + effectSum[1];
        JangbiDefense = shieldDefense * Enchant(shieldCurrentLevel) + armorDefense * Enchant(armorCurrentLevel) + effectSum[3];
        JangbiMiss = shoesMiss * Enchant(shoesCurrentLevel) + effectSum[4];
        JangbiCritical_per = weaponCritical * Enchant(weaponCurrentLevel) + effectSum[5];
        JangbiHp = armorHp * Enchant(armorCurrentLevel) + effectSum[6];
        // Speed effects are subtracted because a smaller value swings faster.
        JangbiAttackSpeed = weaponAttackSpeed - effectSum[7];
        goldUp = effectSum[8];
        expUp = effectSum[9];

        // Example: base attack 12 plus equipment min 8 plus potion 0 gives an attackMin of 20.
        attackMin = playerAttack + JangbiAttackMin + PortionAttack;
        attackMax = playerAttack + JangbiAttackMax + PortionAttack;
        defense = playerDefense + JangbiDefense + PortionDefense;
        miss = playerMiss + JangbiMiss + PortionMiss;
        critical_per = playerCritical_per + JangbiCritical_per + PortionCritical_per;
        max_hp = playerMax_hp + JangbiHp + PortionHp;
        attackSpeed = playerAttackSpeed + JangbiAttackSpeed + PortionAttackSpeed;
    }

    // 강화 배율: +5 는 1.25 배, +10 은 2 배
    static float Enchant(int level)
    {
        // Level 0 gives 1 and level 3 gives 1.09; the level is squared, so a negative level scales
        // like its positive value.
        return level * level * 0.01f + 1;
    }

    void AddEffect(int[] stat, int[] number, float[] count, int level)
    {
        for (int i = 0; i < number.Length; i++)
        {
            // The effect number picks the stat slot through the piece's table: weapon effect 2
            // maps to slot 5 and is scaled by the enchant, while weapon effect 3 maps to slot 7
            // and is added unscaled. An empty entry with amount 0 adds nothing.
            int s = stat[number[i]];
            effectSum[s] += s >= 7 ? count[i] : count[i] * Enchant(level);
        }
    }

    /// <summary>
    /// A field drop: rolls an item into the inventory as the gem draw does, free of charge.
    /// </summary>
    public void Jangbi_random()
    {
        // Depends on Gacha having been assigned.
        Gacha.Gacha_random();
    }

    public void MessageBox(string message)
    {
        MessageBoxText.text = message;
        // The panel stays open until something closes it; a second call just replaces the text.
        MessagePanel.SetActive(true);
    }

    /// <summary>
    /// A floating notice under the HUD that goes away after two seconds.
    /// </summary>
    public void InfoMessage(string message)
    {
        // Each call makes a new copy, so several notices can be on screen at once.
        GameObject info = Instantiate(MessageText_Prefab);
        info.GetComponent<MessageText>().Text(message);
        Destroy(info, 2f);
    }
}
