using UnityEngine;

namespace SelroZa
{
    /// <summary>
    /// Keeps the angle the player has turned the tower to.
    /// </summary>
    public class ClickerManager : MonoBehaviour
    {
        public float angle;

        public void ResetAngleTo0()
        {
            angle = 0;
        }
    }
}
