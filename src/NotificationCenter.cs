using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Named notifications. A post reaches every live observer of that name through SendMessage,
/// with the sender as the argument.
/// </summary>
public class NotificationCenter
{
    static NotificationCenter defaultCenter;

    public static NotificationCenter DefaultCenter
    {
        get
        {
            if (defaultCenter == null)
            {
                defaultCenter = new NotificationCenter();
            }
            return defaultCenter;
        }
    }

    Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

    public void AddObserver(Component observer, string name)
    {
        List<Component> list;
        if (!observers.TryGetValue(name, out list))
        {
            list = new List<Component>();
            observers[name] = list;
        }
        if (!list.Contains(observer))
        {
            list.Add(observer);
        }
    }

    public void PostNotification(Component sender, string name)
    {
        List<Component> list;
        if (!observers.TryGetValue(name, out list))
        {
            return;
        }
        // Destroyed observers are dropped; a copy is walked as observers may add more.
        list.RemoveAll(o => o == null);
        foreach (Component observer in list.ToArray())
        {
            if (observer != null)
            {
                observer.SendMessage(name, sender);
            }
        }
    }
}
