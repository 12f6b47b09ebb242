using UnityEngine;

/// <summary>
/// The bottom windows: opening one closes the others.
/// </summary>
public class ViewManager : MonoBehaviour
{
    public GameObject BattleWindow;
    public GameObject[] Windows;

    public void BattleWindows_Button()
    {
        foreach (GameObject window in Windows)
            window.SetActive(false);
        BattleWindow.SetActive(true);
    }
}
