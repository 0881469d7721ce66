/// <summary>
/// Lazily builds a single shared T on first Instance read, locking creation so concurrent callers
/// receive the same object.
/// </summary>
public class SingletonNoMono<T> where T : new() {
    private static T mInstance = default(T);
    private static object _lock = new object();

    public static T Instance {
        get {
            lock (_lock) {
                if (mInstance == null) {
                    mInstance = new T();
                }
            }
            return mInstance;
        }
    }
}
