/*
 * Turns EasyTouch touch and swipe callbacks into inspector-wired UnityEvents. The first touch or
 * swipe, and again after each OnResetGame call, fires startGameEvent once via the start flag;
 * swipes forward their per-frame delta, and swipe end forwards its delta.
 */
using HedgehogTeam.EasyTouch;
using UnityEngine;
using UnityEngine.Events;

public class InputController : MonoBehaviour {
    // 玩家触屏或鼠标拖动每帧时触发
    [System.Serializable]
    public class DragEvent : UnityEvent<Vector2> { }
    public DragEvent dragEvent;

    // 拖动结束时触发
    [System.Serializable]
    public class DragEndEvent : UnityEvent<Vector2> { }
    public DragEndEvent dragEndEvent;
    
    // 是否已开始游戏
    private bool start = false;
    // 开始游戏时触发
    public UnityEvent startGameEvent;


    private void OnEnable() 
    {
        // The EasyTouch events are static, so the handlers are removed in OnDisable; Hide
        // therefore also stops input handling until Show.
        EasyTouch.On_TouchStart += OnTouchStart;
        EasyTouch.On_Swipe += OnDrag;
        EasyTouch.On_SwipeEnd += OnDragEnd;
    }

    private void OnTouchStart(Gesture gesture)
    {
        if (!start) 
        {
            startGameEvent.Invoke();
            start = true;
        }
    }


    private void OnDragEnd(Gesture gesture) 
    {
        // No start check here, so this fires even before the game has started.
        dragEndEvent.Invoke(gesture.deltaPosition);
    }

    private void OnDrag(Gesture gesture) 
    {
        FireDrag(gesture.deltaPosition);
    }

    public void OnResetGame() 
    {
        start = false;
    }

    private void FireDrag(Vector2 deltaPosition) 
    {
        // A swipe can also begin the game; the flag stops a touch start and a swipe from both
        // firing startGameEvent.
        if (!start) 
        {
            startGameEvent.Invoke();
            start = true;
        }

        dragEvent.Invoke(deltaPosition);
    }

    private void OnDisable() 
    {
        EasyTouch.On_TouchStart -= OnTouchStart;
        EasyTouch.On_Swipe -= OnDrag;
        EasyTouch.On_SwipeEnd -= OnDragEnd;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
    public void Show()
    {
        gameObject.SetActive(true);
    }
}
