/*
 * Loads row 20 of DataManager.Instance.enemyData into this enemy's stats on Awake. It then raises
 * the stats by a stepped bonus worked out from the stage index (stageFirst - 1) * 5 + stageSecond,
 * after clearing the seven-slot bonus array that base Awake leaves in place.
 */
using UnityEngine;

public class Enemy_20 : EnemyFSM {

	private void Awake () {
        base.Awake();
        // Cleared because the bonus loop adds into these slots rather than assigning them.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;
		// Dividing by 43 gives 0 for every index from 1 to 42, so those stages keep the table
		// values with no bonus.
		if (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond)/43 != 0) {
			// Three passes at index 127 take critical to 180 and exp to 123 before the decrement.
			for (int a = 0; a < ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42; a++) {
				EnemyLevelPointArray [0] += 230;
				EnemyLevelPointArray [1] += 120;
				EnemyLevelPointArray [2] += 90;
				EnemyLevelPointArray [3] += 60;
				EnemyLevelPointArray [4] += 2300;
				EnemyLevelPointArray [5] += 41;
				EnemyLevelPointArray [6] += 41;
			}
            // Takes one off each total: three passes leave critical at 179 and exp at 122.
            EnemyLevelPointArray[0]--;
            EnemyLevelPointArray[1]--;
            EnemyLevelPointArray[2]--;
            EnemyLevelPointArray[3]--;
            EnemyLevelPointArray[4]--;
            EnemyLevelPointArray[5]--;
            EnemyLevelPointArray[6]--;
        }

		enemyName = DataManager.Instance.enemyData [20, 0];
		// The table level plus (index - 1) / 42, which is 3 at index 127.
		enemyLevel = int.Parse(DataManager.Instance.enemyData [20, 1]) + ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42;
		enemyAttack = float.Parse(DataManager.Instance.enemyData [20, 2]) + EnemyLevelPointArray[0];
		enemyDefense = float.Parse(DataManager.Instance.enemyData [20, 3]) + EnemyLevelPointArray[1];
		enemyMiss = float.Parse(DataManager.Instance.enemyData [20, 4])+ EnemyLevelPointArray[2];
		enemyCritical_per = float.Parse(DataManager.Instance.enemyData [20, 5])+ EnemyLevelPointArray[3];
		enemyMax_hp = float.Parse(DataManager.Instance.enemyData [20, 6])+ EnemyLevelPointArray[4];
		enemyAttackSpeed = float.Parse(DataManager.Instance.enemyData [20, 7]);
		enemyExp = long.Parse(DataManager.Instance.enemyData [20, 8])+ EnemyLevelPointArray[5];
		enemyGold = long.Parse(DataManager.Instance.enemyData [20, 9])+ EnemyLevelPointArray[6];
		// HP starts at the boosted maximum, and move speed is fixed at 1.
		enemyCurrent_hp = enemyMax_hp;
		enemyMoveSPeed = 1;

	}
}
