/*
 * Asset holding the tower layout numbers and prefabs. ObstacleFloor reads the block and
 * breaking-effect prefabs, and Player reads playerStartPositon on reset. The menu attribute lets
 * editors create the asset.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Create ObstaclesConfig")]
public class ObstaclesConfig : ScriptableObject
{
    public Vector3 startPosition;
    public Vector3 endPosition;
    public float obstacleFloorInterval;
    public float levelInterval;
    public float floorAngle;

    public GameObject[] obstaclePrefabs;
    public GameObject sectorObstaclePrefab;
    public GameObject straightDoorObstaclePrefab;
    public GameObject brokenObstaclePrefab;
    public GameObject brokenRoundFloorPrefab;

    public GameObject roundFloorPrefab;

    public float rotateSpeed;

    public Vector3 playerStartPositon;
}
