// Stand-in for UnityEngine.MonoBehaviour: Invoke by method name and coroutines, run by World.cs.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => World.Invoke(this, methodName, time, 0f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) => World.Invoke(this, methodName, time, repeatRate);

        public void CancelInvoke() => World.CancelInvoke(this, null);

        public void CancelInvoke(string methodName) => World.CancelInvoke(this, methodName);

        public bool IsInvoking() => World.IsInvoking(this, null);

        public bool IsInvoking(string methodName) => World.IsInvoking(this, methodName);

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

        public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)World.CallForResult(this, methodName, null));

        public Coroutine StartCoroutine(string methodName, object value) => StartCoroutine((IEnumerator)World.CallForResult(this, methodName, new[] { value }));

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null) World.coroutines.Remove(routine);
        }

        public void StopCoroutine(IEnumerator routine) => World.coroutines.RemoveAll(c => c.owner == this && c.routine == routine);

        public void StopCoroutine(string methodName)
            => World.coroutines.RemoveAll(c => c.owner == this && c.routine.GetType().Name.Contains("<" + methodName + ">"));

        public void StopAllCoroutines() => World.coroutines.RemoveAll(c => c.owner == this);

        public static void print(object message) => Debug.Log(message);
    }
}
