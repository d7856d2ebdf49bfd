using System.Xml.Serialization;
using Renrorix.Core.Actions.Steps;

namespace Renrorix.Core.Actions
{
    /// <summary>
    /// An activator: the site it works on and the steps it runs. It lives as one file in its
    /// folder; Save writes it at Path and the registry reads the folder back.
    /// </summary>
    public abstract class BaseActivator
    {
        [XmlIgnore]
        public string Key { get; set; }

        [XmlIgnore]
        public string Path { get; set; }

        [XmlIgnore]
        public string Folder { get; set; }

        public string HomePage { get; set; }

        /// <summary>True while edits are not yet saved</summary>
        [XmlIgnore]
        public bool Changed { get; set; }

        public StepList Steps { get; set; } = new StepList();

        /// <summary>The kind of activator and its one step container, which the steps editor edits</summary>
        [XmlIgnore]
        public Descriptor Descriptor
        {
            get { return new Descriptor(GetType().FullName, new StepContainer { Name = "Steps", ShowAccounts = true, Poster = this, Steps = this.Steps, Activator = this }); }
        }

        public void Save()
        {
            ActivatorFile.Write(this, Path);
            Changed = false;
        }
    }
}
