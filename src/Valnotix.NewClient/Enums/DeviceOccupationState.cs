/*
 * Lists a device's occupation states, stored as short, with Free as the default 0.
 */
namespace Valnotix.NewClient
{
    public enum DeviceOccupationState : short
    {
        Free,
        Recording,
        Runing,
        CloudTesting
    }
}
