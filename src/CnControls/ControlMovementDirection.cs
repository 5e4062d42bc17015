/*
 * Bit flags for movement axes; Both equals Horizontal | Vertical (1 | 2 = 3).
 */
namespace CnControls
{
    [System.Flags]
    public enum ControlMovementDirection
    {
        Horizontal = 1,
        Vertical = 2,
        Both = 3
    }
}
