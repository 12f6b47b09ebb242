/*
 * Floating HUD message: on Awake it attaches under the object named "HUD", and Text shows a string
 * at unit scale, launched upward at 100–199.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageText: MonoBehaviour
{
    private void Awake()
    {
        this.GetComponent<Transform>().SetParent(GameObject.Find("HUD").GetComponent<Transform>());
    }

    public void Text(string message)
    {
        this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        this.gameObject.GetComponent<Text>().text = message;
        this.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, Random.Range(100, 200));
    }
}
