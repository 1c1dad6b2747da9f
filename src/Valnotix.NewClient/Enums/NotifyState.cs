/*
 * Lists connection states, stored as short, with Stantand as the default 0.
 */
namespace Valnotix.NewClient
{
    public enum NotifyState : short
    {
        Stantand,
        Connecting,
        Connected,
        Disconnet,
        Busying
    }
}
