/*
 * Obstacle piece that moves every frame by its Obstacle's rotateType and kills the player on
 * contact, except in speed mode, where it breaks like a normal block. ObstacleBlockExtensions sets
 * speed, rotateAngle and the start angle.
 */
using UnityEngine;

public class ObstacleBlock : Block
{
    public float rotateAngle;
    public bool clockwise = true;
    public bool loop;
    public bool isRotation;
    public float speed;
    public Obstacle obstacle;
    public float startAngle;

    /// <summary>
    /// Scales speed to degrees per second: speed 3 turns 30 degrees each second.
    /// </summary>
    const int MULTIPLIER10X = 10;

    void Awake()
    {
    }
    void Update()
    {
        switch (obstacle.rotateType)
        {
            //* 一 往一个旋转 
            case RotateType.OneWay:
                OneWayRotate();
                break;
            //* 二 往返旋转 
            case RotateType.Round:
                RoundRotation();
                break;
            //* 不旋转 
            case RotateType.Null:
                break;
        }
    }
    void OneWayRotate()
    {
        switch (obstacle.rotateDirection)
        {
            case RotateDirection.Clockwise:
                transform.Rotate(Vector3.up, Time.deltaTime * speed * MULTIPLIER10X);
                break;
            case RotateDirection.AntiClockwise:
                transform.Rotate(Vector3.down, Time.deltaTime * speed * MULTIPLIER10X);
                break;
        }
    }
    void RoundRotation()
    {
        // DeltaAngle takes the short way round, so 350 and 10 are 20 degrees apart, not 340.
        float degrees = Mathf.Abs(Mathf.DeltaAngle(transform.localEulerAngles.y, startAngle));
        if (degrees < rotateAngle)
        {
            if (clockwise)
            {
                transform.Rotate(Vector3.up, Time.deltaTime * speed * MULTIPLIER10X);
            }
            else
            {
                transform.Rotate(Vector3.down, Time.deltaTime * speed * MULTIPLIER10X);
            }
        }

        // Past the limit the direction flips and the current angle becomes the new start: with
        // rotateAngle 60 from 0, the piece turns to just over 60, then back to about 0.
        if (rotateAngle < degrees)
        {
            clockwise = !clockwise;
            startAngle = transform.localEulerAngles.y;
        }
    }
    public override void Execute(Player player)
    {
        AdditionalScore(player);
        if (player.PlayerState == PlayerState.SpeedState)
        {
            SoundManager.Instance.PlaySound(SoundType.SpeedUpBroken);
            SpeedModel(player);
        }
        else
        {

            // Death is set on the player before deathEvent fires, so listeners see DeathState.
            player.PlayerState = PlayerState.DeathState;
            player.deathEvent.Invoke();
        }
    }
}
