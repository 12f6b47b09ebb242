/*
 * Sets up the first tower enemy from row 0 of topEnemyData and raises its level with the current
 * tower floor in modes 2 and 3. Most stats are the row value multiplied by the final level. Attack
 * speed is not scaled, and move speed is fixed at 1.
 */
using UnityEngine;

public class TopEnemy_00 : EnemyFSM
{

    void Awake()
    {
        // EnemyFSM's Awake runs before any of these stats are assigned.
        base.Awake();
        if (DataManager.Instance.ModeNumber == 2)
        {
            EnemyLevelPoint = 0;

            // Floors below 19 add nothing; from floor 19 on, the bonus is 7^((stage − 1) / 18) −
            // 1, so floors 19–36 add 6 and floors 37–54 add 48.
            if (DataManager.Instance.PortionTopStage / 19 != 0)
            {
                EnemyLevelPoint = 1;
                for (int i = 0; i < (DataManager.Instance.PortionTopStage - 1) / 18; i++)
                {
                    EnemyLevelPoint = EnemyLevelPoint * 7;
                }
                EnemyLevelPoint--;
            }
        }
        if (DataManager.Instance.ModeNumber == 3)
        {
            EnemyLevelPoint = 0;
            if (DataManager.Instance.JangbiTopStage / 19 != 0)
            {
                EnemyLevelPoint = 1;
                for (int i = 0; i < (DataManager.Instance.JangbiTopStage - 1) / 18; i++)
                {
                    EnemyLevelPoint = EnemyLevelPoint * 7;
                }
                EnemyLevelPoint--;
            }
        }
        enemyName = DataManager.Instance.topEnemyData[0, 0];
        // int.Parse, float.Parse and long.Parse read the table strings using the current culture's
        // number format.
        enemyLevel = int.Parse(DataManager.Instance.topEnemyData[0, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(DataManager.Instance.topEnemyData[0, 2]) * enemyLevel;
        enemyDefense = float.Parse(DataManager.Instance.topEnemyData[0, 3]) * enemyLevel;
        enemyMiss = float.Parse(DataManager.Instance.topEnemyData[0, 4]) * enemyLevel;
        enemyCritical_per = float.Parse(DataManager.Instance.topEnemyData[0, 5]) * enemyLevel;
        enemyMax_hp = float.Parse(DataManager.Instance.topEnemyData[0, 6]) * enemyLevel;
        enemyAttackSpeed = float.Parse(DataManager.Instance.topEnemyData[0, 7]);
        enemyExp = long.Parse(DataManager.Instance.topEnemyData[0, 8]) * enemyLevel;
        enemyGold = long.Parse(DataManager.Instance.topEnemyData[0, 9]) * enemyLevel;

        enemyCurrent_hp = enemyMax_hp;
        enemyMoveSPeed = 1f;
    }
}
