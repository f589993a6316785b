/*
 * Moves the main camera so it follows the player only downward, using one coroutine that runs each
 * fixed step. The coroutine is stopped on death and resumed on reset. The camera sits at
 * offsetPosition plus the height minY, and its local x and z come only from the offset.
 */
using System.Collections;
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public Player player;
    public Vector3 offsetPosition;
    public float effectiveDistance = 0.35f;
    public float minY;

    Camera camera;
    IEnumerator enumerator;

    public void Awake()
    {
        camera = Camera.main;
        OpenCameraFollow();
    }

    public void OnResetGame()
    {
        minY = 0f;
        camera.transform.localPosition = new Vector3(0, minY, 0);
        camera.transform.localPosition += offsetPosition;
        StartCoroutine(enumerator);
    }

    public void OnDeath()
    {
        StopCoroutine(enumerator);
    }

    public IEnumerator CameraFollow()
    {
        while (true)
        {
            yield return new WaitForFixedUpdate();
            // Example: with offset y 2, camera y 5 and player y 2.5, the gap is 0.5 > 0.35, so
            // minY drops to 2.5 and the camera to 4.5. With the player at 2.8 the gap is 0.2 and
            // the camera stays.
            if (camera.transform.localPosition.y - offsetPosition.y - player.transform.position.y > effectiveDistance)
            {
                minY = Mathf.Min(camera.transform.localPosition.y - offsetPosition.y, player.transform.position.y);
            }

            camera.transform.localPosition = new Vector3(0, minY, 0);
            camera.transform.localPosition += offsetPosition;
        }
    }

    public void CloseCameraFollow()
    {
        StopCoroutine(enumerator);
    }

    public void OpenCameraFollow()
    {
        enumerator = CameraFollow();
        StartCoroutine(enumerator);
    }
}
