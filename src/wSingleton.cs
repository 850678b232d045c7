/*
 * Gives each MonoBehaviour type T one shared instance, found lazily on first access or registered
 * in Awake, with later duplicates destroyed.
 */
using UnityEngine;
using UnityEngine.Events;

public class wSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static T m_instance;

    public static T Instance
    {
        get 
        {
            if (m_instance == null)
            {
                // FindObjectOfType returns null when no such object exists, so Instance can still
                // be null.
                m_instance = FindObjectOfType<T>();
            }

            return m_instance; 
        }
    }

    /// <summary>
    /// Subclasses overriding Awake must call this base method, or they are neither registered nor
    /// deduplicated.
    /// </summary>
    public virtual void Awake()
    {
        if (m_instance == null)
        {
            // myself is new singleton
            m_instance = this as T;
        }
        else if (this != m_instance)
        {
            // another componet of GameObject is new singleton
            Destroy(gameObject);
        }
    }

}
