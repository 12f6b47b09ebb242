/*
 * Gives this enemy its stats on Awake from row 19 of DataManager.Instance.enemyData. Stats other
 * than attack speed and move speed also gain a bonus computed from the stage index (stageFirst -
 * 1) * 5 + stageSecond, one step per 42 indices.
 */
using UnityEngine;

public class Enemy_19 : EnemyFSM {

	private void Awake () {
        base.Awake();
        // Each slot is cleared so the += loop starts from zero, leaving the result dependent on
        // the stage alone.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;
		// True only for stage index 43 and above. This is what keeps the decrement from running on
		// earlier stages.
		if (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond)/43 != 0) {
			// At index 126 (stageFirst 26, stageSecond 1) this runs 125 / 42 = 2 times, so attack
			// gains 460.
			for (int a = 0; a < ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42; a++) {
				EnemyLevelPointArray [0] += 230;
				EnemyLevelPointArray [1] += 120;
				EnemyLevelPointArray [2] += 90;
				EnemyLevelPointArray [3] += 60;
				EnemyLevelPointArray [4] += 2300;
				EnemyLevelPointArray [5] += 41;
				EnemyLevelPointArray [6] += 41;
			}
            // After the loop, two passes leave attack at 459 and max HP at 4599.
            EnemyLevelPointArray[0]--;
            EnemyLevelPointArray[1]--;
            EnemyLevelPointArray[2]--;
            EnemyLevelPointArray[3]--;
            EnemyLevelPointArray[4]--;
            EnemyLevelPointArray[5]--;
            EnemyLevelPointArray[6]--;
        }

		enemyName = DataManager.Instance.enemyData [19, 0];
		// Same step count as the loop: index 126 adds 2 to the table level.
		enemyLevel = int.Parse(DataManager.Instance.enemyData [19, 1]) + ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42;
		enemyAttack = float.Parse(DataManager.Instance.enemyData [19, 2]) + EnemyLevelPointArray[0];
		enemyDefense = float.Parse(DataManager.Instance.enemyData [19, 3]) + EnemyLevelPointArray[1];
		enemyMiss = float.Parse(DataManager.Instance.enemyData [19, 4])+ EnemyLevelPointArray[2];
		enemyCritical_per = float.Parse(DataManager.Instance.enemyData [19, 5])+ EnemyLevelPointArray[3];
		enemyMax_hp = float.Parse(DataManager.Instance.enemyData [19, 6])+ EnemyLevelPointArray[4];
		enemyAttackSpeed = float.Parse(DataManager.Instance.enemyData [19, 7]);
		enemyExp = long.Parse(DataManager.Instance.enemyData [19, 8])+ EnemyLevelPointArray[5];
		enemyGold = long.Parse(DataManager.Instance.enemyData [19, 9])+ EnemyLevelPointArray[6];
		// Copies the boosted maximum so the enemy begins at full HP.
		enemyCurrent_hp = enemyMax_hp;
		enemyMoveSPeed = 1;

	}
}
