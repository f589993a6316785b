/*
 * Builds a level as a vertical stack of ObstacleFloor instances and reports progress as they are
 * removed. CreateLevel instantiates one floor per GetTotalCount, stepping each down and turning
 * it, then InitObstacleFloors gives each floor an ObstacleType and builds its blocks.
 * ScrambledCreate puts Round entries at both ends, Null entries next and tier entries in random
 * order; RandObstacle then cuts some tier entries to Null and refills other slots.
 * obstacleConstitute and random must be set before CreateLevel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class LevelController : MonoBehaviour
{
    public int level;
    //* 障碍生成起始位置
    public Vector3 startPosition;    
    /// <summary>
    /// Y of the next floor to create; starts at startPosition.y and drops by obstacleFloorInterval
    /// per floor without being reset.
    /// </summary>
    public float floorPositionY;
    public List<ObstacleType> obstacleTypes;
    //* obstaclesConfig 障碍配置类
    public ObstaclesConfig obstaclesConfig;
    //* ObstacleConstitute 障碍组成类
    public ObstacleConstitute obstacleConstitute;
    //! 观察管道
    public CollectionItem<ObstacleFloor> observableFloors;
    /// <summary>
    /// Picks prefabs for interior floors; Awake does not create it, so it must be assigned before
    /// CreateLevel.
    /// </summary>
    public System.Random random;
    //* PassLevelEevent 过关事件
    public PassLevelEevent passLevelEevent;
    //* LevelProgressChangeEvent 进度改变事件
    public LevelProgressChangeEvent levelProgressChangeEvent;
    /// <summary>
    /// Accumulated Y turn for Reward levels; it grows by 15 per floor and is not reset here.
    /// </summary>
    int rotateY;
    private int startIndexFloor => 0;
    /// <summary>
    /// With 10 floors in total this is 9; GetRandObstacle uses both ends to place the round prefab.
    /// </summary>
    private int endIndexFloor => obstacleConstitute.GetTotalCount() - 1;
    public void Awake()
    {
        obstaclesConfig = ObstaclesConfigSingleton.Instance.obstaclesConfig;
        obstacleTypes = new List<ObstacleType>();
        floorPositionY = startPosition.y;
        observableFloors = new CollectionItem<ObstacleFloor>();
        passLevelEevent = new PassLevelEevent();
        levelProgressChangeEvent = new LevelProgressChangeEvent();
        // Every removal from observableFloors runs OnFloorRemoved, so progress is reported per
        // floor broken.
        observableFloors.RemoveAction = OnFloorRemoved;
    }
    private void OnFloorRemoved()
    {
        // Fraction still standing: with 10 floors and 3 left after a removal, progress is 0.3 and
        // listeners get 0.7 done.
        float progress =  (float)observableFloors.Count / obstacleConstitute.GetTotalCount();
        levelProgressChangeEvent?.Invoke(1 - progress);

        // Pass fires inside the removal of the last floor, once the collection is empty.
        if (observableFloors.Count == 0)
        {
            passLevelEevent?.Invoke(level);
        }
    }
    /// <summary>
    /// A floor not in the collection is left alone and raises no progress event, since nothing is
    /// removed.
    /// </summary>
    public void RemoveObstacleFloor(ObstacleFloor obstacleFloor)
    {
        observableFloors.Remove(obstacleFloor);
    }
    public void CreateLevel()
    {
        // Floors are added in index order, so observableFloors[i] matches obstacleTypes[i] in
        // InitObstacleFloors.
        for (int i = 0; i < obstacleConstitute.GetTotalCount(); i++)
        {
            ObstacleFloor floor = CreateObstacleFloor(obstaclesConfig.floorAngle, i);
            observableFloors.Add(floor);
        }
        InitObstacleFloors();
    }
    public void InitObstacleFloors()
    {
        ScrambledCreate();
        // Assumes ScrambledCreate produced at least GetTotalCount entries; fewer would make the
        // obstacleTypes index throw.
        for (int i = 0; i < obstacleConstitute.GetTotalCount(); i++)
        {
            observableFloors[i].obstacleType = obstacleTypes[i];
            observableFloors[i].CreateBlock();
        }
    }
    //* 关卡销毁
    public void Destroy()
    {
        // Clear raises a Reset notification, which CollectionItem ignores, so no progress or pass
        // event fires; the floor GameObjects are not destroyed here.
        observableFloors.Clear();
    }
    // 创建障碍平台()
    private ObstacleFloor CreateObstacleFloor(float angle, int i)
    {
        // Instantiated as a child, so the local position and angles set below are relative to this
        // controller.
        var floor = Instantiate(GetRandObstacle(i), transform);
        floor.name = "ObstacleFloor_" + i;
        floor.transform.localPosition = new Vector3(0, floorPositionY, 0);
        // Each floor sits one interval below the last: start Y 0 and interval 2 give floors at 0,
        // -2 and -4.
        floorPositionY -= obstaclesConfig.obstacleFloorInterval;
        LevelType levelType = obstacleConstitute.levelType;
        switch (levelType)
        {
            case LevelType.Reward:
                // Each Reward floor turns 15 degrees more than the one above, 15, 30, 45 and so
                // on, forming a steady twist.
                rotateY += 15;
                floor.transform.localEulerAngles += new Vector3(0, rotateY, 0);
                break;
            case LevelType.Nomarl:
                // Normal floors get an independent random turn between minus angle and plus angle;
                // other level types keep the prefab's rotation.
                var rangeAngle = UnityEngine.Random.Range(-angle, angle);
                floor.transform.localEulerAngles += new Vector3(0, rangeAngle, 0);
                break;
        }
        return floor.GetComponent<ObstacleFloor>();
    }
    private GameObject GetRandObstacle(int i)
    {
        // The top and bottom floors always use the round prefab.
        if (i == startIndexFloor || i == endIndexFloor)
        {
            return obstaclesConfig.roundFloorPrefab;
        }
        int randIndex = random.Next(0, obstaclesConfig.obstaclePrefabs.Length);
        return obstaclesConfig.obstaclePrefabs[randIndex];
    }
    //* 打乱创建障碍
    void ScrambledCreate()
    {
        // Works on a copy of the counts, so obstacleConstitute keeps its totals for progress and
        // later calls.
        ObstacleConstitute remaining = new ObstacleConstitute(
            obstacleConstitute.levelType,
            obstacleConstitute.easyObstacleCount,
            obstacleConstitute.mediumObstacleCount,
            obstacleConstitute.higherObstacleCount,
            obstacleConstitute.difficultyObstacleCount,
            obstacleConstitute.nullObstacleCount, 2);

        // Index 0 is a Round entry, matching the round prefab on the top floor.
        obstacleTypes.Add(ObstacleFactory.CreateObstacle(ObstacleLevel.Round));

        // All Null entries go straight after the first Round; RandObstacle later moves some tier
        // entries onto them.
        for (int i = remaining.nullObstacleCount; i > 0; i--)
        {
            obstacleTypes.Add(ObstacleFactory.CreateObstacle(ObstacleLevel.Null));
        }

        // Ends only when remaining.GetObstacleFloorCount() reaches 0, so it depends on that count
        // falling as the four tier counts below are decremented.
        while (true)
        {
            if (remaining.GetObstacleFloorCount() == 0)
            {
                break;
            }
            // Range with ints excludes 6, giving 0 to 5; a value with no case, or a tier already
            // used up, adds nothing and the loop draws again.
            var newRand = UnityEngine.Random.Range(0, 6);
            switch ((ObstacleLevel)newRand)
            {
                case ObstacleLevel.Easy:
                    if (remaining.easyObstacleCount > 0)
                    {
                        obstacleTypes.Add(ObstacleFactory.CreateObstacle(ObstacleLevel.Easy));
                        remaining.easyObstacleCount--;
                    }
                    break;
                case ObstacleLevel.Medium:
                    if (remaining.mediumObstacleCount > 0)
                    {
                        obstacleTypes.Add(ObstacleFactory.CreateObstacle(ObstacleLevel.Medium));
                        remaining.mediumObstacleCount--;
                    }
                    break;
                case ObstacleLevel.Higher:
                    if (remaining.higherObstacleCount > 0)
                    {
                        obstacleTypes.Add(ObstacleFactory.CreateObstacle(ObstacleLevel.Higher));
                        remaining.higherObstacleCount--;
                    }
                    break;
                case ObstacleLevel.Difficulty:
                    if (remaining.difficultyObstacleCount > 0)
                    {
                        obstacleTypes.Add(ObstacleFactory.CreateObstacle(ObstacleLevel.Difficulty));
                        remaining.difficultyObstacleCount--;
                    }
                    break;
            }
        }
        // The last entry is Round, matching the round prefab on the bottom floor.
        obstacleTypes.Add(ObstacleFactory.CreateObstacle(ObstacleLevel.Round));
        RandObstacle();
    }
    //* 生成随机障碍形状	
    private void RandObstacle()
    {
        //* 关卡 存放障碍物剩余数量
        int obstacleNumber = obstacleConstitute.GetObstacleFloorCount();

        // Records how many entries of each tier were cut; RandomAddedObstacle spends these counts.
        ObstacleConstitute cutCounts = new ObstacleConstitute();

        // Skips index 0 and the last index, so the two Round entries are never cut.
        for (int i = 1; i < obstacleTypes.Count - 1; i ++)
        {
            ObstacleType obstacle = obstacleTypes[i];
            obstacleNumber = RandomCutObstacle(obstacleNumber, cutCounts, i, obstacle);
        }

        RandomAddedObstacle(cutCounts);
    }

    /// <summary>
    /// Null and Round entries pass through untouched; the returned count is the input minus the
    /// tier entries kept.
    /// </summary>
    private int RandomCutObstacle(int obstacleNumber, ObstacleConstitute cutCounts, int i, ObstacleType obstacle)
    {
        if (obstacle is EasyObstacle || obstacle is MediumObstacle || obstacle is HigherObstacle || obstacle is DifficultyObstacle)
        {
            // About 30% of tier obstacles become Null, and their tier is recorded in cutCounts.
            if (UnityEngine.Random.Range(0.0f, 1.0f) < 0.3f)
            {
                obstacleTypes[i] = ObstacleFactory.CreateObstacle(ObstacleLevel.Null);
                if (obstacle is EasyObstacle)
                {
                    cutCounts.easyObstacleCount++;
                }
                else if (obstacle is MediumObstacle)
                {
                    cutCounts.mediumObstacleCount++;
                }
                else if (obstacle is HigherObstacle)
                {
                    cutCounts.higherObstacleCount++;
                }
                else if (obstacle is DifficultyObstacle)
                {
                    cutCounts.difficultyObstacleCount++;
                }
            }
            else
            {
                obstacleNumber--;
            }
        }

        return obstacleNumber;
    }

    private void RandomAddedObstacle(ObstacleConstitute cutCounts)
    {
        // Walks from the second-to-last index down to index 2; index 1 and the two Round ends are
        // never refilled.
        for (int i = obstacleTypes.Count - 2; i > 1 ; i--)
        {
            var value = UnityEngine.Random.Range(0.0f, 1.0f);
            // Cut counts still left when the walk ends go unused, so those floors keep Null and
            // the level can have fewer tier obstacles than configured.
            if (cutCounts.GetObstacleFloorCount() == 0)
            {
                break;
            }
            //*  target 障碍类型
            var target = obstacleTypes[i];
            // Only non-tier slots are refilled, each with about a 70% chance, until cutCounts runs
            // out.
            if (!(target is EasyObstacle || target is MediumObstacle || target is HigherObstacle || target is DifficultyObstacle))
            {
                if (value > 0.3f)
                {
                    // Range(0, 4) gives 0 to 3; a value with no case in ChangeObstacle, or a
                    // used-up tier, leaves the slot as it is.
                    ObstacleLevel newRand = (ObstacleLevel)UnityEngine.Random.Range(0, 4);
                    ChangeObstacle(cutCounts, i, newRand);
                }
            }
        }
    }

    /// <summary>
    /// If the chosen tier has none left in cutCounts, the slot keeps its Null. No tier ends up with
    /// more than it started with.
    /// </summary>
    private void ChangeObstacle(ObstacleConstitute cutCounts, int i, ObstacleLevel randType)
    {
        switch (randType)
        {
            case ObstacleLevel.Easy:
                if (cutCounts.easyObstacleCount > 0)
                {
                    obstacleTypes[i] = ObstacleFactory.CreateObstacle(ObstacleLevel.Easy);
                    cutCounts.easyObstacleCount--;
                }
                break;
            case ObstacleLevel.Medium:
                if (cutCounts.mediumObstacleCount > 0)
                {
                    obstacleTypes[i] = ObstacleFactory.CreateObstacle(ObstacleLevel.Medium);
                    cutCounts.mediumObstacleCount--;
                }
                break;
            case ObstacleLevel.Higher:
                if (cutCounts.higherObstacleCount > 0)
                {
                    obstacleTypes[i] = ObstacleFactory.CreateObstacle(ObstacleLevel.Higher);
                    cutCounts.higherObstacleCount--;
                }
                break;
            case ObstacleLevel.Difficulty:
                if (cutCounts.difficultyObstacleCount > 0)
                {
                    obstacleTypes[i] = ObstacleFactory.CreateObstacle(ObstacleLevel.Difficulty);
                    cutCounts.difficultyObstacleCount--;
                }
                break;
        }
    }
    /// <summary>
    /// Carries the fraction of floors removed, from 0 to 1, as computed in OnFloorRemoved.
    /// </summary>
    [Serializable]
    public class LevelProgressChangeEvent :  UnityEvent<float>{}
}
