/*
 * A read-only proxy description: host, port, protocol kind and credentials, with the login also
 * available in full form.
 */
using System.Reflection;

namespace Renrorix.Net.Interfaces
{
  [Obfuscation]
  public interface IProxy
  {
    string Address { get; }
    int Port { get; }
    ProxyTypes ProxyType { get; }
    string Login { get; }
    string Domain { get; }
    string FullLogin { get; }
    string Password { get; }
  }
}
