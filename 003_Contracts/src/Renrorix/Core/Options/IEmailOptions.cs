namespace Renrorix.Core.Options
{
    /// <summary>Mail server settings of an e-mail account</summary>
    public interface IEmailOptions
    {
        string Server { get; }

        int Port { get; }

        bool UseSSL { get; }

        bool UseFullNameAsLogin { get; }
    }
}
