/*
 * Turns this object about its local Y axis: Rotate applies drag input directly and stops coasting,
 * while RotaryInertia keeps it turning at a slowing rate.
 */
using System.Collections;
using UnityEngine;

public class LevelAxis : MonoBehaviour
{
    public float speed;
    Coroutine coroutine;
    IEnumerator enumerator;
    public void Rotate(Vector2 vector2)
    {
        if (coroutine != null)
        {
            StopCoroutine(enumerator);
        }
        transform.localEulerAngles -= new Vector3(0, vector2.x * speed, 0);
    }
    public void RotaryInertia(float duration, Vector2 direction)
    {
        enumerator = RotaryInertiaCoroutine(duration, direction, speed);
        coroutine = StartCoroutine(enumerator);
    }
    IEnumerator RotaryInertiaCoroutine(float duration, Vector2 direction, float speed)
    {
        var curSpeed = speed;
        // Speed drops by 2 per second of fixed time: starting at 1 with a 0.02 s step it falls
        // 0.04 per step, so coasting lasts about 25 steps.
        while (curSpeed >= 0)
        {
            yield return new WaitForFixedUpdate();
            curSpeed -= Time.fixedDeltaTime * 2;
            transform.localEulerAngles -= new Vector3(0, direction.x * curSpeed, 0);
        }
    }
}
