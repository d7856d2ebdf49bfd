using System.Collections.Generic;

namespace Renrorix.Core.Actions
{
    /// <summary>Kind of an activator (Key) and the step containers its editors show</summary>
    public class Descriptor
    {
        private readonly string key;
        private readonly List<StepContainer> containers;

        public Descriptor(string key, params StepContainer[] containers)
        {
            this.key = key;
            this.containers = new List<StepContainer>(containers);
        }

        public string Key
        {
            get { return key; }
        }

        public IEnumerable<StepContainer> Containers
        {
            get { return containers; }
        }
    }
}
