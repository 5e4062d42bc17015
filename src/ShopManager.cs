using UnityEngine;
using UnityEngine.UI;
using SelroZa;
using DG.Tweening;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Start and Update have no bodies, so this component does nothing.
/// </summary>
public class ShopManager : MonoBehaviour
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
