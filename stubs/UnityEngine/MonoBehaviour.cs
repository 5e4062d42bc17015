// Stand-in for the Unity engine's MonoBehaviour: Host calls its Awake and Start, and runs the
// coroutines that StartCoroutine begins.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        // Runs the named IEnumerator method to its first yield; Host resumes it when its wait is over.
        public void StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Host.StartCoroutine(this, (IEnumerator)method.Invoke(this, null));
        }
    }
}
