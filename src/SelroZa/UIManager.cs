using UnityEngine;
using UnityEngine.UI;
using SelroZa;

namespace SelroZa
{
    /// <summary>
    /// Unity calls the empty Update every frame while the component is enabled.
    /// </summary>
    public class UIManager : MonoBehaviour
    {

        // Use this for initialization
        void Start()
        {
           
        }

        // Update is called once per frame
        void Update()
        {

        }
    }

}
