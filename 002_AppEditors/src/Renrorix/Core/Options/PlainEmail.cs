namespace Renrorix.Core.Options
{
    /// <summary>A mail account: its address, password and, when known, its server settings</summary>
    public class PlainEmail
    {
        public string Email { get; set; }

        public string Password { get; set; }

        public bool HidePassword { get; set; }

        public EmailServerOptions Options { get; set; }
    }
}
