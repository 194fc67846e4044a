using UnityEngine;

/// <summary>
/// The loading screen of the first start covers the menu; after a short load it gives way to it.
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
            MenuFps1.menuScript.menuFps1.SetActive(false);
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
