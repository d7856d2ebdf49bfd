/*
 * Proxy protocols a connection can use; None is last, with value 3.
 */
using System.Reflection;

namespace Renrorix.Net.Interfaces
{
  [Obfuscation]
  public enum ProxyTypes
  {
    HTTP,
    Socks4,
    Socks5,
    None
  }
}
