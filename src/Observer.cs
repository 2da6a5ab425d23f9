/// <summary>
/// A listener called through Notify with one value of type T.
/// </summary>
public interface Observer<T>
{
    void Notify(T _concreteObserver);
}
