using System.Windows.Forms;

namespace B
{
    /// <summary>Facts about the running program; A() and GetInstance() give the same object</summary>
    public class AppInfo
    {
        private static readonly AppInfo instance = new AppInfo();

        public static AppInfo GetInstance()
        {
            return instance;
        }

        public static AppInfo A()
        {
            return instance;
        }

        /// <summary>Title for message boxes: the product name of the program</summary>
        public string GetTitle()
        {
            return Application.ProductName;
        }

        public string a()
        {
            return GetTitle();
        }
    }
}
