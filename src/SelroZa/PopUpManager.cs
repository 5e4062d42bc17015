using UnityEngine;
using UnityEngine.UI;
using SelroZa;

namespace SelroZa
{
    /// <summary>
    /// Start has no body, so this component adds no runtime behavior.
    /// </summary>
    public class PopUpManager : MonoBehaviour
    {

        // Use this for initialization
        void Start()
        {

        }
    }
}
