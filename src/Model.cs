/*
 * Applies drag input to the level's central pillar and removes obstacle floors the player has
 * struck.
 */
using DG.Tweening;
using UnityEngine;

public class Model:MonoBehaviour
{
    [SerializeField]
    LevelAxis levelAxis;

    [SerializeField]
    Vector3 offsetPosition;

    Camera m_camera;

    void Awake()
    {
        m_camera = Camera.main;
    }

    public void OnEnable()
    {

    }

    public void OnDisable()
    {
    }

    public void CentrePillarRotate(Vector2 vector2)
    {
        levelAxis.Rotate(vector2);
    }

    public void CentrePillarInertiaRotate(Vector2 direction)
    {
        levelAxis.RotaryInertia(1,direction);
    }

    public void OnDeleteObstacle(ObstacleFloor obstacleFloor)
    {
        // Unity defers object destruction to the end of the frame, so PlayAnimation can still read
        // the floor's position afterwards.
        obstacleFloor.Destroy();
        obstacleFloor.PlayAnimation();
    }
}
