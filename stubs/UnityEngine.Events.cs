// A plain stand-in for the Unity engine's events.
using System;

namespace UnityEngine.Events;

public class UnityEvent
{
    Action listeners;
    public void AddListener(Action call) => listeners += call;
    public void RemoveListener(Action call) => listeners -= call;
    public void Invoke() => listeners?.Invoke();
}
