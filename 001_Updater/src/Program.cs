namespace Updater
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.Run(new Updater(args));
        }
    }
}
