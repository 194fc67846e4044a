/*
 * Drives the in-game HUD notices: enemy health bars, a blinking wave banner, head-shot, round and
 * warning banners, the win or lost result, a rising coins label, and progress sliders for defusing
 * a bomb and rescuing a hostage. Awake publishes the instance through the static qdt field and
 * precomputes distances scaled to the screen size. Most banners are shown by a public method and
 * hidden by a named Invoke. Update hides the health bars two seconds after the last showEnemyBlood
 * call, and hides the bars and the wave banner whenever GameR.gameState is not START. The two
 * slider coroutines send a message to the given Transform when they fill.
 */
using UnityEngine;
using System.Collections;

public class QDT : MonoBehaviour {
    public UISlider enemyBlood;
    /// <summary>
    /// This bar is used while the player's bSight is true; enemyBlood is used otherwise, and only
    /// one of them is shown at a time.
    /// </summary>
    public UISlider enemyBloodS;
    /// <summary>
    /// Holds the Time.time of the last non-zero showEnemyBlood call. Update hides the bars 2 s
    /// after it.
    /// </summary>
    float showBloodSTime;
    bool bShowBlood = false;

    float showMsgSTime;
    bool bShowMsg = false;

    public UILabel wave;
    bool bShowWave = false;
    float showWaveSTime;
    Vector3 moveVec3 = Vector3.zero;
    Vector3 moveWave = Vector3.zero;
    Vector3 preMsgPos = Vector3.zero;
    Vector3 preMsgSPos = Vector3.zero;
    Vector3 preWavePos = Vector3.zero;

    public TweenAlpha headShot;
    public TweenPosition rounds;
    public UILabel roundCount;
    
    public UISlider breakBombSlider;
    public UISlider rescueHostageSlider;
    public TweenAlpha warning;
    public GameObject win;
    public GameObject lost;
    public TweenScale resultTSWin;
    public TweenScale resultTSLost;

    public UILabel coinsLabel;
    private float maxY;
    private float moveSpeed;
    
    /// <summary>
    /// Set in Awake, so it refers to the last QDT to wake.
    /// </summary>
    public static QDT qdt;
    /// <summary>
    /// At most one of win and lost is active. bShow false hides both and plays no tween. The chosen
    /// tween is rewound before playing, so a repeat call replays it from the start.
    /// </summary>
    public void ShowResult(bool bShow,bool bWin)
    {
        win.SetActive(bShow && bWin);
        lost.SetActive(bShow && !bWin);
        if (bShow)
        {
            TweenScale ts = bWin ? resultTSWin : resultTSLost;
            ts.ResetToBeginning();
            ts.PlayForward();
        }
    }
    
    public void ShowRounds(string str)
    {
        Debug.Log("devlog--QDT--ShowRounds:" + str);
        rounds.gameObject.SetActive(true);
        rounds.ResetToBeginning();
        rounds.Play();
        roundCount.text = str;

        // Each call queues its own HideRounds. After two calls 3 s apart, the first timer hides
        // the banner 2 s into the second display.
        Invoke("HideRounds", 5);
    }
    void HideRounds()
    {
        rounds.gameObject.SetActive(false);
    }

    void Awake()
    {
        qdt = this;
        moveVec3.x = moveVec3.z = 0;
        // This scales 100 units at a 480-pixel reference height: a 960-pixel-high screen gives
        // 200.
        moveVec3.y = 100*Screen.height/480f;
        moveWave.y = moveWave.z = 0;
        moveWave.x = 480 * Screen.width / 800f;

        // maxY is 300 at a 480-pixel height and 600 at 960. moveSpeed follows the same scale as
        // moveVec3.y.
        maxY = (Screen.height / 480f) * 300;
        moveSpeed = 100 * Screen.height / 480f;
    }

