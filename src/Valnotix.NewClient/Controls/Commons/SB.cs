/*
 * Selects the horizontal (0) or vertical (1) scroll bar, using the Win32 constant values.
 */
namespace Valnotix.NewClient.Controls.Commons
{
    public enum SB
    {
        SB_HORZ,
        SB_VERT
    }
}
