using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace a
{
    /// <summary>
    /// Run model: the named properties the steps read and write, the document the last step
    /// loaded and the last error report. A PropertyGrid shows each named property under its name.
    /// </summary>
    [TypeDescriptionProvider(typeof(DocumentModel.Provider))]
    public class DocumentModel
    {
        private readonly List<KeyValuePair<string, string>> properties = new List<KeyValuePair<string, string>>();
        private string document = string.Empty;
        private string text = string.Empty;
        private object report;
        private Form editor;
        private EventHandler runRequested;

        /// <summary>Sets a property, adding it when it is new</summary>
        public void SetProperty(string name, string value)
        {
            int i = IndexOf(name);
            if (i < 0) properties.Add(new KeyValuePair<string, string>(name, value));
            else properties[i] = new KeyValuePair<string, string>(name, value);
        }

        /// <summary>Value of a property, null when it is not set</summary>
        public string GetProperty(string name)
        {
            int i = IndexOf(name);
            return i < 0 ? null : properties[i].Value;
        }

        /// <summary>Removes a property</summary>
        public void RemoveProperty(string name)
        {
            int i = IndexOf(name);
            if (i >= 0) properties.RemoveAt(i);
        }

        private int IndexOf(string name)
        {
            return properties.FindIndex(p => p.Key == name);
        }

        /// <summary>Rebuilds the details text from the properties and the last report</summary>
        public void Refresh()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> p in properties)
            {
                sb.Append(p.Key).Append(": ").AppendLine(p.Value);
            }
            if (report != null) sb.AppendLine(report.ToString());
            text = sb.ToString();
        }

        /// <summary>Details text as of the last Refresh</summary>
        public string GetText()
        {
            return text;
        }

        /// <summary>Document text</summary>
        public string G()
        {
            return document;
        }

        /// <summary>Sets the document text</summary>
        public void SetDocument(string value)
        {
            document = value ?? string.Empty;
        }

        /// <summary>Keeps the error report of a failed step</summary>
        public void A(object errorReport)
        {
            report = errorReport;
        }

        /// <summary>
        /// Adds a handler asked to run the steps on this model. Only the model's own editor window
        /// would ask, and the plug-in shows none (see GetEditor).
        /// </summary>
        public void AddRunRequested(EventHandler handler)
        {
            runRequested += handler;
        }

        /// <summary>Removes a handler added by AddRunRequested</summary>
        public void RemoveRunRequested(EventHandler handler)
        {
            runRequested -= handler;
        }

        /// <summary>
        /// Window this model is edited in. The plug-in shows the model in its host's tabs, not in
        /// a window of its own, so this one is never shown and closing it closes nothing.
        /// </summary>
        public Form GetEditor()
        {
            return editor ?? (editor = new Form());
        }

        private class Provider : TypeDescriptionProvider
        {
            public Provider() : base(TypeDescriptor.GetProvider(typeof(object))) { }

            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
            {
                return new Descriptor(base.GetTypeDescriptor(objectType, instance), instance as DocumentModel);
            }
        }

        private class Descriptor : CustomTypeDescriptor
        {
            private readonly DocumentModel model;

            public Descriptor(ICustomTypeDescriptor parent, DocumentModel model) : base(parent)
            {
                this.model = model;
            }

            public override PropertyDescriptorCollection GetProperties()
            {
                return GetProperties(null);
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                PropertyDescriptorCollection result = new PropertyDescriptorCollection(null);
                foreach (PropertyDescriptor d in base.GetProperties(attributes)) result.Add(d);
                if (model != null)
                {
                    foreach (KeyValuePair<string, string> p in model.properties) result.Add(new Property(p.Key));
                }
                return result;
            }
        }

        private class Property : PropertyDescriptor
        {
            public Property(string name) : base(name, null) { }

            public override Type ComponentType { get { return typeof(DocumentModel); } }
            public override bool IsReadOnly { get { return false; } }
            public override Type PropertyType { get { return typeof(string); } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }
            public override object GetValue(object component) { return ((DocumentModel)component).GetProperty(Name); }
            public override void SetValue(object component, object value) { ((DocumentModel)component).SetProperty(Name, (string)value); }
        }
    }
}
