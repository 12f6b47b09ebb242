using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// HP bar above a fighter: fills its Image to current / max.
/// </summary>
public class Hpbar : MonoBehaviour
{
    public void HP(float max, float current)
    {
        GetComponent<Image>().fillAmount = current / max;
    }
}
