/*
 * Sets this enemy's stats on Awake from row 18 of DataManager.Instance.enemyData, adding a bonus
 * tied to the stage index (stageFirst - 1) * 5 + stageSecond. The base Awake runs first, then the
 * bonus array is cleared, accumulated and applied in that order.
 */
using UnityEngine;

public class Enemy_18 : EnemyFSM {

	// Use this for initialization
	private void Awake () {
        base.Awake();
        // Zeroing is required because the bonus is built by adding into these slots.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;
		// Indices 1 to 42 skip the whole block, leaving every bonus at zero and the level at its
		// table value.
		if (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond)/43 != 0) {
			for (int a = 0; a < ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42; a++) {
				// One pass per full 42 stage indices beyond the first: index 84 still gives one
				// pass, and index 85 gives two.
				EnemyLevelPointArray [0] += 230;
				EnemyLevelPointArray [1] += 120;
				EnemyLevelPointArray [2] += 90;
				EnemyLevelPointArray [3] += 60;
				EnemyLevelPointArray [4] += 2300;
				EnemyLevelPointArray [5] += 41;
				EnemyLevelPointArray [6] += 41;
			}
            // Lowers each bonus by one, so one pass gives attack +229 and gold +40.
            EnemyLevelPointArray[0]--;
            EnemyLevelPointArray[1]--;
            EnemyLevelPointArray[2]--;
            EnemyLevelPointArray[3]--;
            EnemyLevelPointArray[4]--;
            EnemyLevelPointArray[5]--;
            EnemyLevelPointArray[6]--;
        }

		enemyName = DataManager.Instance.enemyData [18, 0];
		// Adds (index - 1) / 42 to the table level: 0 up to index 42, then 1, 2 and so on.
		enemyLevel = int.Parse(DataManager.Instance.enemyData [18, 1]) + ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42;
		enemyAttack = float.Parse(DataManager.Instance.enemyData [18, 2]) + EnemyLevelPointArray[0];
		enemyDefense = float.Parse(DataManager.Instance.enemyData [18, 3]) + EnemyLevelPointArray[1];
		enemyMiss = float.Parse(DataManager.Instance.enemyData [18, 4])+ EnemyLevelPointArray[2];
		enemyCritical_per = float.Parse(DataManager.Instance.enemyData [18, 5])+ EnemyLevelPointArray[3];
		enemyMax_hp = float.Parse(DataManager.Instance.enemyData [18, 6])+ EnemyLevelPointArray[4];
		enemyAttackSpeed = float.Parse(DataManager.Instance.enemyData [18, 7]);
		enemyExp = long.Parse(DataManager.Instance.enemyData [18, 8])+ EnemyLevelPointArray[5];
		enemyGold = long.Parse(DataManager.Instance.enemyData [18, 9])+ EnemyLevelPointArray[6];
		// Current HP matches the boosted maximum. Move speed is set to 1 here, not taken from the
		// table.
		enemyCurrent_hp = enemyMax_hp;
		enemyMoveSPeed = 1;

	}
}
