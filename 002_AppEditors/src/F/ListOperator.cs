namespace F
{
    /// <summary>What IBookmarkProvider.A() hands out; the step provider gives none.</summary>
    public class ListOperator
    {
    }
}
