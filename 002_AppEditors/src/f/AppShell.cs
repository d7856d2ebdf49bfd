using System.IO;

namespace f
{
    /// <summary>The plug-in's place in the host program: the e-mail activator folder and the host's editor</summary>
    public class AppShell
    {
        private static readonly AppShell instance = new AppShell();

        public static AppShell GetInstance()
        {
            return instance;
        }

        /// <summary>Folder of the e-mail activators, under the data folder</summary>
        public static DirectoryInfo D()
        {
            return Registration.ActivatorRegistry.DataFolder("Email");
        }

        /// <summary>The host program opens no editor window of its own for the plug-in, so there is none to close</summary>
        public void CloseEditor()
        {
        }
    }
}
