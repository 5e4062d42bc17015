using UnityEngine;

namespace SelroZa
{
    /// <summary>
    /// On the ball prefab: warns that fever mode comes with the next point.
    /// </summary>
    public class PrepareForFeaverMode : MonoBehaviour
    {
        public void PrepareForFever()
        {
            transform.Find("Feverball").gameObject.SetActive(true);
        }
    }
}
