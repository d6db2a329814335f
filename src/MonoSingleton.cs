/*
 * Base class for persistent components that have one instance per type. Instance finds a placed
 * component, or creates one on a new GameObject under a persistent "Boot" object. Awake registers
 * the first copy, destroys later ones and calls Init. OnDestroy and DestroySelf clear the
 * registration, so the next Instance access can create a fresh one.
 */
using UnityEngine;

public abstract class MonoSingleton<T> : MonoBehaviour
    where T : MonoSingleton<T>
{
    protected static T m_Instance;
    public static T Instance
    {
        get
        {
            if (m_Instance == null)
            {
                //получение любого объекта по его типа
                m_Instance = FindObjectOfType(typeof(T)) as T;

                if (m_Instance == null)
                {
                    var go = new GameObject(typeof(T).Name);

                    // AddComponent runs Awake at once, which registers the new component and calls
                    // Init before this getter returns it.
                    m_Instance = go.AddComponent<T>();

                    var obj = GameObject.Find("Boot");
                    if (obj == null)
                    {
                        obj = new GameObject("Boot");
                        DontDestroyOnLoad(obj);
                    }

                    if (obj != null)
                    {
                        go.transform.parent = obj.transform;
                    }
                }
            }
            return m_Instance;
        }
    }

    /// <summary>
    /// Empty, but calling it through Instance still creates the singleton if none exists.
    /// </summary>
    public void Startup()
    {
    }


    protected virtual void Awake()
    {
        // A second copy destroys its whole GameObject, not just the component. A placed copy that
        // Instance found before this Awake is the registered one and stays.
        if (m_Instance != null && m_Instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        if (m_Instance == null)
        {
            m_Instance = this as T;
        }

        DontDestroyOnLoad(this.gameObject);
        Init();
    }

    protected virtual void Init()
    {

    }


    protected virtual void OnDestroy()
    {
        // Only the registered copy clears the field, so destroying a duplicate leaves the real
        // instance in place.
        if (m_Instance == this)
            m_Instance = null;
    }

    public void DestroySelf()
    {
        Dispose();
        m_Instance = null;
        Destroy(this.gameObject);
    }

    public virtual void Dispose()
    {

    }
}
