using System;

namespace Renrorix.Core.Wrappers
{
    /// <summary>Marks a member that editors of the object leave out</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class HideAttribute : Attribute
    {
    }
}
