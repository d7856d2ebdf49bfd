namespace Renrorix.Core.Enums
{
    /// <summary>Least severity a logger writes</summary>
    public enum LoggingLevel
    {
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }
}
