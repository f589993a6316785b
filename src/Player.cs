/*
 * Moves the ball down the tower and reacts to what it hits. A coroutine built once in Awake moves
 * it each physics step by a distance taken from a swappable delegate. Jump switches that delegate
 * to the rising curve, and Update switches it back to falling once the ball has risen height above
 * where the jump began. Triggers and collisions hand this player to the hit Block's Execute, and a
 * level pass moves to the speed state after any jump ends.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class Player : MonoBehaviour
{
    const int JUMP_DURATION = 15;
    const int PASS_LEVEL_DURATION = 35;

    public float speed;
    public float height;

    PlayerState _playerState;

    /// <summary>
    /// Every assignment, even of the same value, fires stateChange, which Awake wires to
    /// OnStateChange to swap the trails.
    /// </summary>
    public PlayerState PlayerState
    {
        get { return _playerState; }
        set
        {
            _playerState = value;
            stateChange.Invoke(this.PlayerState);
        }
    }
  
    public int continuousNumber;

    public bool additional;

    public int level;

    public float startUpSpeed;
    public float upSpeed;
    public float minUpSpeed;

    public float minDownSpeed;
    public float maxDownSpeed;
    public float downSpeed;

    public float speedCut;
    public float speedAdd;

    public float startJumpY;
    public bool isJump;

    public ParticleSystem boom;
    public GameObject nomarlTrailing;
    public GameObject SpeedTrailing;

    public delegate float GetNextYDistance();

    public GetNextYDistance getNextYDistance;

    public ParticleSystem speedLine;

    [Serializable]
    public class StateChangeEvent : UnityEvent<PlayerState> { }
    public StateChangeEvent stateChange;
    public DeleteObstacleEvent obstacleEvent;
    public DeathEvent deathEvent;
    public SpeedEvent speedEvent;
    public ScoreEvent scoreEvent;

    private void Awake()
    {
        Shake.ShakeInit();
        level = GameData.LastLevel;
        getNextYDistance = GetDownAnimationCurveValue;
        stateChange.AddListener(OnStateChange);
        // Set after the listener is added, so the normal trail is shown from the start.
        PlayerState = PlayerState.NormalState;

        deathEvent.AddListener(OnDeath);

        // The same enumerator is started on game start and stopped on death.
        playAnimationCoroutine = PlayAnimation();
    }

    public void OnUnlockSkin()
    {
        // With speed 0, each step of the coroutine moves the ball by zero, which holds it in place
        // while the skin panel is open.
        speed =0;
    }
    public void OnRestore()
    {
        speed = 0.225f;
    }

    void OnDeath()
    {
        HideTrailing();

        StopCoroutine(playAnimationCoroutine);
    }

    public void OnStartGame()
    {
        StartCoroutine(playAnimationCoroutine);
    }

    IEnumerator playAnimationCoroutine;
    private void OnTriggerEnter(Collider collider)
    {
        collider.GetComponent<Block>().Execute(this);
    }

    float radius = 0.2972398f;
    private void OnCollisionEnter(Collision collision)
    {
        // Places the burst a quarter radius below the ball's centre before playing it.
        boom.transform.position = transform.position - new Vector3(0, radius/4, 0);
        boom.Play();
        collision.gameObject.GetComponent<Block>().Execute(this);
    }

    public void PassLevelAction(int level)
    {
        this.level = level; 
        Shake.ShakeDuration(PASS_LEVEL_DURATION);
        StartCoroutine(DelayChangeState());
    }

    IEnumerator DelayChangeState()
    {
        // Waits physics steps until any jump in progress has finished, then a further 0.3 seconds.
        do
        {
            yield return new WaitForFixedUpdate();
        }
        while (isJump);
        yield return new WaitForSeconds(0.3f);
        PlayerState = PlayerState.SpeedState;
        speedLine.gameObject.SetActive(true);
    }

    public void Jump()
    {
        Shake.ShakeDuration(JUMP_DURATION);
        continuousNumber = 0;
        startJumpY = transform.localPosition.y;
        isJump = true;

        SoundManager.Instance.PlaySound(SoundType.Jump);

        getNextYDistance = GetUpAnimationCurveValue;
    }

    public void Update()
    {
        if (isJump)
        {
            float risen = transform.localPosition.y-startJumpY;
            // Mathf.Lerp clamps t to 0..1: with height 2 and 1 risen, upSpeed sits halfway between
            // startUpSpeed and minUpSpeed.
            upSpeed = Mathf.Lerp(startUpSpeed, minUpSpeed, risen / height);

            if (risen >= height)
            {
                getNextYDistance = GetDownAnimationCurveValue;
                isJump = false;
                upSpeed = startUpSpeed;
            }

        }
    }

    public IEnumerator PlayAnimation()
    {
        upSpeed = startUpSpeed;
        while (true)
        {
            yield return new WaitForFixedUpdate();
            float nextDistance= getNextYDistance();
            // The delegate's value is subtracted from y, so a negative value raises the ball.
            transform.localPosition -= new Vector3(0, nextDistance*speed, 0);
        }
    }

    public float GetUpAnimationCurveValue()
    {
        return upSpeed * Time.fixedDeltaTime;
    }

    public float GetDownAnimationCurveValue()
    {
        float risen = transform.localPosition.y - startJumpY;

        // At the peak, risen equals height and the fall starts at minDownSpeed; back at the jump's
        // start height t reaches 1, and maxDownSpeed holds below that point.
        downSpeed = Mathf.Lerp(minDownSpeed, maxDownSpeed, 1 - risen / height);

        return downSpeed * Time.fixedDeltaTime;
    }

    public void OnStateChange(PlayerState playerState)
    {
        if (playerState == PlayerState.SpeedState)
        {
            SpeedModelTrailingShow();
        }
        else
        {
            NormalTrailingShow();
        }
    }
    void HideTrailing()
    {
        nomarlTrailing.SetActive(false);
        SpeedTrailing.SetActive(false);
    }

    void SpeedModelTrailingShow()
    {
        nomarlTrailing.SetActive(false);

        SpeedTrailing.SetActive(true);
    }

    void NormalTrailingShow()
    {
        nomarlTrailing.SetActive(true);
        SpeedTrailing.SetActive(false);

        speedLine.gameObject.SetActive(false);

    }

    public void OnResetGame()
    {
        transform.localPosition= ObstaclesConfigSingleton.Instance.obstaclesConfig.playerStartPositon;
        PlayerState = PlayerState.NormalState;
        // Clears the jump origin so the fall curve measures from height 0.
        startJumpY = 0;
    }

}
