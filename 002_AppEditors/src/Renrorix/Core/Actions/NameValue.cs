namespace Renrorix.Core.Actions
{
    /// <summary>A named value, such as a site's native category or a mail domain</summary>
    public class NameValue
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
