/*
 * Lets the player choose a stage on a slider ranging from 100 to the best stage reached and shows
 * it in a label every frame. On confirm, it saves the stage to DataManager with auto-sacrifice
 * enabled, then hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoSacrificePanel : MonoBehaviour
{
    public Text StageText;
    public GameObject StageSlider;

    public void OnEnable()
    {
        StageSlider.GetComponent<Slider>().minValue = 100;
        // When bestStage is 100 or less, both slider ends are 100.
        if (DataManager.Instance.bestStage > 100)
        {
            StageSlider.GetComponent<Slider>().maxValue = DataManager.Instance.bestStage;
        }
        else
            StageSlider.GetComponent<Slider>().maxValue = 100f;
    }
    void Update()
    {
        float amount = StageSlider.GetComponent<Slider>().value;
        
        StageText.text = ((int)amount).ToString("n0") + " STAGE";

    }
    public void AutoSacrifice_Button()
    {
        float amount = StageSlider.GetComponent<Slider>().value;
        DataManager.Instance.SacrificeCount = (int)amount;
        DataManager.Instance.AutoSacrificeOn = true;
        gameObject.SetActive(false);
    }
}
