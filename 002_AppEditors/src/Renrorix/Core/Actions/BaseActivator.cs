using System.Xml.Serialization;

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

        /// <summary>The kind of activator and the step containers it offers for editing</summary>
        [XmlIgnore]
        public virtual Descriptor Descriptor
        {
            get { return new Descriptor(GetType().FullName); }
        }

        public void Save()
        {
            ActivatorFile.Write(this, Path);
            Changed = false;
        }
    }
}
