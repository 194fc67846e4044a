using UnityEngine;

/// <summary>
/// The loading screen of the first start; after a short load it gives way to the menu.
/// </summary>
public class Loading : MonoBehaviour {

    public static Loading loadScript;
    public GameObject loadingObj;
    public float loadTime = 2f;

    void Awake()
    {
        loadScript = this;
        loadingObj.SetActive(false);
    }

    public void ShowLoading(bool bShow)
    {
        loadingObj.SetActive(bShow);
        if (bShow)
        {
            GameR.SetGameState(GameState.LOADING);
            Invoke("LoadOk", loadTime);
        }
    }

    void LoadOk()
    {
        loadingObj.SetActive(false);
        MenuFps1.menuScript.ShowMenu();
    }
}
