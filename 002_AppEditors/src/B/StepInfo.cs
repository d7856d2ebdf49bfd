namespace B
{
    /// <summary>Name, value, text and data of the step being edited</summary>
    public class StepInfo
    {
        private readonly string value;
        private readonly string text;
        private readonly string data;

        public StepInfo(string name, string value, string text, string data)
        {
            Name = name;
            this.value = value;
            this.text = text;
            this.data = data;
        }

        public string Name { get; private set; }

        public string GetValue()
        {
            return value;
        }

        public string GetText()
        {
            return text;
        }

        public string GetData()
        {
            return data;
        }
    }
}
