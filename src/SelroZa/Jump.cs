using UnityEngine;

namespace SelroZa
{
    /// <summary>
    /// On the ball prefab: the ball's jump power, 8 for a normal ball and 10 in fever mode.
    /// </summary>
    public class Jump : MonoBehaviour
    {
        public float jumpValue;
    }
}
