/*
 * Tracks the current score and the best score and shows them in two UI texts. Setting CurScore
 * refreshes its text and raises the best score when it is beaten. The best score is stored in
 * GameData, and each assignment to it fires bestScoreEvent, which updates the best text while the
 * component is enabled. The game flow methods hide the best score when play starts and show it
 * again on reset.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Events;

public class ScoreInfo : MonoBehaviour
{

    public Text curScoreText;

    public Text bestScoreText;

    [Serializable]
    public class BestScoreEvent : UnityEvent<int> { }

    private int curScore;

    public BestScoreEvent bestScoreEvent;

    private int BestScore
    {
        get { return GameData.BestScore; }
        set { GameData.BestScore = value; bestScoreEvent.Invoke(value); }
    }



    public int CurScore
    {
        get { return curScore; }
        set { curScore = value; OnCurScoreChange(curScore);

        }
    }

    public void Awake()
    {
        CurScore = 0;
    }

    public void OnEnable()
    {
        ShowBestScore();
        

        bestScoreEvent.AddListener(OnBestScoreChange);
    }


    public void OnDisable()
    {
        bestScoreEvent.RemoveListener(OnBestScoreChange);
    }


    public void OnBestScoreChange(int score)
    {
        bestScoreText.text = "BEST:" + score.ToString();
    }

    public void HideBestScore()
    {
        bestScoreText.gameObject.SetActive(false);
    }

    public void ShowBestScore()
    {
        bestScoreText.text = "BEST:" + BestScore.ToString();
        bestScoreText.gameObject.SetActive(true);
    }



    public void OnCurScoreChange(int score)
    {

        curScoreText.text = CurScore.ToString();

        // This runs on every score change, so the event fires even when the best is unchanged; for
        // example, with a best of 10 and a score of 3, 10 is stored again.
        BestScore = Mathf.Max(BestScore, CurScore);
        
    }

    public void OnResetGame()
    {
        CurScore = 0;
        ShowBestScore();
    }

    public void OnReset()
    {
       
        ShowBestScore();
    }

    public void OnStartGame()
    {
        HideBestScore();
        
    }

}
