/*
 * Orders log levels from All (0) up to Assert (6), so they can be compared by severity.
 */
namespace Valnotix.NewClient
{
    public enum LogLevel
    {
        All,
        Verbose,
        Debug,
        Info,
        Warning,
        Error,
        Assert
    }
}
