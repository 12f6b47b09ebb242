using System.Collections;
using UnityEngine;

/// <summary>
/// Spawns the enemies of each mode: the field's waves and stages, the boss raid and the two towers.
/// Sits on the object tagged "GameManager", far from the play box, so the hero's target search can
/// start from it.
/// </summary>
public class GameManager : MonoBehaviour
{
    // 코루틴 실행 중 (ModeButton 이 StopAllCoroutines 뒤에 끔)
    public bool EnemyStart_CoOn = false;
    public bool BossReid_CoOn = false;
    public bool PortionTop_CoOn = false;
    public bool JangbiTop_CoOn = false;

    /// <summary>
    /// Field enemies, one type a stage in turn.
    /// </summary>
    public GameObject[] FieldEnemy;
    /// <summary>
    /// BossEnemy_00..35, one after another.
    /// </summary>
    public GameObject[] BossEnemy;
    /// <summary>
    /// 0 the potion tower's enemy, 1 the equipment tower's.
    /// </summary>
    public GameObject[] TopEnemy;
    public int WaveSize = 3;
    public BG_Manager BG;
    public TopBGManager TopBG;
    public GameObject player;

    protected string[] heroNames = { "Aron", "Bella", "Cain", "Dora", "Eric", "Fiona", "Gale", "Hana", "Ivan", "Jina" };
    protected string[] guildNames = { "Dawn", "Iron", "Silver", "Storm" };

    void Start()
    {
        // 새 게임: 아직 용사가 없음
        if (DataManager.Instance.playerLevel == 0)
        {
            DataManager.Instance.PlayerStatStart();
            CharacterSetting();
        }
        GameStart();
    }

    public void CharacterSetting()
    {
        if (DataManager.Instance.playerGuild == string.Empty)
            DataManager.Instance.playerGuild = guildNames[Random.Range(0, guildNames.Length)];
        DataManager.Instance.playerName = heroNames[Random.Range(0, heroNames.Length)];
    }

    public void GameStart()
    {
        // 탑에서 돌아오면 탑의 사망 표시를 지움
        DataManager.Instance.player_TopDie = false;
        if (!EnemyStart_CoOn)
            StartCoroutine("EnemyStart");
    }

    IEnumerator EnemyStart()
    {
        EnemyStart_CoOn = true;
        while (!DataManager.Instance.player_die)
        {
            // x-5 는 보스, 나머지는 필드 몬스터 무리
            if (DataManager.Instance.stageSecond == 5)
                Spawn(BossEnemy[(DataManager.Instance.stageFirst - 1) % BossEnemy.Length], 1);
            else
                Spawn(FieldEnemy[((DataManager.Instance.stageFirst - 1) * 4 + DataManager.Instance.stageSecond - 1) % FieldEnemy.Length], WaveSize);

            yield return StartCoroutine(WaitCleared());
            if (DataManager.Instance.player_die)
                break;

            if (DataManager.Instance.stageSecond < 5)
            {
                DataManager.Instance.stageSecond++;
            }
            else
            {
                DataManager.Instance.stageSecond = 1;
                DataManager.Instance.stageFirst++;
                BG.BG_Change();
            }
            if (DataManager.Instance.stageFirst > DataManager.Instance.bestStage)
                DataManager.Instance.bestStage = DataManager.Instance.stageFirst;
            if (DataManager.Instance.AutoSacrificeOn && DataManager.Instance.stageFirst >= DataManager.Instance.SacrificeCount)
                player.GetComponent<PlayerMoveNew>().Die();
            yield return new WaitForSeconds(1f);
        }
        EnemyStart_CoOn = false;
    }

    public void BossReidStart()
    {
        if (!BossReid_CoOn)
            StartCoroutine("BossReid");
    }

    IEnumerator BossReid()
    {
        BossReid_CoOn = true;
        // 탑에서 바로 들어오면 탑의 사망 표시를 지우고 용사를 다시 싸우게 함
        DataManager.Instance.player_TopDie = false;
        player.GetComponent<PlayerMoveNew>().Attack_Start();
        DataManager.Instance.BossReidStage = 1;
        while (DataManager.Instance.ModeNumber == 1)
        {
            Spawn(BossEnemy[(DataManager.Instance.BossReidStage - 1) % BossEnemy.Length], 1);
            yield return StartCoroutine(WaitCleared());

            // 보상: 포션탑 입장권, 장비탑 입장권, 장비
            DataManager.Instance.BossReidStage++;
            DataManager.Instance.portionTopTicket++;
            DataManager.Instance.jangbiTopTicket++;
            DataManager.Instance.Jangbi_random();
            yield return new WaitForSeconds(1f);
        }
        BossReid_CoOn = false;
    }

    public void PortionTop_Start()
    {
        if (!PortionTop_CoOn)
            StartCoroutine(Top(2));
    }

    public void JangbiTop_Start()
    {
        if (!JangbiTop_CoOn)
            StartCoroutine(Top(3));
    }

    /// <summary>
    /// A tower: one enemy a floor from floor 1 until the hero dies. Mode 2 is the potion tower,
    /// 3 the equipment tower.
    /// </summary>
    IEnumerator Top(int mode)
    {
        PortionTop_CoOn = mode == 2;
        JangbiTop_CoOn = mode == 3;
        DataManager.Instance.player_TopDie = false;
        player.GetComponent<PlayerMoveNew>().Attack_Start();
        if (mode == 2)
            DataManager.Instance.PortionTopStage = 1;
        else
            DataManager.Instance.JangbiTopStage = 1;

        while (!DataManager.Instance.player_TopDie)
        {
            Spawn(TopEnemy[mode - 2], 1);
            yield return StartCoroutine(WaitCleared());
            if (DataManager.Instance.player_TopDie)
                break;

            if (mode == 2)
                DataManager.Instance.PortionTopStage++;
            else
                DataManager.Instance.JangbiTopStage++;
            TopBG.BG_Change();
            yield return new WaitForSeconds(1f);
        }
        PortionTop_CoOn = false;
        JangbiTop_CoOn = false;
    }

    void Spawn(GameObject enemy, int count)
    {
        for (int i = 0; i < count; i++)
            Instantiate(enemy, new Vector3(Random.Range(1.5f, 2.6f), Random.Range(2f, 3.2f), 0), Quaternion.Euler(0, 0, 0));
    }

    // 적이 모두 쓰러지거나 용사가 쓰러질 때까지
    IEnumerator WaitCleared()
    {
        do
        {
            yield return new WaitForSeconds(0.1f);
        } while (GameObject.FindGameObjectsWithTag("Enemy").Length > 0 && !DataManager.Instance.player_die && !DataManager.Instance.player_TopDie);
    }

    public void Clear()
    {
        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy"))
            enemy.GetComponent<EnemyFSM>().Clear();
    }
}
