using System.Collections.Generic;

namespace Renrorix.Core.Actions
{
    /// <summary>Ordered name-value entries, such as an e-mail activator's domains</summary>
    public class NameValueList : List<NameValue>
    {
    }
}
