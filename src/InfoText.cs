using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "Lv N name" label that follows a fighter.
/// </summary>
public class InfoText : MonoBehaviour
{
    public void Text(string info)
    {
        GetComponent<Text>().text = info;
    }
}
