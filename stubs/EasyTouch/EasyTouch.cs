// Stand-in for EasyTouch: the touch events that the game listens to. The start stands in for the
// touch screen and raises them.
using System;
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public class EasyTouch
    {
        public static event Action<Gesture> On_TouchStart;
        public static event Action<Gesture> On_Swipe;
        public static event Action<Gesture> On_SwipeEnd;

        public static void RaiseTouchStart()
        {
            On_TouchStart?.Invoke(new Gesture());
        }

        public static void RaiseSwipe(Vector2 deltaPosition)
        {
            On_Swipe?.Invoke(new Gesture { deltaPosition = deltaPosition });
        }

        public static void RaiseSwipeEnd(Vector2 deltaPosition)
        {
            On_SwipeEnd?.Invoke(new Gesture { deltaPosition = deltaPosition });
        }
    }
}
