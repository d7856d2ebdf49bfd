namespace Renrorix.Core.Actions
{
    /// <summary>Arguments handed to an activator's Configure</summary>
    public class ConfigurationArgs
    {
    }
}
