// Stand-in for EasyTouch: what a touch event tells.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public class Gesture
    {
        public Vector2 deltaPosition;
    }
}
