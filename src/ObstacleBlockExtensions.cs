/*
 * Mounts an ObstacleBlock on a NormalBlock: it parents the block 0.1 above, takes rotation speed
 * from the shared config, makes the swing range the NormalBlock's angle span and sets the starting
 * angle by rotation kind. Still and spinning pieces start at a random angle in the span;
 * back-and-forth pieces start at one end.
 */
using UnityEngine;

static class ObstacleBlockExtensions
{
    public static void SetObstacleBlock(this ObstacleBlock block, NormalBlock normalBlock)
    {
        // A null NormalBlock leaves the block unchanged.
        if (normalBlock == null)
        {
            return;
        }
        block.speed = ObstaclesConfigSingleton.Instance.obstaclesConfig.rotateSpeed;

        // Parenting comes first, so the position and angles set next are relative to the
        // NormalBlock.
        block.transform.SetParent(normalBlock.transform);
        block.transform.localPosition = new Vector3(0, 0.1f, 0);

        // With minAngle 30 and MaxAngle 90 this is 60, the width RoundRotation swings through.
        block.rotateAngle = normalBlock.MaxAngle - normalBlock.minAngle;
        SetlocalEulerAngles(block, normalBlock);
    }
    private static void SetlocalEulerAngles(ObstacleBlock block, NormalBlock normalBlock)
    {
        switch (block.obstacle.rotateType)
        {
            case RotateType.Null:
                RandSetlocalEulerAngles(block, normalBlock);
                break;
            case RotateType.OneWay:
                RandSetlocalEulerAngles(block, normalBlock);
                break;
            case RotateType.Round:
                SetBoundarylocalEulerAngles(block, normalBlock);
                break;
        }
    }
    private static void SetLoop(ObstacleBlock obstacleBlock)
    {
        switch (obstacleBlock.obstacle.rotateType)
        {
            case RotateType.Null:
                obstacleBlock.isRotation = false;
                break;
            case RotateType.OneWay:
                obstacleBlock.isRotation = true;
                break;
            case RotateType.Round:
                obstacleBlock.isRotation = true;
                obstacleBlock.loop = true;
                break;
        }
    }
    // *在惯性角范围内生成左旋和右旋
    private static void RandSetlocalEulerAngles(ObstacleBlock obstacleBlock, NormalBlock normalBlock)
    {
        float rand = Random.Range(normalBlock.minAngle, normalBlock.MaxAngle);
        obstacleBlock.transform.localEulerAngles = new Vector3(0, rand, 0);
    }
    private static void SetBoundarylocalEulerAngles(ObstacleBlock obstacleBlock, NormalBlock normalBlock)
    {
        switch (obstacleBlock.obstacle.rotateDirection)
        {
            case RotateDirection.Clockwise:
                // Clockwise swings start at minAngle and turn toward MaxAngle; anticlockwise ones
                // start at MaxAngle and turn back, each measuring from its startAngle.
                obstacleBlock.transform.localEulerAngles = new Vector3(0, normalBlock.minAngle, 0);
                obstacleBlock.clockwise = true;
                obstacleBlock.startAngle = normalBlock.minAngle;
                break;
            case RotateDirection.AntiClockwise:
                obstacleBlock.transform.localEulerAngles = new Vector3(0, normalBlock.MaxAngle, 0);
                obstacleBlock.clockwise = false;
                obstacleBlock.startAngle = normalBlock.MaxAngle;
                break;
        }
    }
}
