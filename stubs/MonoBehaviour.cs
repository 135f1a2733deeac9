// Stands in for the Unity engine: MonoBehaviour, with Invoke by method name on scaled time.
namespace UnityEngine;

public class MonoBehaviour : Component
{
    internal bool started;

    public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0f);

    public void InvokeRepeating(string methodName, float time, float repeatRate) =>
        Host.invokes.Add(new Host.Invocation { target = this, method = methodName, time = Time.time + time, repeat = repeatRate });

    public void CancelInvoke(string methodName) => Host.invokes.RemoveAll(i => i.target == this && i.method == methodName);
}
