/*
 * Opening hides the weapon screen and sets the MODE state for BtnClick. Either mode button sets
 * the mode, copies the saved zombie level into ZombieQModeManager.curSelectLevel, then swaps this
 * panel for the recommended equipment screen. Any other button name is ignored.
 */
using UnityEngine;

/// <summary>
/// The choice of zombie or elite mode, played at the unlocked zombie level; the recommended
/// equipment follows.
/// </summary>
public class ModeUI : MonoBehaviour {

    public static ModeUI modeUIScript;
    public GameObject modeObj;

    void Awake()
    {
        modeUIScript = this;
        modeObj.SetActive(false);
    }

    public void ShowMode(bool bShow)
    {
        modeObj.SetActive(bShow);
        if (bShow)
        {
            WeaponUI.weaponUIScript.ShowWeapon(false);
            GameR.SetGameState(GameState.MODE);
        }
    }

    public void ModeBtnResponse()
    {
        string btnname = BtnClick.btnname;
        if (btnname.Equals("ZombieMode") || btnname.Equals("EliteMode"))
        {
            // Both modes start from the same saved zombie level.
            GameR.modeManager.curMode = btnname.Equals("ZombieMode") ? GameMode.ZombieMode : GameMode.EliteMode;
            ZombieQModeManager.curSelectLevel = GameR.modeManager.zombieModeLevel;
            modeObj.SetActive(false);
            RecommandEquiped.recommandEquipedScript.ShowRecommandEquiped(true);
        }
    }
}
