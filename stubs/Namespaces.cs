// Empty stand-ins for the DOTween and Standard Assets cross-platform input packages: ShopManager
// only names their namespaces in using lines.
namespace DG.Tweening
{
    public static class DOTween
    {
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
    }
}
