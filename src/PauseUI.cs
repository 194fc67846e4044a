/*
 * Pauses play and shows a settings panel, then either resumes or loads the scene named by LScene
 * behind a progress bar. ShowQPause freezes time, sets the PAUSE state and copies the sensitivity
 * and smoothing values into their sliders; the slider handlers write edits back to GameR.
 * PauseBtnResponse acts on BtnClick.btnname. Resume restores time and hands control back to
 * PlayUI. Exit starts an async load that is held before activation and switches to the PROGRESS
 * state, and OnGUI then polls the load until CompleteSlider lets the scene activate.
 */
using UnityEngine;
using System.Collections;

public class PauseUI : MonoBehaviour {
    public GameObject qPause;

    private GameState preState;

    public UISlider sensitivity;
    public UISlider smoothSpeedSlider;
    public UILabel sensitivityValue;
    public UILabel smoothSpeedLabel;
    public TweenScale  ts;
	public static PauseUI pauseUIScript;
	public static string LScene="UI2";

    void Start () {
        pauseUIScript = this;
        qPause.SetActive(false);
    }
	
	void Update () {
	
	}

    private void ShowPauseDeleay()
    {
        // Freezing time stops scaled-time movement while the panel is open; the Resume and Exit
        // branches set it back to 1.
        Time.timeScale = 0;
        preState = GameR.gameState;
        GameR.SetGameState(GameState.PAUSE);

        // Slider position is value*0.5-0.1, the inverse of the mapping in SensitivityChange: a
        // value of 1.0 shows at 0.4, and 0.4 maps back to (0.4+0.1)*2 = 1.0.
        sensitivity.value = GameR.sensitivityValue * 0.5f - 0.1f;
        sensitivityValue.text = string.Empty + GameR.sensitivityValue;
        smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.1f;
        smoothSpeedLabel.text = string.Empty + GameR.smoothSpeed;

      qPause.SetActiveRecursively(true);
      slider.gameObject.SetActive(false);

    }
    public  void ShowQPause ()
    {
        Debug.Log("lordetec--PauseUI--ShowQPause");
        MyAdvertisementManager.OnShowInnerAds(10);
        ts.ResetToBeginning();
        ts.PlayForward();
        ShowPauseDeleay();
    }

    public void SensitivityChange()
    {
        // A slider range of 0 to 1 gives values from 0.2 to 2.2.
        GameR.sensitivityValue = (sensitivity.value + 0.1f) * 2;
        sensitivityValue.text = string.Empty + GameR.sensitivityValue.ToString("0.00");
    }

    public void SmoothSpeedChange()
    {
        GameR.smoothSpeed = (smoothSpeedSlider.value + 0.1f) * 2;
        smoothSpeedLabel.text = string.Empty + GameR.smoothSpeed.ToString("0.00");
    }

    public void PauseBtnResponse()
    {
        Debug.Log("lordetec--PauseUI--PauseBtnResponse:" + BtnClick.btnname);
        // Clicks are ignored once a scene load is underway, so Exit cannot start a second load.
        if(GameR.gameState == GameState.PROGRESS)
        {
            return;
        }
        string btnName = BtnClick.btnname;

        if ("Resume".Equals(btnName))
        {
          Time.timeScale = 1;
          qPause.SetActiveRecursively(false);
          // Passing the edited values through the GameR setters applies them on resume.
          GameR.SetSensitivityValue(GameR.sensitivityValue);
          GameR.SetSmoothSpeed(GameR.smoothSpeed);  
			PlayUI.playUIScript.ShowPlay (true);
        }else if ("Exit".Equals(btnName))
        {
          Ads.ads.displayAdmob();
					StartCoroutine(loadScene());
					ShowProgressUI();
          // Time is restored after the load is queued because CompleteSlider is reached through
          // Invoke, which waits in scaled time and would never fire at timeScale 0.
          Time.timeScale = 1;
          GameR.gameManager.AddYDCount();
            MyAdvertisementManager.OnShowInnerAds(10);
        }else if("WatchVideo".Equals(btnName))
        {
            UnityAds.unityads.ShowRewordAds();
        }
        else if("Game1".Equals(btnName))
        {
            U3dCallAndroid.OpenDownload("com.counter.terror.sniper.shoot.ctss");
        }

    }


		private IEnumerator loadScene(){   
			GameR.async = Application.LoadLevelAsync(LScene);   
			// With activation held, the load stops at 0.9 progress until CompleteSlider releases
			// it.
			GameR.async.allowSceneActivation = false;   
			yield return GameR.async;   
		}
	void OnGUI()
	{
		if(GameR.gameState == GameState.PROGRESS){
			slider.value = GameR.async.progress;
			// Since held activation stops progress at 0.9, that threshold is treated as the load
			// being finished.
			if (GameR.async.progress >= 0.9f || GameR.async.isDone)//如果超过0.9或者  isDone == true  
			{ 
				//1、进度条应该处于显示最后阶段了。  
				//2、激活场景  
				Invoke("CompleteSlider",0.1f);
				slider.value = 1.0f;
			}  
		}
	}
	public void CompleteSlider(){
		GameR.async.allowSceneActivation = true;   

	}
	public void ShowProgressUI(){
		GameR.SetGameState(GameState.PROGRESS);
		slider.gameObject.SetActive(true);
	}
	public UISlider slider;


}
