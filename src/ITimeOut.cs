/// <summary>
/// A timer that Runtime drives each frame: DoUpdate returns true when it has ended, Cancel stops it.
/// </summary>
public interface ITimeOut
{
    bool DoUpdate(float dt);
    void Cancel();
}