    Transform curBreakBomb;
    public void ShowWarning()
    {
        warning.gameObject.SetActive(true);
        warning.ResetToBeginning();
        warning.Play();
        // The warning sound plays through the static GameSoundResPlayR instance, and the banner
        // hides 4 s later.
        GameSoundResPlayR.gameSoundResPlayR.PlayWarning();
        Invoke("HideWarning", 4.0f);
    }
    public void HideWarning()
    {
        warning.gameObject.SetActive(false);
    }
    public void ShowHeadShot()
    {
        headShot.gameObject.SetActive(true);
        headShot.Play(true);
        Invoke("HideHeadShot", 3);
    }
    void HideHeadShot()
    {
        headShot.gameObject.SetActive(false);
    }
    void Update()
    {
        // Outside START the bars and the wave banner are hidden only if their flags are set, and
        // the timed check below is skipped.
        if (GameR.gameState != GameState.START)
        {
            if (bShowBlood)
            {
                enemyBlood.gameObject.SetActiveRecursively(false);
                enemyBloodS.gameObject.SetActiveRecursively(false);
                bShowBlood = false;
            }
            if (bShowWave)
            {
                wave.gameObject.SetActiveRecursively(false);
                bShowWave = false;
            }
            return;
        }
        // Each showEnemyBlood call resets the start time, so steady hits keep the bar up until 2 s
        // after the last one.
        if (bShowBlood && Time.time - showBloodSTime > 2.0f)
        {            
            enemyBlood.gameObject.SetActiveRecursively(false);
            enemyBloodS.gameObject.SetActiveRecursively(false);
            bShowBlood = false;
        }
    }

    public void ShowCoins(int coins)
    {
        coinsLabel.gameObject.SetActive(true);
        // The label reads "+" and the amount, followed by a fixed coins word.
        coinsLabel.text = "+" + coins + "金币";
        coinsLabel.transform.localPosition = Vector3.zero;

        // The coroutine was started by its string name, which lets this call stop it by name. Only
        // one climb therefore runs, restarting from the origin.
        StopCoroutine("ShowCoinsMove");
        StartCoroutine("ShowCoinsMove");
    }

    /// <summary>
    /// Each frame the label rises moveSpeed * deltaTime. At 480 pixels high it climbs 100 units per
    /// second to maxY 300, about 3 s. It hides on the step that reaches maxY, and the loop ends
    /// once y is past it.
    /// </summary>
    public  IEnumerator ShowCoinsMove()
    {
        Vector3 movePos = Vector3.zero;
        while( coinsLabel.transform.localPosition.y <= maxY)
        {
            movePos = Vector3.zero;
            movePos.y = moveSpeed * Time.deltaTime;
            coinsLabel.transform.localPosition += movePos;
            Vector3 curPos = coinsLabel.transform.localPosition;
            if(curPos.y >= maxY)
            {
                coinsLabel.gameObject.SetActive(false);                
            }
            yield return new WaitForEndOfFrame();
        }
    }
    public void showEnemyBlood(float val)
    {
        // A value of exactly 0 hides both bars at once and leaves bShowBlood unchanged.
        if (val == 0)
        {
            enemyBlood.gameObject.SetActiveRecursively(false);
            enemyBloodS.gameObject.SetActiveRecursively(false);
            return;
        }
        // The choice is made from the bSight value at call time; a later change in sighting does
        // not swap the bars until the next call.
        if(PlayerRManager.player.playerManager.bSight)
        {
            enemyBloodS.gameObject.SetActiveRecursively(true);
            Debug.Log("devlog--QDT--showEnemyBlood");
            enemyBloodS.sliderValue = val;
            enemyBlood.gameObject.SetActiveRecursively(false);
        }
        else
        {

            enemyBloodS.gameObject.SetActiveRecursively(false);
            enemyBlood.gameObject.SetActiveRecursively(true);
            enemyBlood.sliderValue = val;
            Debug.Log("devlog--QDT--showEnemyBlood2");
        }
       
        showBloodSTime = Time.time;
        bShowBlood = true;
    }

