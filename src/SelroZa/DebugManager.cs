/*
 * Passes a debug message on to the log through Debug.Log.
 */
using UnityEngine;

namespace SelroZa
{
    public class DebugManager : MonoBehaviour
    {
        public void DebugMe(string message)
        {
            Debug.Log(message);
        }
    }
}
