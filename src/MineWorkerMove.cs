/*
 * Moves a worker toward the player while DataManager reports player_die, and on toward Exit once
 * it is within 0.2 units of the player. Otherwise it holds the worker at a fixed spot. Each step
 * is half of playerMoveSpeed scaled by Time.deltaTime, so the worker follows the player's speed
 * setting. Facing is set by a 180-degree or 0-degree Y rotation.
 */
using UnityEngine;

public class MineWorkerMove : MonoBehaviour
{
    protected GameObject gameManager;
   
    public GameObject player;
    public GameObject Exit;

    private void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("GameManager");
    }

    void Update()
    {
        // player_die true is the only state in which the worker moves at all.
        if (DataManager.Instance.player_die == true)
        {
            Vector2 direction = player.transform.position - transform.position;               // 방향 벡터 구하기 (타겟 - 출발)

            if (direction.x < 0)                      // 좌우 반전하기
            {
                transform.rotation = Quaternion.Euler(0, 180, 0);            // 왼쪽 방향
            }
            else
            {
                transform.rotation = Quaternion.Euler(0, 0, 0);              // 오른쪽 방향
            }

            // dist is measured before the step below, so the 0.2 check uses the position from the
            // start of this frame.
            float dist = Vector2.Distance(gameObject.transform.position, player.transform.position);     // 타겟 과 몬스터 사의 거리 체크
            transform.Translate(direction.normalized * (DataManager.Instance.playerMoveSpeed * 0.5f) * Time.deltaTime, Space.World);     // 타겟으로 이동

            if (dist > 0.2f)
            {
                transform.Translate(direction.normalized * (DataManager.Instance.playerMoveSpeed * 0.5f) * Time.deltaTime, Space.World);     // 타겟으로 이동
            }
            else
            {
                // Within 0.2 of the player, the worker turns toward Exit and also steps toward it
                // in the same frame as the step already taken toward the player.
                Vector2 direction2 = Exit.transform.position - transform.position;
                if (direction2.x < 0)                      // 좌우 반전하기
                {
                    transform.rotation = Quaternion.Euler(0, 180, 0);            // 왼쪽 방향
                }
                else
                {
                    transform.rotation = Quaternion.Euler(0, 0, 0);              // 오른쪽 방향
                }

                // dist2 is also taken before its step; the second step toward Exit runs only while
                // the worker is still farther than 0.2 from it.
                float dist2 = Vector2.Distance(gameObject.transform.position, Exit.transform.position);     // 타겟 과 몬스터 사의 거리 체크

                transform.Translate(direction2.normalized * (DataManager.Instance.playerMoveSpeed * 0.5f) * Time.deltaTime, Space.World);     // 타겟으로 이동

                if (dist2 > 0.2f)
                {
                    transform.Translate(direction2.normalized * (DataManager.Instance.playerMoveSpeed * 0.5f) * Time.deltaTime, Space.World);     // 타겟으로 이동
                }


            }
        }

        if (DataManager.Instance.player_die == false)
        {
            // This is reset every frame while the player is alive, so each time player_die turns
            // true the worker starts from (-4, 1.4, 0).
            this.transform.position = new Vector3(-4, 1.4f, 0);
        }


    }
}
