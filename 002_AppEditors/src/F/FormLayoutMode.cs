namespace F
{
    /// <summary>
    /// The frame a BaseForm takes.
    /// </summary>
    public enum FormLayoutMode
    {
        Dialog
    }
}
