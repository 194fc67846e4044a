/// <summary>
/// Purchases paid with coins.
/// </summary>
public class Shop {

    /// <summary>
    /// Takes count x unitPrice from the coins and returns count. Short of coins it says so, opens the
    /// coin shop and returns 0.
    /// </summary>
    public static int Buy(int count, int unitPrice)
    {
        PlayerR player = PlayerRManager.player;
        int cost = count * unitPrice;
        if (player.coins < cost)
        {
            ShowMessage.msg.showMsg(GameStringR.noCoins);
            ShopCoinsUI.shopCoinsUIScript.ShowShopCoins();
            return 0;
        }
        player.setCoins(player.coins - cost);
        ShopCoinsUI.shopCoinsUIScript.ShopCoinsRet();
        return count;
    }
}
