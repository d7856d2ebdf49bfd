using System;

namespace Renrorix.Core.Wrappers
{
    /// <summary>
    /// Resource keys of the name, description and category an editor shows for a step type or a
    /// property.
    /// </summary>
    public class ResourcedAttribute : Attribute
    {
        public ResourcedAttribute(string name, string description, string category)
        {
            this.Name = name;
        }

        public string Name { get; private set; }

        /// <summary>Text of a resource key; no resource table holds these keys, so the key is the text</summary>
        public string Get(string key)
        {
            return key;
        }
    }
}
