/*
 * Reads row 22 of DataManager.Instance.enemyData into this enemy's stats on Awake. It adds a bonus
 * to each stat except attack speed, stepping up once per 42 stage indices computed as (stageFirst
 * - 1) * 5 + stageSecond, and it sets move speed to 1.
 */
using UnityEngine;

public class Enemy_22 : EnemyFSM {

	// Use this for initialization
	private void Awake () {
        base.Awake();
        // Cleared first, since the loop below only adds to these seven values.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;
		// Index 43 (stageFirst 9, stageSecond 3) is the first to pass; index 42 gives 42 / 43 = 0
		// and skips.
		if (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond)/43 != 0) {
			// Index 168 gives 167 / 42 = 3 passes, and index 169 gives 4, so the fourth step
			// begins at 169.
			for (int a = 0; a < ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42; a++) {
				EnemyLevelPointArray [0] += 230;
				EnemyLevelPointArray [1] += 120;
				EnemyLevelPointArray [2] += 90;
				EnemyLevelPointArray [3] += 60;
				EnemyLevelPointArray [4] += 2300;
				EnemyLevelPointArray [5] += 41;
				EnemyLevelPointArray [6] += 41;
			}
            // Four passes at index 169 leave max HP at 9200 - 1 = 9199.
            EnemyLevelPointArray[0]--;
            EnemyLevelPointArray[1]--;
            EnemyLevelPointArray[2]--;
            EnemyLevelPointArray[3]--;
            EnemyLevelPointArray[4]--;
            EnemyLevelPointArray[5]--;
            EnemyLevelPointArray[6]--;
        }

		enemyName = DataManager.Instance.enemyData [22, 0];
		// The level gains the same count of passes, so at index 169 the level rises by 4.
		enemyLevel = int.Parse(DataManager.Instance.enemyData [22, 1]) + ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42;
		enemyAttack = float.Parse(DataManager.Instance.enemyData [22, 2]) + EnemyLevelPointArray[0];
		enemyDefense = float.Parse(DataManager.Instance.enemyData [22, 3]) + EnemyLevelPointArray[1];
		enemyMiss = float.Parse(DataManager.Instance.enemyData [22, 4])+ EnemyLevelPointArray[2];
		enemyCritical_per = float.Parse(DataManager.Instance.enemyData [22, 5])+ EnemyLevelPointArray[3];
		enemyMax_hp = float.Parse(DataManager.Instance.enemyData [22, 6])+ EnemyLevelPointArray[4];
		enemyAttackSpeed = float.Parse(DataManager.Instance.enemyData [22, 7]);
		enemyExp = long.Parse(DataManager.Instance.enemyData [22, 8])+ EnemyLevelPointArray[5];
		enemyGold = long.Parse(DataManager.Instance.enemyData [22, 9])+ EnemyLevelPointArray[6];
		// Starts at full health, including the HP bonus.
		enemyCurrent_hp = enemyMax_hp;
		enemyMoveSPeed = 1;

	}
}
