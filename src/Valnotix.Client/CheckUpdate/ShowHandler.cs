/*
 * Declares a callback type that takes no arguments and returns nothing.
 */
namespace Valnotix.Client.CheckUpdate
{
    public delegate void ShowHandler();
}
