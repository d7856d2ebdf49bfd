namespace Renrorix.Core.Options
{
    /// <summary>Mail server settings of an e-mail account</summary>
    public interface IEmailOptions
    {
    }
}
