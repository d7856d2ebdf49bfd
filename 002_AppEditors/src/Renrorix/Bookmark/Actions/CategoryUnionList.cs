using System.Collections.Generic;

namespace Renrorix.Bookmark.Actions
{
    /// <summary>The category unions, in the order of their names</summary>
    public class CategoryUnionList : List<CategoryUnion>
    {
    }
}
