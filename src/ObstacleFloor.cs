/*
 * Runs one floor of the tower. It collects its child blocks, spawns obstacle pieces for its
 * ObstacleType and fixes each piece onto a randomly chosen normal block, and when removed it plays
 * a breaking effect. Awake must create the lists before OnEnable fills blocks. CreateBlock needs
 * obstacleType set and blocks already gathered, because it draws its targets from that list.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ObstacleFloor:MonoBehaviour
{
    public ObstacleType obstacleType;
    public List<Block> blocks;
    List<ObstacleBlock> obstacleBlocks;
    /// <summary>
    /// Looked up by name on every read, so a scene object called AnimationContainer has to exist
    /// when an effect plays.
    /// </summary>
    Transform AnimationContainer
    {
        get
        {
            return GameObject.Find("AnimationContainer").transform;
        }
    }

    public void Awake()
    {
        blocks = new List<Block>();
        obstacleBlocks = new List<ObstacleBlock>();
    }

    public void OnEnable()
    {
        // Only direct children are checked; each Block found gets a back-reference to this floor's
        // GameObject.
        foreach (Transform block in transform)
        {
            Block cblock = block.GetComponent<Block>();
            if(cblock!=null)
            {
                cblock.obstcaleFloorGameObject = this.gameObject;
            blocks.Add(cblock);
            }
           
        }
    }

    public void Destroy()
    {
        Destroy(gameObject);

    }

    /// <summary>
    /// 删除障碍播放动画
    /// </summary>
    public void PlayAnimation()
    {
        // The spawned effect is destroyed half a second after it is created.
        Destroy(PlayObstacleAnimation(), 0.5f);

    }

    GameObject PlayObstacleAnimation()
    {
        GameObject animationPrefab = null;

        // No obstacle pieces means a plain floor, so the round-floor breaking effect is used
        // instead of the obstacle one.
        if (obstacleBlocks.Count==0)
        {
            animationPrefab = ObstaclesConfigSingleton.Instance.obstaclesConfig.brokenRoundFloorPrefab;
        }
        else
        {
            animationPrefab = ObstaclesConfigSingleton.Instance.obstaclesConfig.brokenObstaclePrefab;
        }

            GameObject instance = Instantiate(animationPrefab);
            instance.transform.position = this.transform.position;
            // A random yaw from 0 to 359 degrees varies how each breaking effect looks.
            instance.transform.localEulerAngles = new Vector3(0, UnityEngine.Random.Range(0,360), 0);

            instance.transform.SetParent(AnimationContainer);

            return instance;

    }

    public void CreateBlock()
    {
        //障碍块
        AddObstacleBlocks(obstacleType);

        // Each piece gets its own random pick, drawn with replacement, so two pieces can land on
        // the same normal block; when there is no normal block, the target is null.
        foreach (ObstacleBlock obstacleBlock in obstacleBlocks)
        {
            NormalBlock normalBlock = GetNormalBlock();
            ObstacleBlockExtensions.SetObstacleBlock(obstacleBlock, normalBlock);

        }
    }

    void AddObstacleBlocks(ObstacleType obstacleType)
    {
        if (obstacleType == null)
            return;
        GameObject sectorPrefab = ObstaclesConfigSingleton.Instance.obstaclesConfig.sectorObstaclePrefab;
        GameObject straightPrefab = ObstaclesConfigSingleton.Instance.obstaclesConfig.straightDoorObstaclePrefab;
        foreach (Obstacle obstacle in obstacleType.obstacles)
        {
            ObstacleBlock instanceObstacleBlock = null;
            switch (obstacle.modelType)
            {
                case ModelType.Sector:
                    instanceObstacleBlock = GameObject.Instantiate(sectorPrefab).GetComponent<ObstacleBlock>();
                    break;
                case ModelType.Straight:
                    instanceObstacleBlock = GameObject.Instantiate(straightPrefab).GetComponent<ObstacleBlock>();
                    break;
            }
            if(instanceObstacleBlock!=null)
            {
                instanceObstacleBlock.obstacle = obstacle;
                instanceObstacleBlock.obstcaleFloorGameObject = this.gameObject;
            }
            // Added even when the model type matched neither case and the entry is null.
            obstacleBlocks.Add(instanceObstacleBlock);
        }
    }

    NormalBlock GetNormalBlock()
    {
        List<NormalBlock> normalBlocks = new List<NormalBlock>();
        NormalBlock normalBlock = null;
        foreach (Block block in blocks)
        {
            if(block is NormalBlock)
            {
                normalBlocks.Add((NormalBlock)block);
            }
        }
        if(normalBlocks.Count>0)
        {
            int index = UnityEngine.Random.Range(0, normalBlocks.Count);
            normalBlock = normalBlocks[index];
        }
               
        return normalBlock;
    }
}
