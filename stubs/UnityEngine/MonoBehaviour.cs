// Stand-in for UnityEngine.MonoBehaviour: Invoke by method name and coroutines, run by World.cs.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => World.Invoke(this, methodName, time);

        public void CancelInvoke(string methodName) => World.CancelInvoke(this, methodName);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine);
            World.coroutines.Add(co);
            co.Step();
            return co;
        }

        public static void print(object message) => Debug.Log(message);
    }
}
