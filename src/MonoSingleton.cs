using UnityEngine;

/// <summary>
/// Persistent singleton. Instance finds an existing component, or creates one under a "Boot" object
/// that is kept across scene loads.
/// </summary>
public abstract class MonoSingleton<T> : MonoBehaviour
    where T : MonoSingleton<T>
{
    private static T mInstance;
    protected static T m_Instance { get { return mInstance; } set { mInstance = value; } }
    public static T Instance
    {
        get
        {
            if (mInstance == null)
            {
                //получение любого объекта по его типа
                mInstance = FindObjectOfType(typeof(T)) as T;

                if (mInstance == null)
                {
                    var go = new GameObject(typeof(T).Name);

                    // AddComponent runs Awake immediately, which registers this instance and calls
                    // Init before it is parented under Boot.
                    mInstance = go.AddComponent<T>();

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
            return mInstance;
        }
    }

    public void Startup()
    {
    }


    protected virtual void Awake()
    {
        // A second copy destroys its whole GameObject, not just the component. A placed copy that
        // Instance found before this Awake is the registered one and stays.
        if (mInstance != null && mInstance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        if (mInstance == null)
        {
            mInstance = this as T;
        }

        DontDestroyOnLoad(this.gameObject);
        Init();
    }

    protected virtual void Init()
    {

    }


    protected virtual void OnDestroy()
    {
        // Clears only when this is the registered instance, so destroying a duplicate leaves the
        // real one in place.
        if (mInstance == this)
            mInstance = null;
    }

    public void DestroySelf()
    {
        // Dispose runs first. Then the instance is unregistered, so the next Instance access finds
        // or creates a new one.
        Dispose();
        mInstance = null;
        Destroy(this.gameObject);
    }

    public virtual void Dispose()
    {

    }
}
