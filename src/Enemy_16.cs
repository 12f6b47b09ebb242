/*
 * Fills this enemy's stats on Awake from row 16 of DataManager.Instance.enemyData, after
 * base.Awake has run. A seven-slot bonus array is zeroed, then filled from the stage index
 * (stageFirst - 1) * 5 + stageSecond, then added to the parsed table values.
 */
using UnityEngine;

public class Enemy_16 : EnemyFSM {

	private void Awake () {
        base.Awake();
        // Slots 0 to 6 feed attack, defense, miss, critical, max HP, exp and gold below. They
        // start at zero so that the += loop adds nothing left from earlier.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;
		// This check keeps the minus-one step from running when there are no passes. Without it,
		// stages under 43 would lose 1 on every stat.
		if (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond)/43 != 0) {
			// Pass count is (index - 1) / 42. At index 127 that is 3, so defense gains 360 and
			// critical gains 180 before the decrement.
			for (int a = 0; a < ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42; a++) {
				EnemyLevelPointArray [0] += 230;
				EnemyLevelPointArray [1] += 120;
				EnemyLevelPointArray [2] += 90;
				EnemyLevelPointArray [3] += 60;
				EnemyLevelPointArray [4] += 2300;
				EnemyLevelPointArray [5] += 41;
				EnemyLevelPointArray [6] += 41;
			}
            EnemyLevelPointArray[0]--;
            EnemyLevelPointArray[1]--;
            EnemyLevelPointArray[2]--;
            EnemyLevelPointArray[3]--;
            EnemyLevelPointArray[4]--;
            EnemyLevelPointArray[5]--;
            EnemyLevelPointArray[6]--;
        }

        enemyName = DataManager.Instance.enemyData [16, 0];
        // The level bonus uses the same pass count, so level and stats rise together.
        enemyLevel = int.Parse(DataManager.Instance.enemyData [16, 1]) + ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42;
		enemyAttack = float.Parse(DataManager.Instance.enemyData [16, 2]) + EnemyLevelPointArray[0];
		enemyDefense = float.Parse(DataManager.Instance.enemyData [16, 3]) + EnemyLevelPointArray[1];
		enemyMiss = float.Parse(DataManager.Instance.enemyData [16, 4])+ EnemyLevelPointArray[2];
		enemyCritical_per = float.Parse(DataManager.Instance.enemyData [16, 5])+ EnemyLevelPointArray[3];
		enemyMax_hp = float.Parse(DataManager.Instance.enemyData [16, 6])+ EnemyLevelPointArray[4];
		enemyAttackSpeed = float.Parse(DataManager.Instance.enemyData [16, 7]);
		enemyExp = long.Parse(DataManager.Instance.enemyData [16, 8])+ EnemyLevelPointArray[5];
		enemyGold = long.Parse(DataManager.Instance.enemyData [16, 9])+ EnemyLevelPointArray[6];
		enemyCurrent_hp = enemyMax_hp;
		enemyMoveSPeed = 1;

	}
}
