using UnityEngine;

public enum PropsClassify {
    Medical, Decoy, Grenade, Gloves, Armor
}

/// <summary>
/// One prop: its row of the prop table, and its saved count and durability (rounds left for the item
/// in use). bInit marks a value loaded at start, which is not written back.
/// </summary>
public class PropR {

    string key;
    public string spriteName;
    int price;
    int power;
    int fullDamage;
    public int count;
    int damage;
    public GameObject pref;

    public PropR(string key, string spriteName, int price, int power, int fullDamage, int count)
    {
        this.key = key;
        this.spriteName = spriteName;
        this.price = price;
        this.power = power;
        this.fullDamage = fullDamage;
        setDamage(PlayerPrefs.GetInt(key + "Damage", fullDamage), true);
        setCount(PlayerPrefs.GetInt(key + "Count", count), true);
    }

    public int getCount()
    {
        return count;
    }

    /// <summary>
    /// When the item in use is worn out and one is taken off the stack, the next starts whole.
    /// </summary>
    public void setCount(int c, bool bInit)
    {
        if (c < count && damage <= 0)
            setDamage(fullDamage, bInit);
        count = c;
        if (!bInit)
            PlayerPrefs.SetInt(key + "Count", c);
    }

    public int getPrice()
    {
        return price;
    }

    public int getPower()
    {
        return power;
    }

    public int getDamage()
    {
        return damage;
    }

    public void setDamage(int d, bool bInit)
    {
        damage = d;
        if (!bInit)
            PlayerPrefs.SetInt(key + "Damage", d);
    }
}

/// <summary>
/// The prop table and the tiers in use of grenades, gloves and armor (0 to 2).
/// </summary>
public class PropManager {

    // key, sprite, price, power (decoy: cooldown s; grenade: cooldown s and blast radius), durability in rounds, count at first
    PropR medical = new PropR("Medical", "medical", 200, 0, 0, 3);
    PropR decoy = new PropR("Decoy", "decoy", 300, 30, 0, 2);
    PropR[] grenades = {
        new PropR("Grenade0", "grenade0", 100, 8, 0, 3),
        new PropR("Grenade1", "grenade1", 200, 10, 0, 0),
        new PropR("Grenade2", "grenade2", 300, 12, 0, 0),
    };
    PropR[] gloves = {
        new PropR("Glove0", "glove0", 500, 0, 3, 0),
        new PropR("Glove1", "glove1", 1000, 0, 5, 0),
        new PropR("Glove2", "glove2", 2000, 0, 8, 0),
    };
    PropR[] armors = {
        new PropR("Armor0", "armor0", 500, 0, 3, 0),
        new PropR("Armor1", "armor1", 1000, 0, 5, 0),
        new PropR("Armor2", "armor2", 2000, 0, 8, 0),
    };
    int curGrenade = PlayerPrefs.GetInt("CurSelectedGrenade");
    int curGlove = PlayerPrefs.GetInt("CurSelectedGlove");
    int curArmor = PlayerPrefs.GetInt("CurSelectedArmor");

    public PropR getMedical()
    {
        return medical;
    }

    public PropR getDecoy()
    {
        return decoy;
    }

    public PropR getGrenade(int tier)
    {
        return grenades[tier];
    }

    public PropR getGlove(int tier)
    {
        return gloves[tier];
    }

    public PropR getArmor(int tier)
    {
        return armors[tier];
    }

    public PropR getCurSelectedGrenades()
    {
        return grenades[curGrenade];
    }

    public PropR getCurSelectedGloves()
    {
        return gloves[curGlove];
    }

    public PropR getCurSelectedArmor()
    {
        return armors[curArmor];
    }

    public void setCurSelectedGrenade(int tier)
    {
        curGrenade = tier;
        PlayerPrefs.SetInt("CurSelectedGrenade", tier);
    }

    public void setCurSelectedGlove(int tier)
    {
        curGlove = tier;
        PlayerPrefs.SetInt("CurSelectedGlove", tier);
    }

    public void setCurSelectedArmor(int tier)
    {
        curArmor = tier;
        PlayerPrefs.SetInt("CurSelectedArmor", tier);
    }
}
