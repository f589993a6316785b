using UnityEngine;

/// <summary>
/// Vibrates the device through the Android vibrator, only while vibration is turned on.
/// </summary>
public static class Shake
{
    public static OptionType optionType;

    static AndroidJavaObject vibrator;

    public static void ShakeInit()
    {
        vibrator = new AndroidJavaObject("android.os.Vibrator");
    }

    /// <summary>
    /// The duration is in milliseconds.
    /// </summary>
    public static void ShakeDuration(int duration)
    {
        if (optionType == OptionType.Open)
        {
            vibrator.Call("vibrate", (long)duration);
        }
    }
}
