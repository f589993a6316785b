/*
 * Drives a settings button that slides a sound toggle and a vibration toggle out to set spots and
 * back to the origin with DOTween. Each toggle flips a property whose setter stores the choice in
 * GameData as an int and raises a change event. The event handlers swap the icon and apply the
 * choice to the SoundManager volume or to Shake.optionType. Because the setters always raise the
 * event, loading the stored values applies them even when nothing changed.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class Option : MonoBehaviour
{
    public enum ShowType
    {
        Show,
        Hide,
    }

    [System.Serializable]
    public class ShakeChangeEvent : UnityEvent<OptionType> { }
    [System.Serializable]
    public class SoundChangeEvent : UnityEvent<OptionType> { }

    public Transform shakePosition;
    public Transform soundPosition;

    public Button soundImageBg;
    public Button shakeImageBg;

    public Image soundImage;
    public Image shakeImage;

    //按钮
    public Button button;

    public Sprite soundOpen;
    public Sprite soundClose;

    public Sprite shakeOpen;
    public Sprite shakeClose;

    /// <summary>
    /// Holds the action the next click performs, not the current state: after Show runs it becomes
    /// Hide.
    /// </summary>
    public ShowType showType;

    //动画持续时间
    public float duration;

    public ShakeChangeEvent shakeChangeEvent;
    public SoundChangeEvent soundChangeEvent;

    /// <summary>
    /// Both backing fields keep the enum's default value until LoadState reads GameData.
    /// </summary>
    private OptionType _shakeType;
    private OptionType _soundType;

    public OptionType ShakeType
    {
        get => _shakeType;
        set
        {
            _shakeType = value;
            GameData.ShakeState = (int)value;
            shakeChangeEvent.Invoke(value);
        }
    }

    public OptionType SoundType
    {
        get => _soundType;
        set
        {
            _soundType = value;
            GameData.SoundState = (int)value;
            soundChangeEvent.Invoke(value);
        }
    }

    /// <summary>
    /// Example: starting from Show, the first click slides the toggles out and the second slides
    /// them back.
    /// </summary>
    public void PlayMoveAnimation()
    {
        switch (showType)
        {
            case ShowType.Show:
                Show();
                showType = ShowType.Hide;
                break;
            case ShowType.Hide:
                Hide();
                showType = ShowType.Show;
                break;
            default:
                break;
        }
    }

    void Show()
    {
        // A hide still sliding back would deactivate the buttons when it completes.
        soundImageBg.transform.DOKill();
        shakeImageBg.transform.DOKill();
        soundImageBg.gameObject.SetActive(true);
        shakeImageBg.gameObject.SetActive(true);
        soundImageBg.transform.DOLocalMove(soundPosition.localPosition, duration);
        shakeImageBg.transform.DOLocalMove(shakePosition.localPosition, duration);
    }

    public void Awake()
    {
        button.onClick.AddListener(PlayMoveAnimation);
    }

    public void Hide()
    {
        // The toggles slide back to local zero and stay visible until the tween finishes; only
        // then are they deactivated.
        soundImageBg.transform.DOLocalMove(Vector3.zero, duration).OnComplete(()=> soundImageBg.gameObject.SetActive(false));
        shakeImageBg.transform.DOLocalMove(Vector3.zero, duration).OnComplete(()=> shakeImageBg.gameObject.SetActive(false));
    }

    /// <summary>
    /// LoadState runs after the change listeners are added, so the stored settings set the icons,
    /// the volume and the vibration on every enable.
    /// </summary>
    public void OnEnable()
    {
        soundImageBg.onClick.AddListener(ChangeSoundType);
        shakeImageBg.onClick.AddListener(ChangeShakeType);
        shakeChangeEvent.AddListener(OnShakeChange);
        soundChangeEvent.AddListener(OnSoundChange);
        LoadState();
    }

    /// <summary>
    /// Values other than Open and close fall to the default branch and leave the icon and the
    /// volume as they were.
    /// </summary>
    void OnSoundChange(OptionType optionType)
    {
        switch (optionType)
        {
            case OptionType.Open:
                soundImage.sprite = soundOpen;
                SoundManager.Instance.SetVolume(true);
                break;
            case OptionType.close:
                soundImage.sprite = soundClose;
                SoundManager.Instance.SetVolume(false);
                break;
            default:
                break;
        }
    }

    void OnShakeChange(OptionType optionType)
    {
        
        switch (optionType)
        {
            case OptionType.Open:
                shakeImage.sprite = shakeOpen;
                Shake.optionType = OptionType.Open;
                break;
            case OptionType.close:
        
                shakeImage.sprite = shakeClose;
                Shake.optionType = OptionType.close;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Toggles between Open and close through the property, so the click is stored and its handler
    /// runs; any other stored value leaves it unchanged.
    /// </summary>
    void ChangeShakeType()
    {
        switch (ShakeType)
        {
            case OptionType.Open:
                ShakeType = OptionType.close;
                break;
            case OptionType.close:
                ShakeType = OptionType.Open;
                break;
            default:
                break;
        }
    }

    void ChangeSoundType()
    {
        Debug.Log(SoundType);
        switch (SoundType)
        {
            case OptionType.Open:
                SoundType = OptionType.close;
                break;
            case OptionType.close:
                SoundType = OptionType.Open;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Removes exactly the listeners OnEnable adds, so an enable after a disable does not stack
    /// duplicate handlers.
    /// </summary>
    public void OnDisable()
    {
        soundImageBg.onClick.RemoveListener(ChangeSoundType);
        shakeImageBg.onClick.RemoveListener(ChangeShakeType);
        shakeChangeEvent.RemoveListener(OnShakeChange);
        soundChangeEvent.RemoveListener(OnSoundChange);
    }

    public void LoadState()
    {
        // An int that matches no member still sets the field and is stored again, but both
        // handlers ignore it.
        ShakeType = (OptionType)GameData.ShakeState;
        SoundType = (OptionType)GameData.SoundState;
    }
}
