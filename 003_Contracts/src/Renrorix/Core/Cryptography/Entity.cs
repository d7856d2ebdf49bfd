namespace Renrorix.Core.Cryptography
{
    /// <summary>
    /// The item that the Contracts callback delegates are called with.
    /// </summary>
    public class Entity
    {
    }
}
