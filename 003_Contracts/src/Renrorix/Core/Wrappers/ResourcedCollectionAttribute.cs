using System;

namespace Renrorix.Core.Wrappers
{
    /// <summary>Resource key of the name an editor shows for a collection property</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ResourcedCollectionAttribute : Attribute
    {
        public ResourcedCollectionAttribute(string name)
        {
        }
    }
}
