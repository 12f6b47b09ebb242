/*
 * Reads row 17 of DataManager.Instance.enemyData into this enemy's stats on Awake. Each stat
 * except attack speed gets an added bonus that steps up once per 42 stage indices, where the index
 * is (stageFirst - 1) * 5 + stageSecond.
 */
using UnityEngine;

public class Enemy_17 : EnemyFSM {

	// Use this for initialization
	private void Awake () {
        base.Awake();
        // Reset before accumulating: the loop only adds, so every stat bonus must begin from zero.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;
		// Integer division makes this true exactly when the index is 43 or more, the same point at
		// which the loop below first runs.
		if (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond)/43 != 0) {
			for (int a = 0; a < ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42; a++) {
				// Per pass: attack +230, defense +120, miss +90, critical +60, max HP +2300, exp
				// +41, gold +41.
				EnemyLevelPointArray [0] += 230;
				EnemyLevelPointArray [1] += 120;
				EnemyLevelPointArray [2] += 90;
				EnemyLevelPointArray [3] += 60;
				EnemyLevelPointArray [4] += 2300;
				EnemyLevelPointArray [5] += 41;
				EnemyLevelPointArray [6] += 41;
			}
            // Applied once after all passes. At index 169 (four passes), miss ends at 360 - 1 =
            // 359.
            EnemyLevelPointArray[0]--;
            EnemyLevelPointArray[1]--;
            EnemyLevelPointArray[2]--;
            EnemyLevelPointArray[3]--;
            EnemyLevelPointArray[4]--;
            EnemyLevelPointArray[5]--;
            EnemyLevelPointArray[6]--;
        }

		enemyName = DataManager.Instance.enemyData [17, 0];
		// Columns 1 to 9 of the row hold level, attack, defense, miss, critical, max HP, attack
		// speed, exp and gold. Column 0 holds the name.
		enemyLevel = int.Parse(DataManager.Instance.enemyData [17, 1]) + ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42;
		enemyAttack = float.Parse(DataManager.Instance.enemyData [17, 2]) + EnemyLevelPointArray[0];
		enemyDefense = float.Parse(DataManager.Instance.enemyData [17, 3]) + EnemyLevelPointArray[1];
		enemyMiss = float.Parse(DataManager.Instance.enemyData [17, 4])+ EnemyLevelPointArray[2];
		enemyCritical_per = float.Parse(DataManager.Instance.enemyData [17, 5])+ EnemyLevelPointArray[3];
		enemyMax_hp = float.Parse(DataManager.Instance.enemyData [17, 6])+ EnemyLevelPointArray[4];
		enemyAttackSpeed = float.Parse(DataManager.Instance.enemyData [17, 7]);
		enemyExp = long.Parse(DataManager.Instance.enemyData [17, 8])+ EnemyLevelPointArray[5];
		enemyGold = long.Parse(DataManager.Instance.enemyData [17, 9])+ EnemyLevelPointArray[6];
		// Set after max HP so the enemy spawns at full health including the bonus.
		enemyCurrent_hp = enemyMax_hp;
		enemyMoveSPeed = 1;

	}
}
