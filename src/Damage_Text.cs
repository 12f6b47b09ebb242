using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Damage number over a hit fighter. 0 is a dodge and -1 a shield block; the colour is the one its
/// caller set.
/// </summary>
public class Damage_Text : MonoBehaviour
{
    public void Text(float damage)
    {
        if (damage == 0)
            GetComponent<Text>().text = "Miss";
        else if (damage == -1)
            GetComponent<Text>().text = "Block";
        else
            GetComponent<Text>().text = damage.ToString("n0");
    }
}
