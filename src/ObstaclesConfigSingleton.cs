/*
 * Exposes the config asset through a static Instance set in Awake; the latest Awake to run wins.
 */
using DG.Tweening;
using UnityEngine;
public class ObstaclesConfigSingleton : MonoBehaviour
{
    public ObstaclesConfig obstaclesConfig;

    public static ObstaclesConfigSingleton Instance;

    public void Awake()
    {
        Instance = this;
    }
}
