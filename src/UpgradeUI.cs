/*
 * Runs the level-upgrade panel. ShowUpgrade opens it, saves the current game state and switches to
 * UPGRADEDEFENSE. While that state holds and UpgradeBtnClick.bUpgradeBtnPressed is set, Update
 * calls UpgradeBtnOnPress every frame. Each step, spaced by intervalTime, charges one fiftieth of
 * the next level's cost and adds 0.06 to the slider. A full slider raises the player's level and
 * resets progress. OK saves the slider fraction, restores the saved state and hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeUI : MonoBehaviour {
	public GameObject upgradeUI; // 升级界面
	public UILabel leftDefenseV; // 左面等级标签
	public UILabel rightDefenseV; // 右边等级标签
	public UISlider defenseSlider; // 升级进度滑动条
	public UILabel needCoins; // 需要的金币标签
	public UILabel nd; // 等级需要的数目表情
	/// <summary>
	/// Minimum seconds between upgrade steps while held; at 0.01 most frame rates allow one step
	/// per frame.
	/// </summary>
	private float intervalTime=0.01f; // 按钮升级的时间间隔
	private float preTime; // 按钮升级前的时间
	private GameState preState; // 前一个游戏状态
	public UILabel tjUpgradeTo; // 升级到解锁的标签
	public ParticleSystem[] upgradePS; // 升级的粒子
	public TweenScale ts; // UI弹出的动画
	public static UpgradeUI upgradeUIScript;
	public static string f="Jk";
	void Start () {
		upgradeUIScript=this;
		upgradeUI.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		if(UpgradeBtnClick.bUpgradeBtnPressed && GameR.gameState==GameState.UPGRADEDEFENSE)
		{
			UpgradeBtnOnPress();
		}
	}
	
	// 退出升级
	public void QUpgradeDefenseBtnResponse(){
		
		string btnname=BtnClick.btnname;
		// Only a button named "OK" closes the panel. Saving the slider fraction lets ShowUpgrade2
		// restore the partial progress next time.
		if("OK".Equals(btnname))
		{
			GameR.SetGameState(preState); // 设置到游戏状态中
			PlayerRManager.player.setLevelUpgrade(defenseSlider.value); // 设置到本地中
			AESWComm.aeswComm.ShowCommBtn("3Nature");
			upgradeUI.SetActive(false);
		}
	}
	
	// 升级块
	public void UpgradeBtnOnPress()
	{
		float curTime=Time.time;
		if(curTime-preTime>intervalTime)
		{
			int ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
			Debug.Log("Upgrade Need Total Coins:" + ncs);
			// Integer division: with ncs 5000 each step costs 100 coins, and totals below 50 make
			// steps free.
			int curCoins=ncs/50;
			int rc=PlayerRManager.player.coins-curCoins; // 本次升级后剩余的金币
			
			// A step is refused unless coins stay above zero afterwards, so holding exactly the
			// step cost is not enough.
			if(rc<=0)
			{
				ShowMessage.msg.showMsg(GameStringR.noCoins);
				return;
			}
			else
			{
				PlayerRManager.player.setCoins(rc); //  设置可拥有的金额
			}			
			
			// From an empty bar, ceil(1/0.06) = 17 steps fill it.
			defenseSlider.value+=0.06f;
			
			if(defenseSlider.value>=1.0f)
			{
				ShowMessage.msg.showMsg(GameStringR.upgradeSuccess.Replace("$",""+(PlayerRManager.player.level+1))); // 升级成功$
				PlayerRManager.player.setLevel(PlayerRManager.player.level+1); // 升级什么等级
				// Recomputed for the new next level so the labels below show that level's cost.
				ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
				PlayerRManager.player.setLevelUpgrade(0); // 并且设置重新计算耗费
				ShowUpgrade2(); // 显示升级
				GameR.gameSoundRes.PlayUpgrade(); // 播放升级的音乐
				defenseSlider.value=0.0f;
			}
			
			// In this string, "$" is replaced by the next level and every "c" is replaced by the
			// coins still needed: the steps left to fill the bar, at one fiftieth of the total each.
			nd.text=GameStringR.upgradeLevelNeedCoins.Replace("$",""+(PlayerRManager.player.level+1)).Replace("c",""+ (ncs/50*Mathf.CeilToInt((1.0f-defenseSlider.value)/0.06f)));
            // With ncs 5000 and slider 0.5, 0.5/0.06 rounds up to 9 steps, shown as 900 coins.
            needCoins.text = "" + (ncs / 50 * Mathf.CeilToInt((1.0f - defenseSlider.value) / 0.06f));
			Debug.Log("ncs:" + ncs);
			Debug.Log("defenseSlider:" + (1.0f-defenseSlider.value));
			
			// A refused step returns before this, so the no-coins message repeats every interval
			// while the button is held.
			preTime=Time.time;
			
			CommonUI.commonUIScript.UpdateCommon(); // 刷新公共界面
			GameR.gameSoundRes.PlayUpgrading(); // 升级中的音乐
		}
	}
	
	// 显示升级UI界面
	public void ShowUpgrade(bool bShow)
	{
		if(bShow)
		{
			// Resetting first makes the pop-up animation replay on every open.
			ts.ResetToBeginning(); // 重设值
			ts.Play();
			
			// OK later restores this state.
			preState=GameR.gameState; // 得到现在的游戏状态
			upgradeUI.SetActive(true);
			GameR.SetGameState(GameState.UPGRADEDEFENSE); // 设置到该状态
			ShowUpgrade2(); // 显示左边和右边的等级
		}
		else
		{
			upgradeUI.SetActive(false);
		}
	}
	
	// 升级显示
	private void ShowUpgrade2()
	{
		leftDefenseV.text=""+(PlayerRManager.player.level);
		rightDefenseV.text=""+(PlayerRManager.player.level+1);
		// The slider resumes from the fraction stored by OK, or from 0 after a level-up.
		defenseSlider.value=PlayerRManager.player.levelUpgrade;
        int ncs = NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level + 1);
        needCoins.text = "" + (ncs / 50 * Mathf.CeilToInt((1.0f - defenseSlider.value) / 0.06f));
		
		
		nd.text=GameStringR.upgradeLevelNeedCoins.Replace("$",""+(PlayerRManager.player.level+1)).Replace("c",""+ (ncs/50*Mathf.CeilToInt((1.0f-defenseSlider.value)/0.06f)));
		
		tjUpgradeTo.text=GameStringR.tjUpgradeTo+GameR.modeManager.zombieModeLevel;
	}
	
	/// 点击到了升级UI等界面之外的地方
	public void ClickOut()
	{
		// Only logs; the panel stays open and the state is unchanged.
		Debug.Log("ClickOut");
	}
}
