/*
 * Prepares row 17 of bossEnemyData as an enemy when Unity wakes it. After the shared setup, a
 * progress count (stage pair in mode 0, BossReidStage in mode 1) decides how many fixed bonus
 * steps to apply. The method then reads ten table columns, adding the level offset to level and
 * the seven bonuses to the matching stats. Current HP is set to max HP as the final step.
 */
using UnityEngine;

public class BossEnemy_17 : EnemyFSM {

    private void Awake() {
        base.Awake();

        // All seven slots are reset because the loop only ever adds to them.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;

        if (DataManager.Instance.ModeNumber == 0) {
            // Example: s = 127 gives offset 126 / 42 = 3, so the level read from the table rises
            // by 3.
            EnemyLevelPoint = ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42;
            // With s = 127, 127 / 43 = 2, which is nonzero, so the bonus block runs.
            if (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond) / 43 != 0) {
                // For s = 127 this makes three passes, taking attack to 2070 before the cut below.
                for (int i = 0; i < ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42; i++) {
                    EnemyLevelPointArray[0] += 690;
                    EnemyLevelPointArray[1] += 360;
                    EnemyLevelPointArray[2] += 270;
                    EnemyLevelPointArray[3] += 180;
                    EnemyLevelPointArray[4] += 6900;
                    EnemyLevelPointArray[5] += 123;
                    EnemyLevelPointArray[6] += 123;
                }
                // After three passes and this cut, attack is +2069, defense +1079, miss +809,
                // critical +539 and max HP +20699.
                EnemyLevelPointArray[0] -= 1;
                EnemyLevelPointArray[1] -= 1;
                EnemyLevelPointArray[2] -= 1;
                EnemyLevelPointArray[3] -= 1;
                EnemyLevelPointArray[4] -= 1;
                EnemyLevelPointArray[5] -= 1;
                EnemyLevelPointArray[6] -= 1;
            }
        } else if (DataManager.Instance.ModeNumber == 1) {
            EnemyLevelPoint = (DataManager.Instance.BossReidStage - 1) / 42;
            // Mode 1 uses the same thresholds, so BossReidStage 127 also gives three passes and
            // level +3.
            if (DataManager.Instance.BossReidStage / 43 != 0) {
                for (int i = 0; i < (DataManager.Instance.BossReidStage - 1) / 42; i++) {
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

        enemyName = DataManager.Instance.bossEnemyData[17, 0];
        // int.Parse throws if the level cell is not a whole number, which stops the rest of Awake
        // from running.
        enemyLevel = int.Parse(DataManager.Instance.bossEnemyData[17, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(DataManager.Instance.bossEnemyData[17, 2]) + EnemyLevelPointArray[0];
        enemyDefense = float.Parse(DataManager.Instance.bossEnemyData[17, 3]) + EnemyLevelPointArray[1];
        enemyMiss = float.Parse(DataManager.Instance.bossEnemyData[17, 4]) + EnemyLevelPointArray[2];
        enemyCritical_per = float.Parse(DataManager.Instance.bossEnemyData[17, 5]) + EnemyLevelPointArray[3];
        enemyMax_hp = float.Parse(DataManager.Instance.bossEnemyData[17, 6]) + EnemyLevelPointArray[4];
        enemyAttackSpeed = float.Parse(DataManager.Instance.bossEnemyData[17, 7]);
        enemyExp = long.Parse(DataManager.Instance.bossEnemyData[17, 8]) + EnemyLevelPointArray[5];
        enemyGold = long.Parse(DataManager.Instance.bossEnemyData[17, 9]) + EnemyLevelPointArray[6];

        // Current HP takes the final max HP, so the enemy begins at full health.
        enemyCurrent_hp = enemyMax_hp;
        enemyMoveSPeed = 1.0f;
    }

}
