using UnityEngine;

/// <summary>
/// The weapons, in the order ChangeWeaponName lists them; Bomb is slot 8, the grenade slot.
/// </summary>
public enum GUNS {
    Galil, P90, M4A1, AWP, TMP, Mac10, Barrett, Fiveseven, Bomb
}

public enum QWPType {
    MAINGUN, SUBGUN
}

/// <summary>
/// One weapon: its row of the weapon table, and its saved unlock and clips. bInit marks a value
/// loaded at start, which is not written back.
/// </summary>
public class WeaponR {

    public int index;
    public string name;
    public string spriteName;
    public int price;
    public QWPType type;
    public bool bSniper;
    public int bulletsPerClip;
    public int clipPrice;
    public float attackPower;
    public bool bActive;
    public string payItem;
    public int bullets;
    public int clips;

    public WeaponR(GUNS gun, string spriteName, int price, QWPType type, bool bSniper, int bulletsPerClip, int clips, int clipPrice, float attackPower, bool bActive, string payItem)
    {
        index = (int)gun;
        name = gun.ToString();
        this.spriteName = spriteName;
        this.price = price;
        this.type = type;
        this.bSniper = bSniper;
        this.bulletsPerClip = bulletsPerClip;
        this.clipPrice = clipPrice;
        this.attackPower = attackPower;
        this.payItem = payItem;
        bullets = bulletsPerClip;
        setActive(PlayerPrefs.GetInt("WeaponActive" + index, bActive ? 1 : 0) == 1, true);
        setClips(PlayerPrefs.GetInt("WeaponClips" + index, clips), true);
    }

    public int getClips()
    {
        return clips;
    }

    public void setClips(int c, bool bInit)
    {
        clips = c;
        if (!bInit)
            PlayerPrefs.SetInt("WeaponClips" + index, c);
    }

    public int getClipPrice()
    {
        return clipPrice;
    }

    public void setActive(bool b, bool bInit = false)
    {
        bActive = b;
        if (!bInit)
            PlayerPrefs.SetInt("WeaponActive" + index, b ? 1 : 0);
    }
}

/// <summary>
/// The weapon table and the player's choice of weapons.
/// </summary>
public class WeaponManager {

    // sprite, price in coins, type, sniper, bullets per clip, clips at first, clip price, attack power, unlocked at first,
    // store item when sold for money
    WeaponR[] weapons = {
        new WeaponR(GUNS.Galil,     "ak47_gold", 0,     QWPType.MAINGUN, false, 35, 5, 100, 25,  true,  null),
        new WeaponR(GUNS.P90,       "p90",       3000,  QWPType.MAINGUN, false, 50, 3, 150, 20,  false, null),
        new WeaponR(GUNS.M4A1,      "m4a1",      6000,  QWPType.MAINGUN, false, 30, 3, 200, 35,  false, null),
        new WeaponR(GUNS.AWP,       "awp",       9000,  QWPType.MAINGUN, true,  10, 3, 300, 100, false, null),
        new WeaponR(GUNS.TMP,       "tmp",       0,     QWPType.SUBGUN,  false, 30, 5, 80,  15,  true,  null),
        new WeaponR(GUNS.Mac10,     "mac10",     2000,  QWPType.SUBGUN,  false, 30, 3, 100, 18,  false, null),
        new WeaponR(GUNS.Barrett,   "barrett",   30000, QWPType.MAINGUN, true,  5,  3, 500, 150, false, "weapon_barrett"),
        new WeaponR(GUNS.Fiveseven, "fiveseven", 4000,  QWPType.SUBGUN,  false, 20, 3, 120, 30,  false, null),
        new WeaponR(GUNS.Bomb,      "grenade",   0,     QWPType.SUBGUN,  false, 0,  0, 0,   100, true,  null),
    };

    public WeaponR GetWeapon(int index)
    {
        return weapons[index];
    }

    public WeaponR GetCurSelectWeapon()
    {
        return weapons[PlayerRManager.player.curSelectedGun];
    }

    public int getCurSelectedGun()
    {
        return PlayerRManager.player.curSelectedGun;
    }

    public int getCurSelectedMainGun()
    {
        return PlayerRManager.player.curSelectedMainGun;
    }

    public int getCurSelectedSubGun()
    {
        return PlayerRManager.player.curSelectedSubGun;
    }

    /// <summary>
    /// Puts the weapon in the main or the sub slot, by its type, and makes it the current one.
    /// </summary>
    public void EquipeGun(int index)
    {
        PlayerR player = PlayerRManager.player;
        if (weapons[index].type == QWPType.MAINGUN)
            player.setCurSelectedMainGun(index);
        else
            player.setCurSelectedSubGun(index);
        player.setCurSelectedGun(index);
    }

    /// <summary>
    /// Makes the weapon current; in play the player's weapons then show entry index + 1.
    /// </summary>
    public void SwitchWeapon(int index)
    {
        PlayerRManager.player.setCurSelectedGun(index);
        if (Application.loadedLevel == 0)
            return;
        PlayerWeapons playerWeapons = Camera.main.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
        playerWeapons.StartCoroutine(playerWeapons.SelectWeapon(index + 1));
    }

    public bool isSniper(int index)
    {
        return weapons[index].bSniper;
    }

    public bool isJujiCurSelectGun()
    {
        return GetCurSelectWeapon().bSniper;
    }

    /// <summary>
    /// The store item of a weapon sold for money; null for a weapon bought with coins.
    /// </summary>
    public string getPayItemName(GUNS gun)
    {
        return weapons[(int)gun].payItem;
    }
}

public class WeaponRecommend {

    /// <summary>
    /// The first locked weapon, or -1 when all are unlocked.
    /// </summary>
    public static int getRecommendWeaponIndex()
    {
        for (int i = 0; i < (int)GUNS.Bomb; i++)
        {
            if (!GameR.weaponManager.GetWeapon(i).bActive)
                return i;
        }
        return -1;
    }
}
