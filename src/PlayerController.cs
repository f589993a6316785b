/*
 * Plain holder for a player's speed, jump height and Rigidbody, set once through the constructor.
 */
using UnityEngine;

public class PlayerController
{
    public float speed;
    public float height;
    public Rigidbody _rigidbody;

    public PlayerController(float speed, float height, Rigidbody _rigidbody)
    {
        this.speed = speed;
        this.height = height;
        this._rigidbody = _rigidbody;
    }
}
