namespace Renrorix.Core.Options
{
    /// <summary>An account the steps log in with</summary>
    public class PlainCreds
    {
        public string Login { get; set; }

        public string Password { get; set; }

        public string Email { get; set; }

        public bool HidePassword { get; set; }

        /// <summary>
        /// Login alone, so a list or combo box shows the account without its password.
        /// </summary>
        public override string ToString()
        {
            return Login;
        }
    }
}
