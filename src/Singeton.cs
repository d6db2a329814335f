/// <summary>
/// Lazily creates one shared T on first Instance read. The double null check under a lock keeps
/// racing threads from constructing two instances.
/// </summary>
public class Singeton<T> where T : class,new() {
    private static readonly object locker = new object();
    private static T instance;
    public static T Instance {
        get {
            if (instance == null) {
                lock (locker) {
                    if (instance == null) {
                        instance = new T();
                    }
                }
            }
            return instance;
        }
    }
}
