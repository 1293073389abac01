// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: the messages the engine sends
// (Awake, OnEnable, Start, Update, OnDisable, OnDestroy, OnTriggerEnter), Invoke and coroutines.
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        internal int order;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                isEnabled = value;
                EngineLoop.Refresh(gameObject, false);
            }
        }

        public bool isActiveAndEnabled
        {
            get { return isEnabled && !destroyed && gameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool enableSent;
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            InvokeRepeating(methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.invokes.Add(new EngineLoop.Invocation { target = this, method = methodName, due = EngineLoop.time + time, rate = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            EngineLoop.invokes.RemoveAll(invocation => invocation.target == this && invocation.method == methodName);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            EngineLoop.Routine running = new EngineLoop.Routine { owner = this, body = routine };
            if (EngineLoop.Step(running))
            {
                EngineLoop.routines.Add(running);
            }
        }
    }
}
