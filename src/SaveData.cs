/*
 * Holds player progress values with their starting defaults in public fields, which Unity
 * serializes for a MonoBehaviour. It covers settings and tutorial flags, the hero's stats and
 * experience, appearance indices, best records with the hero text beside them, lifetime counters,
 * currencies and tickets, and the quest level. It also holds the equipped gear, an Inven_ copy of
 * each gear piece, potion stocks and a lock value per inventory piece. It has no methods, so any
 * loading, saving or range rule lives in the code that uses these fields.
 */
using UnityEngine;

public class SaveData : MonoBehaviour
{
    public int sa;

    /// <summary>
    /// Non-zero default: SoundOnOff, the two stage numbers, countryLevel and playSpeed start at 1
    /// on a new instance, while most other values start at 0 or empty.
    /// </summary>
    public int SoundOnOff = 1;
    public int gameSpeed4Full = 0;

    public int tutorialOK = 0;
    public int jangbiTutorialOK = 0;

    public string playerGuild = string.Empty;
    public string playerName = string.Empty;
    public int playerGuildNumber = 0;

    /// <summary>
    /// Hero stats; the float ones keep fractional values.
    /// </summary>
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
    /// Experience is long, so totals above int's 2,147,483,647 still fit.
    /// </summary>
    public long exp_Max = 0;
    public long exp_Current = 0;

    public int stageFirst = 1;
    public int stageSecond = 1;

    /// <summary>
    /// Appearance choices, mostly as value and index pairs; the shield has only an index, and the
    /// armor adds a color.
    /// </summary>
    public int tribe = 0;
    public int tribeIndex = 0;

    public int weaponChar = 0;
    public int weaponCharIndex = 0;

    public int shieldCharIndex = 0;

    public int armorChar = 0;
    public int armorCharIndex = 0;
    public int armorCharColor = 0;

    /// <summary>
    /// Each best-record string sits beside the int it goes with; bestLevelHero has no int of its
    /// own here.
    /// </summary>
    public string bestStageHero = string.Empty;
    public int bestStage = 0;

    public string bestLevelHero = string.Empty;

    public string bestBossRiedStageHero = string.Empty;
    public int bestBossRiedStage = 0;

    public string bestPortionStageHero = string.Empty;
    public int bestPortionStage = 0;

    public string bestJangbiStageHero = string.Empty;
    public int bestJangbiStage = 0;

    /// <summary>
    /// Lifetime counters, all long. A field of the same name on DataManager goes up by one for each
    /// potion drunk in Portion_Button.
    /// </summary>
    public long totalKillMob = 0;
    public long totalKillBossMob = 0;
    public long totalKillTopMob = 0;
    public long totalUsePortion = 0;

    /// <summary>
    /// gold is long, like the long reward and cost values QuestManager parses and applies to
    /// DataManager.gold; dia and the tickets are int.
    /// </summary>
    public long gold = 0;
    public long rune = 0;

    public int dia = 0;
    public int bossRiedTicket = 0;
    public int portionTopTicket = 0;
    public int jangbiTopTicket = 0;

    public int countryLevel = 1;

    public float playSpeed = 1;
    public float playSpeed4Time = 0;

    public int gene1 = 0;
    public int gene2 = 0;
    public int gene3 = 0;

    public int reinforce10 = 0;
    public int reinforce20 = 0;
    public int reinforce100 = 0;

    public int questLevel = 0;

    /// <summary>
    /// Equipped weapon. Each AddEffectNumber array runs parallel to its AddEffectCount array, so
    /// the same index pairs an int with a float.
    /// </summary>
    public int weaponImageNumber = 0;
    public string weaponName = string.Empty;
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
    /// The rings and the amulet have five add-effect slots; the other pieces have four.
    /// </summary>
    public int[] ring1AddEffectNumber = new int[5];
    public float[] ring1AddEffectCount = new float[5];
    public float ring1Attack = 0f;
    public float ring1Defense = 0f;
    public float ring1Critical = 0f;
    public float ring1Miss = 0f;
    public float ring1Hp = 0f;
    public float ring1AttackSpeed = 0f;

    public int ring2MaxLevel = 0;
    public int ring2CurrentLevel = 0;
    public string ring2Name = string.Empty;
    public int[] ring2AddEffectNumber = new int[5];
    public float[] ring2AddEffectCount = new float[5];
    public float ring2Attack = 0f;
    public float ring2Defense = 0f;
    public float ring2Critical = 0f;
    public float ring2Miss = 0f;
    public float ring2Hp = 0f;
    public float ring2AttackSpeed = 0f;

    public int amuletMaxLevel = 0;
    public int amuletCurrentLevel = 0;
    public string amuletName = string.Empty;
    public int[] amuletAddEffectNumber = new int[5];
    public float[] amuletAddEffectCount = new float[5];
    public float amuletAttack = 0f;
    public float amuletDefense = 0f;
    public float amuletCritical = 0f;
    public float amuletMiss = 0f;
    public float amuletHp = 0f;
    public float amuletAttackSpeed = 0f;

    /// <summary>
    /// The Inven_ fields repeat the equipped-gear layout field for field, each with its own newly
    /// created arrays. The inventory rings are named Inven_ring and Inven_ring2, against ring1 and
    /// ring2 above.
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

    /// <summary>
    /// Potion stocks by tier, seven slots each. This is the same count Portion_Button indexes on
    /// DataManager's S_, N_ and L_Portion, where slot 0 heals and slots 1 to 6 are buffs.
    /// </summary>
    public int[] S_Portion = new int[7];
    public int[] N_Portion = new int[7];
    public int[] L_Portion = new int[7];

    /// <summary>
    /// One lock int per inventory piece, all starting at 0; the ring locks use ring1 and ring2,
    /// while the Inven_ ring fields use ring and ring2.
    /// </summary>
    public int Lock_Inven_weapon = 0;
    public int Lock_Inven_shied = 0;
    public int Lock_Inven_armor = 0;
    public int Lock_Inven_shoes = 0;
    public int Lock_Inven_amulet = 0;
    public int Lock_Inven_ring1 = 0;
    public int Lock_Inven_ring2 = 0;
}
