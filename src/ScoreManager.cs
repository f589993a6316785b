/*
 * ScoreEvent is a serializable int event, so it can be set in the inspector; ScoreManager raises
 * it with its stored level on each FireScore.
 */
using UnityEngine;
using UnityEngine.Events;
using System;

[Serializable]
public class ScoreEvent : UnityEvent<int> { }
public class ScoreManager
{
    public int level;
    public int continuousCount;
    public ScoreEvent scoreEvent;
    public bool additional;

    public ScoreManager(ScoreEvent scoreEvent, int level )
    {
        this.scoreEvent = scoreEvent;
        this.level = level;
        this.continuousCount = 0;
        this.additional = false;
    }
    public void FireScore()
    {
        scoreEvent.Invoke(level);
    }
}
