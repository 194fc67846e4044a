using UnityEngine;

/// <summary>
/// The weapon tab: WeaponW1 to WeaponW8 are weapons 0 to 7, and the equipped main and sub guns show
/// their "Equip" label. A locked weapon sold for coins is bought before it is equipped.
/// </summary>
public class WeaponUI : MonoBehaviour {

    public static WeaponUI weaponUIScript;
    public GameObject weaponObj;
    public Transform[] weapons;

    void Awake()
    {
        weaponUIScript = this;
        weaponObj.SetActive(false);
    }

    public void ShowWeapon(bool bShow)
    {
        weaponObj.SetActive(bShow);
        for (int i = 0; i < weapons.Length; i++)
        {
            weapons[i].gameObject.SetActive(true);
        }
        ShowEquiped();
    }

    /// <summary>
    /// Shows only the weapons of that type.
    /// </summary>
    public void ShowWeapon(QWPType qType)
    {
        ShowWeapon(true);
        for (int i = 0; i < weapons.Length; i++)
        {
            weapons[i].gameObject.SetActive(GameR.weaponManager.GetWeapon(i).type == qType);
        }
    }

    void ShowEquiped()
    {
        for (int i = 0; i < weapons.Length; i++)
        {
            bool bEquiped = i == GameR.weaponManager.getCurSelectedMainGun() || i == GameR.weaponManager.getCurSelectedSubGun();
            weapons[i].Find("Equip").gameObject.SetActive(bEquiped);
        }
    }

    public void WeaponBtnResponse()
    {
        string btnname = BtnClick.btnname;
        if (!btnname.StartsWith("WeaponW"))
            return;
        int index = int.Parse(btnname.Replace("WeaponW", string.Empty)) - 1;
        WeaponR wp = GameR.weaponManager.GetWeapon(index);
        if (!wp.bActive)
        {
            if (GameR.weaponManager.getPayItemName((GUNS)index) != null || Shop.Buy(1, wp.price) == 0)
                return;
            wp.setActive(true);
            GameR.gameSoundRes.PlayUnlock();
        }
        GameR.weaponManager.EquipeGun(index);
        GameR.gameSoundRes.PlayEquip();
        ShowEquiped();
    }
}
