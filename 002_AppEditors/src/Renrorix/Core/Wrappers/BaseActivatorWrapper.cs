using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Renrorix.Core.Actions;

namespace Renrorix.Core.Wrappers
{
    /// <summary>Base of the views that show an activator's settings in a property grid</summary>
    public class BaseActivatorWrapper
    {
        protected BaseActivator m_activator;

        public BaseActivatorWrapper(BaseActivator activator)
        {
            this.m_activator = activator;
        }

        /// <summary>
        /// Editor of a wrapper's list: the list's own editor (System.Design's string collection
        /// editor for a StringCollection) changes the list in place, which the property grid does
        /// not report as a change, so an edit that changes the activator marks it changed.
        /// </summary>
        public class ListEditor : UITypeEditor
        {
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.Modal;
            }

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                BaseActivator activator = ((BaseActivatorWrapper)context.Instance).m_activator;
                Type type = context.PropertyDescriptor.PropertyType;
                UITypeEditor editor = type == typeof(StringCollection)
                    ? (UITypeEditor)System.Activator.CreateInstance(Type.GetType("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), type)
                    : new CollectionEditor(type);
                string before = ActivatorFile.Text(activator);
                value = editor.EditValue(context, provider, value);
                activator.Changed |= ActivatorFile.Text(activator) != before;
                return value;
            }
        }
    }
}
