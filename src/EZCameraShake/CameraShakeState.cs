/*
 * Lists the phases a camera shake can be in, including Inactive.
 */
namespace EZCameraShake
{
    public enum CameraShakeState
    {
        FadingIn = 0,
        FadingOut = 1,
        Sustained = 2,
        Inactive = 3
    }
}
