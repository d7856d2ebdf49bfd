namespace Renrorix.Core.Options
{
    /// <summary>Mail server settings of a mail account, as stored in the options file</summary>
    public class EmailServerOptions : IEmailOptions
    {
        public string Server { get; set; }

        public int Port { get; set; }

        public bool UseSSL { get; set; }

        public bool UseFullNameAsLogin { get; set; }
    }
}
