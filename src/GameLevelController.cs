/*
 * Keeps a running chain of generated levels, normally the current one and the next, and advances
 * it when a level is passed. Levels are built through startLevelEevent, whose CreateLevel listener
 * creates a LevelController, seeds its random generator with the level number and stacks it below
 * the last floor of the previous level. A pass stores progress in GameData.LastLevel, builds one
 * more level ahead and removes the oldest one, and on every fifth level it fires a delayed skin
 * unlock.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;
using System.Collections;

public class GameLevelController : MonoBehaviour
{
    [System.Serializable]
    public class StartLevelEevent : UnityEvent<int> { }

    [System.Serializable]
    public class UnlockSkinEvent : UnityEvent<int> { }

    public int curLevel;
    public int nextLevel;
    public int index;
    public int passLevel;
    public Vector3 startPosition;
    public List<LevelController> levels;
    public Transform levelAxis;
    public SkinInfo skinInfo;

    public UnityAction<int> passLevelAction;

    public UnityAction<float> LevelProgressChangeAction;

    private ObstaclesConfig obstaclesConfig;

    public StartLevelEevent startLevelEevent;
    public UnlockSkinEvent unlockSkinEvent;

    public void Awake()
    {
        obstaclesConfig = ObstaclesConfigSingleton.Instance.obstaclesConfig;
        levels = new List<LevelController>();
        curLevel = GameData.LastLevel;
        nextLevel = curLevel + 1;
        passLevel = 0;
    }

    private void OnEnable()
    {
        startLevelEevent.AddListener(CreateLevel);
        // The current level is built first so the next one can read its last floor for its start
        // height.
        startLevelEevent?.Invoke(curLevel);
        passLevel++;
        startLevelEevent?.Invoke(nextLevel);
    }

    public void OnLevelPass(int level)
    {
        skinInfo.OnPassLevel(level);
        nextLevel++;
        curLevel++;
        passLevel++;
        // Example: passing level 4 makes curLevel 5, so after the sound the coroutine waits and
        // unlocks a skin; passing level 3 only plays the sound.
        StartCoroutine(DelayFireSkinCoroutine(curLevel));
        // This is built before the oldest level is destroyed, and CreateLevel reads the last list
        // entry, which is the level just reached.
        startLevelEevent.Invoke(nextLevel);
        GameData.LastLevel = level + 1;
        passLevelAction.Invoke(curLevel);
        Destroy(levels[0].gameObject);
        levels.RemoveAt(0);
    }

    IEnumerator DelayFireSkinCoroutine(int level)
    {
        SoundManager.Instance.PlaySound(SoundType.PassLevel);
        if (level % 5 != 0)
            yield break;
        float delayTime = .5f;
        // Counts fixed steps until about half a second of fixed time has passed.
        for (float time = 0f; time <= delayTime; time += Time.fixedDeltaTime)
        {
            yield return new WaitForFixedUpdate();
        }
        unlockSkinEvent.Invoke(level);
    }

    private void OnDisable()
    {
        startLevelEevent.RemoveListener(CreateLevel);
    }

    public void CreateLevel(int level)
    {
        GameObject gameObj = new GameObject();
        gameObj.name = $"level {level}";
        LevelController levelController =  gameObj.AddComponent<LevelController>();
        levelController.level = level;
        levelController.obstacleConstitute = DifficultyFactory.CreateDifficulty(level).CreateObstacleConstitute();

        int lastObserverCount = 0;
        float startY = 0;
        Vector3 startPosition = Vector3.zero;

        if (levels.Count != 0)
        {
            lastObserverCount = levels[levels.Count - 1].observableFloors.Count;
            // The previous level needs at least one floor; its last floor's height minus
            // levelInterval becomes the new level's top.
            startY = levels[levels.Count - 1].observableFloors[lastObserverCount - 1].transform.position.y;
            Debug.Log($"startNextY : {startY}");
            startPosition = new Vector3(0, startY - obstaclesConfig.levelInterval, 0);
        }

        // Seeding with the level number gives the same layout each time that level is built.
        levelController.random = new System.Random(level);
        levelController.startPosition = startPosition;
        levelController.transform.SetParent(levelAxis);
        levelController.CreateLevel();
        levelController.SetStartPosition();
        levelController.passLevelEevent.AddListener(OnLevelPass);
        levelController.levelProgressChangeEvent.AddListener(LevelProgressChangeAction);
        levels.Add(levelController);
    }

    public void OnDeleteObstacle(ObstacleFloor obstacleFloor)
    {
        // Only the oldest level in the list, the one now being played, receives floor removals.
        levels[0].RemoveObstacleFloor(obstacleFloor);
    }

    public void ResetLevel()
    {
        DestroyAllLevel();
        curLevel = GameData.LastLevel;
        passLevel = 0;
        nextLevel = curLevel + 1;
        startLevelEevent?.Invoke(curLevel);
        passLevel++;
        startLevelEevent?.Invoke(nextLevel);
    }

    void DestroyAllLevel()
    {
        foreach (var item in levels)
        {
            item.Destroy();
            Destroy(item.gameObject);
        }
        levels.Clear();
    }
}
