using UnityEngine;

// BtnClick routes the MAP, QAICOUNTSETTING, GIFT, RATE and UPGRADETJ states to these screens, but no
// screen of the game enters those states, so each has only its static field and its handler.

public class MapUI : MonoBehaviour {
    public static MapUI mapScript;
    public void MapBtnResponse() { }
}

public class GCountAndAiUI : MonoBehaviour {
    public static GCountAndAiUI gCountAndAiUI;
    public void ResponseShowQAiCountSettingBtn() { }
}

public class GiftUI : MonoBehaviour {
    public static GiftUI giftUIScript;
    public void GiftBtnResponse() { }
}

public class PlayRateFps1 : MonoBehaviour {
    public static PlayRateFps1 playRateScript;
    public void PlayRateBtnResponse() { }
}

public class UpgradeTjUI : MonoBehaviour {
    public static UpgradeTjUI upgradeTjUIScript;
    public void UpgradeDefenseTjBtnResponse() { }
}
