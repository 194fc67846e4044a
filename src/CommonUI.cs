using UnityEngine;

/// <summary>
/// The coins and level shown on the hub's screens, and their common Play button, which loads the map.
/// </summary>
public class CommonUI : MonoBehaviour {

    public static CommonUI commonUIScript;
    public UILabel coins;
    public UILabel level;

    void Awake()
    {
        commonUIScript = this;
    }

    public void UpdateCommon()
    {
        coins.text = string.Empty + PlayerRManager.player.coins;
        level.text = string.Empty + PlayerRManager.player.level;
    }

    public void CommonBtnResponse()
    {
        if (BtnClick.btnname.Equals("Play"))
        {
            Application.LoadLevel(GameR.mapManager.curMapIndex);
        }
    }
}
