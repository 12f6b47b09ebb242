/*
 * Gives the enemy that uses row 23 of DataManager.Instance.bossEnemyData its level and stats when
 * it awakes. ModeNumber picks the progress count: the stage pair in mode 0 or BossReidStage in
 * mode 1. From that count the method computes a level bonus and a whole number of stat steps, then
 * adds them to the values parsed from the row.
 */
using UnityEngine;

public class BossEnemy_23 : EnemyFSM
{

    void Awake()
    {
        base.Awake();
        // Zeroing matters because the steps are summed with +=; for n below 43 these zeros are the
        // final bonuses.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;

        // Any ModeNumber other than 0 or 1 skips both branches, leaving zero stat bonuses and
        // EnemyLevelPoint unchanged.
        if (DataManager.Instance.ModeNumber == 0)
        {
            EnemyLevelPoint = ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42;
            // Below n = 43 the step loop and the -1 are both skipped; n = 42 gives level bonus 0
            // and no stat change.
            if ((((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond) / 43) != 0)
            {
                // At n = 127 this runs three times, giving level +3, attack +2069 and HP +20699
                // after the final -1.
                for (int i = 0; i < (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond)-1) / 42; i++)
                {
                    EnemyLevelPointArray[0] += 690;
                    EnemyLevelPointArray[1] += 360;
                    EnemyLevelPointArray[2] += 270;
                    EnemyLevelPointArray[3] += 180;
                    EnemyLevelPointArray[4] += 6900;
                    EnemyLevelPointArray[5] += 123;
                    EnemyLevelPointArray[6] += 123;
                }
                EnemyLevelPointArray[0] -= 1;
                EnemyLevelPointArray[1] -= 1;
                EnemyLevelPointArray[2] -= 1;
                EnemyLevelPointArray[3] -= 1;
                EnemyLevelPointArray[4] -= 1;
                EnemyLevelPointArray[5] -= 1;
                EnemyLevelPointArray[6] -= 1;
            }
        }
        else if (DataManager.Instance.ModeNumber == 1)
        {
            // Raid mode has the same thresholds on BossReidStage: 42 gives nothing, 43 one step,
            // 85 two.
            EnemyLevelPoint = (DataManager.Instance.BossReidStage - 1) / 42;
            if ((DataManager.Instance.BossReidStage / 43) != 0)
            {
                for (int i = 0; i < (DataManager.Instance.BossReidStage-1) / 42; i++)
                {
                    EnemyLevelPointArray[0] += 690;
                    EnemyLevelPointArray[1] += 360;
                    EnemyLevelPointArray[2] += 270;
                    EnemyLevelPointArray[3] += 180;
                    EnemyLevelPointArray[4] += 6900;
                    EnemyLevelPointArray[5] += 123;
                    EnemyLevelPointArray[6] += 123;
                }
                EnemyLevelPointArray[0] -= 1;
                EnemyLevelPointArray[1] -= 1;
                EnemyLevelPointArray[2] -= 1;
                EnemyLevelPointArray[3] -= 1;
                EnemyLevelPointArray[4] -= 1;
                EnemyLevelPointArray[5] -= 1;
                EnemyLevelPointArray[6] -= 1;
            }
        }


        enemyName = DataManager.Instance.bossEnemyData[23, 0];
        // The level bonus is an integer added to the parsed table level; int.Parse throws on text
        // that is not an integer.
        enemyLevel = int.Parse(DataManager.Instance.bossEnemyData[23, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(DataManager.Instance.bossEnemyData[23, 2]) + EnemyLevelPointArray[0];
        enemyDefense = float.Parse(DataManager.Instance.bossEnemyData[23, 3]) + EnemyLevelPointArray[1];
        enemyMiss = float.Parse(DataManager.Instance.bossEnemyData[23, 4]) + EnemyLevelPointArray[2];
        enemyCritical_per = float.Parse(DataManager.Instance.bossEnemyData[23, 5]) + EnemyLevelPointArray[3];
        enemyMax_hp = float.Parse(DataManager.Instance.bossEnemyData[23, 6]) + EnemyLevelPointArray[4];
        enemyAttackSpeed = float.Parse(DataManager.Instance.bossEnemyData[23, 7]);
        // Exp and gold are parsed as long and take bonus slots 5 and 6; one step adds 122 to each.
        enemyExp = long.Parse(DataManager.Instance.bossEnemyData[23, 8]) + EnemyLevelPointArray[5];
        enemyGold = long.Parse(DataManager.Instance.bossEnemyData[23, 9]) + EnemyLevelPointArray[6];

        enemyCurrent_hp = enemyMax_hp;

        enemyMoveSPeed = 1.0f;

    }
}