    /// <summary>
    /// Any colour other than green becomes green, so the banner alternates green and red every 0.3
    /// s. The chain continues only while bShowWave is true; once the flag is cleared, the next tick
    /// hides the banner and stops.
    /// </summary>
    public void changeColor()
    {
        if (wave.color == Color.green)
            wave.color = Color.red;
        else
            wave.color = Color.green;

        if (bShowWave)
            Invoke("changeColor", 0.3f);
        else
            wave.gameObject.SetActiveRecursively(false);
    }
    /// <summary>
    /// The banner is not hidden here; it goes away at the next changeColor tick, within 0.3 s.
    /// </summary>
    public void showWaveFinish()
    {
        bShowWave = false;
    }
    public void showWave(string str)
    {
        wave.text = str;
        Debug.Log("devlog--QDT--showWave:" + str);
        bShowWave = true;
        wave.gameObject.SetActiveRecursively(true);
        // The wave object must carry a UITweener; the tween restarts from its beginning on each
        // call.
        wave.gameObject.GetComponent<UITweener>().ResetToBeginning();
        wave.gameObject.GetComponent<UITweener>().PlayForward();
        Invoke("changeColor", 0.3f);
    }

    /// <summary>
    /// Static, so the 2 s spacing of the defuse sound is shared by every QDT instance.
    /// </summary>
    static float defuseTime = 0; //上次发声的时间

    /// <summary>
    /// Each show call starts a fresh coroutine that resets the slider to 0. A hide call hides the
    /// slider and stops it by name.
    /// </summary>
    public void ShowBreakBomb(bool bShow,Transform tran)
    {
        if(bShow)
        {
            curBreakBomb = tran;
            StartCoroutine("ShowBreakBombSlider");
        }
        else
        {
            breakBombSlider.gameObject.SetActive(false);
            StopCoroutine("ShowBreakBombSlider");
        }
    }

    public IEnumerator ShowBreakBombSlider()
    {
        breakBombSlider.gameObject.SetActive(true);
        breakBombSlider.value = 0;
        // At 0.3 per second a full fill takes about 3.3 seconds; the slider stops at 1, and on
        // reaching it the loop exits on its next check.
        while( breakBombSlider.value < 1.0f )
        {
            // Leaving START ends the fill without hiding the slider or sending the message.
            if (GameR.gameState != GameState.START)
            {
                StopCoroutine("ShowBreakBombSlider");
                break;
            }
            breakBombSlider.value += 0.3f * Time.deltaTime;
            // On completion the slider hides and the bomb Transform gets "Breaked".
            // DontRequireReceiver means a missing handler raises no error.
            if(breakBombSlider.value >= 1.0f)
            {
                breakBombSlider.gameObject.SetActive(false);
                if(curBreakBomb != null)
                    curBreakBomb.SendMessage("Breaked", SendMessageOptions.DontRequireReceiver);
            }
            // The defuse sound repeats at most once every 2 s while the slider fills.
            if (Time.time - defuseTime > 2.0f)
            {
                GamePlayR.gameSoundResPlay.PlayDefuse();
                defuseTime = Time.time;
            }
               

            yield return new WaitForEndOfFrame();
        }
    }
    
    Transform curRescueHostage;
    /// <summary>
    /// Each show call starts a fresh coroutine that resets the slider to 0. A hide call hides the
    /// slider and stops it by name.
    /// </summary>
    public void ShowRescueHostage(bool bShow, Transform tran)
    {
        if (bShow)
        {
            curRescueHostage = tran;
            StartCoroutine("ShowRescueHostageSlider");
        }
        else
        {
            rescueHostageSlider.gameObject.SetActive(false);
            StopCoroutine("ShowRescueHostageSlider");
        }
    }

    /// <summary>
    /// Fills like the bomb slider, at 0.3 per second and about 3.3 s for a full bar, but plays no
    /// sound. On completion it uses SendMessageUpwards, so "Rescued" reaches the given Transform
    /// and its ancestors.
    /// </summary>
    public IEnumerator ShowRescueHostageSlider()
    {
        rescueHostageSlider.gameObject.SetActive(true);
        rescueHostageSlider.value = 0;
        while (rescueHostageSlider.value < 1.0f)
        {
            if (GameR.gameState != GameState.START)
            {
                StopCoroutine("ShowRescueHostageSlider");
                break;
            }
            rescueHostageSlider.value += 0.3f * Time.deltaTime;
            if (rescueHostageSlider.value >= 1.0f)
            {
                rescueHostageSlider.gameObject.SetActive(false);
                if (curRescueHostage != null)
                    curRescueHostage.SendMessageUpwards("Rescued", SendMessageOptions.DontRequireReceiver);
            }
            yield return new WaitForEndOfFrame();
        }
    }
}
