/*
 * Holds a normal and a fever skybox material and makes either one the scene's skybox through
 * RenderSettings.
 */
using UnityEngine;

namespace SelroZa
{
    public class SetupSkybox : MonoBehaviour
    {
        public Material skybox;
        public Material feverSkybox;

        public void SetSkyBox()
        {
            RenderSettings.skybox = skybox;
        }

        public void SetupFeverSkybox()
        {
            RenderSettings.skybox = feverSkybox;
        }
    }
}
