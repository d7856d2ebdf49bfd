/*
 * A read-only indexed sequence of name-value pairs with a count.
 */
using System.Reflection;

namespace Renrorix.Net.Interfaces
{
  [Obfuscation]
  public interface INameValueList
  {
    int Count { get; }
    INameValue this[int index] { get; }
  }
}
