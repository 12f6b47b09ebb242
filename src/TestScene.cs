/*
 * Exercises CPI: subscribes both callbacks, requests the list, reports an install for its first
 * entry, and logs the reward.
 */
using System.Collections.Generic;
using UnityEngine;

public class TestScene : MonoBehaviour 
{
    void Start()
    {
        // Callbacks are set before GetList so the response finds a listener.
        CPI.Instance.ActionGetList = ReceiveGetList;
        CPI.Instance.ActionReward = ReceiveReward;
        CPI.Instance.GetList();        
    }

    void ReceiveGetList()
    {
        Debug.Log("CPI List Count >> " + CPI.Instance.cpi_list.Count);
        if (CPI.Instance.cpi_list.Count > 0)
            CPI.Instance.InstallApp(CPI.Instance.cpi_list[0]);
    }

    void ReceiveReward(RewardData result)
    {
        Debug.Log("ReceiveReward > " + result.Package + " / " + result.Result);
    }
}
