using System;
using UnityEngine.Events;

/// <summary>
/// Carries the number of the level that was passed.
/// </summary>
[Serializable]
public class PassLevelEevent : UnityEvent<int>
{
}
