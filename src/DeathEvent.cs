/*
 * Parameterless UnityEvent, marked Serializable so Unity can serialize fields of this type.
 */
using System;
using UnityEngine.Events;

[Serializable]
public class DeathEvent : UnityEvent
{
}
