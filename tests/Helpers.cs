using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>What the test files share: reaching a form's parts, running its messages and answering its dialogs</summary>
    internal static class Helpers
    {
        /// <summary>A private field of the object, as the forms keep their parts</summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Runs the window messages until done, 20 seconds at most</summary>
        internal static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Acts on the next modal dialog of type T once it is shown</summary>
        internal static void WhenShown<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer driver = new System.Windows.Forms.Timer { Interval = 50 };
            driver.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    driver.Dispose();
                    act(dialog);
                }
            };
            driver.Start();
        }

        /// <summary>A port on 127.0.0.1 that nothing listens on now</summary>
        internal static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
