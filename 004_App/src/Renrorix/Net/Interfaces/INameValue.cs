/*
 * A single mutable name-value pair, such as one form field.
 */
using System.Reflection;

namespace Renrorix.Net.Interfaces
{
  [Obfuscation]
  public interface INameValue
  {
    string Name { get; set; }
    string Value { get; set; }
  }
}
