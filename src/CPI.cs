/*
 * Fetches a cross-promotion list of apps from a web service, fills parallel UI arrays with each
 * app's icon, name and package, and rewards the player when a promoted app turns up installed
 * after returning to the game. Start reads the Android device ID as the user id and begins the
 * list request. InstallClick stores the tapped button's name as the package and opens its store
 * page. OnApplicationPause checks that package with the package manager, grants currency, reports
 * the install and refreshes the list. Callers can subscribe to ActionGetList and ActionReward, and
 * InstallApp reports an install for a given entry directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using JsonFx.Json;

public class CPI : MonoBehaviour {

    private static CPI instance = null;

    private string cpi_id = "tellavex";
    private string user_id = "1234";
    private string my_package_id = "com.tellavex.PortionHero";
    /// <summary>
    /// Package of the last tapped store link and the only link between InstallClick and the check
    /// on resume; empty means nothing is pending.
    /// </summary>
    private string ClickGame = string.Empty;
    public List<CPIData> cpi_list = new List<CPIData>();
    public GameObject[] gameIcon;
    public Text[] gameName;
    public GameObject[] gameButton;
    public GameObject cpi_Windows;

    public Action ActionGetList;
    public Action<RewardData> ActionReward;

    void Awake() {
        // Only the first instance becomes the static one; later copies stay alive but are not
        // reachable through Instance.
        if (instance != null)
            return;
        instance = this;
    }

    void Start() {
        AndroidJavaClass jcu_player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo_activity = jcu_player.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject contentResolver = jo_activity.Call<AndroidJavaObject>("getContentResolver");

        AndroidJavaClass secure = new AndroidJavaClass("android.provider.Settings$Secure");
        DataManager.Instance.android_ID = secure.CallStatic<string>("getString", contentResolver, "android_id");
        // When the ID lookup returns null, Start never requests the list and user_id keeps its
        // default.
        if (DataManager.Instance.android_ID != null)
            user_id = DataManager.Instance.android_ID;
        else
            return;

        StartCoroutine(IE_GetList());
    }

    public static CPI Instance {
        get { return instance; }
    }

    public void GetList() {
        StartCoroutine(IE_GetList());
    }

    IEnumerator IE_GetList() {
        string url = string.Format("http://cpi.example/GetList.php?Type=GetList_V2&ID={0}&User={1}&MyPackage={2}", cpi_id, user_id, my_package_id);
        WWW www = new WWW(url);
        yield return www;

        if (www.isDone) {
            CPIList list = JsonReader.Deserialize<CPIList>(www.text);
            cpi_list = list.list;
            // ActionGetList fires before any icon loads, so subscribers see cpi_list filled while
            // the UI is still empty.
            if (ActionGetList != null)
                ActionGetList();

            // Entry i fills slot i of gameIcon, gameName and gameButton, so these arrays must be
            // at least as long as the list.
            var i = 0;
            foreach (var game in list.list) {
                WWW wwwImg = new WWW(game.Icon);
                // Icons load one after another, each waiting on its own request.
                yield return wwwImg;
                Rect rect = new Rect(0, 0, wwwImg.texture.width, wwwImg.texture.height);
                gameIcon[i].GetComponent<Image>().sprite = Sprite.Create(wwwImg.texture, rect, new Vector2());
                gameName[i].text = game.AppName;
                // The package travels in the button's name so InstallClick can read it back from
                // the clicked object.
                gameButton[i].name = game.Package;
                // Result 0 hides the entry's button; any other value shows it.
                if (game.Result == 0) {
                    gameButton[i].SetActive(false);
                }
                else {
                    gameButton[i].SetActive(true);
                }
                i++;
            }
            // Buttons past the last filled slot are hidden; with 5 buttons and 3 entries, slots 3
            // and 4 are turned off.
            for (int c = 0; c < gameButton.Length; c++) {
                if (c >= i) {
                    gameButton[c].SetActive(false);
                }
            }
        }
    }

    public void InstallClick(GameObject obj) {
        SoundManager.Instance.PlaySound("Click");
        cpi_Windows.SetActive(false);
        // Recording the package before leaving for the store lets OnApplicationPause check that
        // same package when the game resumes.
        ClickGame = obj.name;
        Application.OpenURL(string.Format("market://details?id={0}", ClickGame));
    }

    private void getAppImage(Image icon, string url) {
       
        StartCoroutine(LoadImgEnumerator(url, (pictureTexture) => {
         
            if (pictureTexture != null) {
                Rect rect = new Rect(0, 0, pictureTexture.width, pictureTexture.height);
                icon.sprite = Sprite.Create(pictureTexture, rect, new Vector2());
            }
        }));
    }

    public static IEnumerator LoadImgEnumerator(string imgURL, Action<Texture2D> callback) {
        WWW www = new WWW(imgURL);
        yield return www;

        // On a request error the callback is never invoked; the error is only logged.
        if (www.error != null) {
            Debug.LogError(www.error);
            yield break;
        }

        callback(www.texture);
    }

    public void InstallApp(CPIData data) {
        StartCoroutine(IE_InstallApp(data));
    }

    IEnumerator IE_InstallApp(CPIData data) {
        string url = string.Format("http://cpi.example/GetList.php?Type=SetPoint&ID={0}&MyPackage={1}&User={2}&Package={3}", cpi_id, my_package_id, user_id, data.Package);
        WWW www = new WWW(url);
        yield return www;
        // A parsed response goes to ActionReward; only when isDone is false and an error text
        // exists does the listener get a RewardData with Success false.
        if (www.isDone) {
            RewardData reward_data = JsonReader.Deserialize<RewardData>(www.text);
            if (ActionReward != null)
                ActionReward(reward_data);
        }
        else {
            if (!string.IsNullOrEmpty(www.error)) {
                RewardData reward_data = new RewardData();
                reward_data.Success = false;
                if (ActionReward != null)
                    ActionReward(reward_data);
            }
        }
    }

    // 다시 앱으로 돌아왔을때 설치했는지 확인 후 보상
    public void OnApplicationPause(bool pause) {
        // Runs on resume (pause false); with ClickGame empty or the package absent nothing
        // happens, otherwise dia grows by 2 and the time scale is restored from playSpeed.
        if (!pause && IsAppInstalled(ClickGame) == true) {
            SoundManager.Instance.PlaySound("button");
            DataManager.Instance.dia += 2;
            DataManager.Instance.MessageBox("보상이 지급되었습니다.");
            Time.timeScale = DataManager.Instance.playSpeed;
            // StartCoroutine runs the coroutine up to its first yield, so its URL is built from
            // ClickGame before the next line clears it.
            StartCoroutine(IE_InstallApp());
            ClickGame = string.Empty;
        }
    }

    /// <summary>
    /// Unlike the overload taking CPIData, the response is ignored; once it arrives the list is
    /// requested again so the shown entries can change.
    /// </summary>
    IEnumerator IE_InstallApp() {
        string url = string.Format("http://cpi.example/GetList.php?Type=SetPoint&ID={0}&MyPackage={1}&User={2}&Package={3}", 
            cpi_id, my_package_id, user_id, ClickGame);
        WWW www = new WWW(url); 
        yield return www;
        ClickGame = string.Empty;
        StartCoroutine(IE_GetList());
    }

    public bool IsAppInstalled(string bundleID) {
        AndroidJavaClass jcu_player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo_activity = jcu_player.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageManager = jo_activity.Call<AndroidJavaObject>("getPackageManager");
        AndroidJavaObject appInfo = null;
        try {
            // getLaunchIntentForPackage gives null when no launchable app has that package, so
            // null or an exception both count as not installed.
            appInfo = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleID);
        }
        catch (Exception e) {
            Debug.Log("exception" + e.Message);
        }
        if (appInfo == null) {
            return false;
        }
        else
            return true;
    }
}

/// <summary>
/// Plain shapes filled by JsonFx; their field names must match the response's keys.
/// </summary>
public class CPIList {
    public List<CPIData> list;
}

public class CPIData {
    public string AppName = string.Empty;
    public string Package = string.Empty;
    public string Icon = string.Empty;
    public string Featured = "0";
    public int Result;
}

public class RewardData {
    public int Result = 0;
    public bool Success = true;
    public string Package = string.Empty;
}
