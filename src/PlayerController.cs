using UnityEngine;

/// <summary>
/// Holds the speed, height and rigidbody passed in; it has no behaviour.
/// </summary>
public class PlayerController
{
    public float speed;
    public float hight;
    public Rigidbody _rigidbody;

    public PlayerController(float speed, float hight, Rigidbody _rigidbody)
    {
        this.speed = speed;
        this.hight = hight;
        this._rigidbody = _rigidbody;
    }
}
