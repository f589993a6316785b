/*
 * Places the LevelController at its startPosition field, in its parent's local space.
 */
using UnityEngine;
using UnityEngine.Events;
public static class LevelControllerExtensions
{
    public static void SetStartPosition(this LevelController levelController)
    {
        levelController.transform.localPosition = levelController.startPosition;   
    }
}
