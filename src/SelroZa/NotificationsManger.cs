/*
 * Unity component whose Start method is empty, so it does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using SelroZa;

namespace SelroZa
{
    public class NotificationsManger : MonoBehaviour
    {

        // Use this for initialization
        void Start()
        {

        }

    }
}
