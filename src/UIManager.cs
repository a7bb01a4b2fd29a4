/*
 * Switches the game between its menu, in-game and end screens, and slides a cannon up or down with
 * DOTween tweens as the screen changes. The start and restart handlers change which of the three
 * panels is active and then pass the click on to GameManager.instance; gameOver only switches
 * panels. The level and best score are kept in PlayerPrefs, so they persist between sessions.
 * updateProgress shows up to six progress images and raises the stored level once all six are
 * filled.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
    public GameObject mainMenuPanel;
    public GameObject inGamePanel;
    public GameObject endGamePanel;

    public Text levelText;
    public Text bestScoreText;
    public Text levelStartText;
    public Text levelEndText;

    public Image progressImage_1;
    public Image progressImage_2;
    public Image progressImage_3;
    public Image progressImage_4;
    public Image progressImage_5;
    public Image progressImage_6;

    public Text scoreText;
    public Transform cannonTransform;
    public Text gameOverTimerText;


    /// <summary>
    /// Awake sets this to the most recently awakened UIManager so other scripts can reach it; it is
    /// never cleared.
    /// </summary>
    public static UIManager instance;

    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        levelText.text = "Lvl. " + LEVEL;
        bestScoreText.text = "Best: " + BEST_SCORE;

        moveCannonDown();

        mainMenuPanel.SetActive(true);
        inGamePanel.SetActive(false);
        endGamePanel.SetActive(false);
    }

    public void startClicked()
    {
        moveCannonUp();

        mainMenuPanel.SetActive(false);
        inGamePanel.SetActive(true);
        scoreText.text = "0";
        // The progress bar's end labels show the current level and the next one; for example,
        // level 3 shows "3" and "4".
        levelStartText.text = string.Empty + LEVEL;
        levelEndText.text = string.Empty + (LEVEL + 1);
        // A count of 0 hides all six images before the round starts.
        updateProgress(0);
        GameManager.instance.startClicked();
    }

    public void restartClicked()
    {
        moveCannonDown();
        mainMenuPanel.SetActive(true);
        inGamePanel.SetActive(false);
        endGamePanel.SetActive(false);
        GameManager.instance.restartClicked();
    }

    public void gameOver()
    {
        moveCannonDown();
        mainMenuPanel.SetActive(false);
        inGamePanel.SetActive(false);
        endGamePanel.SetActive(true);
    }

    public void updateProgress(int completeCount)
    {
        progressImage_1.gameObject.SetActive(false);
        progressImage_2.gameObject.SetActive(false);
        progressImage_3.gameObject.SetActive(false);
        progressImage_4.gameObject.SetActive(false);
        progressImage_5.gameObject.SetActive(false);
        progressImage_6.gameObject.SetActive(false);

        // Each threshold adds one image, so a count of 4 shows images 1 to 4. A count of zero or
        // less shows none, and any count above 6 shows all six.
        if(completeCount > 0)
        {
            progressImage_1.gameObject.SetActive(true);
        }
        if (completeCount > 1)
        {
            progressImage_2.gameObject.SetActive(true);
        }
        if (completeCount > 2)
        {
            progressImage_3.gameObject.SetActive(true);
        }
        if (completeCount > 3)
        {
            progressImage_4.gameObject.SetActive(true);
        }
        if (completeCount > 4)
        {
            progressImage_5.gameObject.SetActive(true);
        }
        if (completeCount > 5)
        {
            progressImage_6.gameObject.SetActive(true);

            // This runs on every call with a count above 5 and writes LEVEL + 1 to PlayerPrefs;
            // the level labels are not refreshed here.
            LEVEL++;
        }
    }


    /// <summary>
    /// Every access reads or writes PlayerPrefs directly. A read returns 1 until a level has been
    /// saved.
    /// </summary>
    public int LEVEL
    {
        set
        {
            PlayerPrefs.SetInt("LEVEL", value);
        }
        get
        {
            return PlayerPrefs.GetInt("LEVEL", 1);
        }

    }

    public int BEST_SCORE
    {
        set
        {
            PlayerPrefs.SetInt("BEST_SCORE", value);
        }
        get
        {
            return PlayerPrefs.GetInt("BEST_SCORE", 0);
        }

    }
    public void moveCannonUp()
    {
        // The tween moves to an absolute world Y: up to -3.6 over 0.5 s here, and down to -6 over
        // 0.8 s in moveCannonDown.
        cannonTransform.DOMoveY(-3.6f, 0.5f);
    }
    public void moveCannonDown()
    {
        cannonTransform.DOMoveY(-6f, 0.8f);
    }

    public void updateGameOverTimerText(float remainingTime)
    {
        gameOverTimerText.text = secondsToText(remainingTime);
    }
    public void hideGameOverTimerText()
    {
        gameOverTimerText.text = string.Empty;
    }

    private string secondsToText(float time)
    {
        TimeSpan span = TimeSpan.FromSeconds(time);
        // Hours appear only from one hour on: 3725 seconds gives "01:02:05" and 125 seconds gives
        // "02:05". Fractional seconds are dropped.
        if (time >= 3600)
            return string.Format("{0:D2}:{1:D2}:{2:D2}", span.Hours, span.Minutes, span.Seconds);
        else
            return string.Format("{0:D2}:{1:D2}", span.Minutes, span.Seconds);
    }
}
