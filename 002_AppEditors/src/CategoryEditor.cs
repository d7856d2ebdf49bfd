/*
 * Edits union categories three at a time through a window that starts at union m_Union, shown in
 * m_ListBoxUnion3, m_ListBoxUnion4 and m_ListBoxUnion1 in that order. Loading waits for the first
 * tab selection. Edits stay in the lists until CheckSave writes them back, so each move of the
 * window, the action dialog and saving call it first. A worker pass fills m_ListBoxUnion2 with
 * native action categories that no union holds.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

using App.Text;
using Renrorix.Bookmark.Actions;
using Renrorix.Core.Actions;
using Renrorix.Core.Interfaces;

namespace App.Editors
{
    public partial class CategoryEditor : UserControl, ITabControl
    {
        /// <summary>
        /// Set on the first SelectTab so that later selections do not reload over edits still in
        /// the lists.
        /// </summary>
        private bool m_Loaded;
        /// <summary>
        /// First union shown; the buttons keep it from 0 to Count - 3, or at 0 below three unions.
        /// With five unions it ends at 2, showing unions 2, 3 and 4.
        /// </summary>
        private int m_Union = 0;
        private readonly d.BackgroundRunner m_BackgroundWorkerActions = new d.BackgroundRunner();

        public CategoryEditor()
        {
            InitializeComponent();
        }

        #region ITabControl Members

        public void SelectTab()
        {
            if (!m_Loaded)
            {
                m_Loaded = true;
                LoadCategories();
            }
        }

        private void LoadCategories()
        {
            m_BackgroundWorkerActions.A(new DoWorkEventHandler(BackgroundWorkerActionsDoWork), new RunWorkerCompletedEventHandler(m_BackgroundWorkerActions_RunWorkerCompleted), null);

            // Called right after the work is handed over, not from the completion handler, which
            // fills only m_ListBoxUnion2.
            DisplayCategories();
        }

        private void m_BackgroundWorkerActions_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result is StringCollection)
            {
                m_ListBoxUnion2.A((StringCollection)e.Result);
            }
        }

        /// <summary>
        /// Static and touching no control; its only output is e.Result. Names are compared
        /// lower-cased, so a native "Music" is dropped when a union holds "music", and the result
        /// holds each remaining name once.
        /// </summary>
        private static void BackgroundWorkerActionsDoWork(object sender, DoWorkEventArgs e)
        {
            StringCollection objStringCollection = new StringCollection();
            foreach (CategoryUnion objCategoryUnion in Registration.ActivatorRegistry.A().D())
            {
                foreach (string strCategory in objCategoryUnion.Categories)
                {
                    string strCategoryLower = strCategory.ToLower();
                    if (!objStringCollection.Contains(strCategoryLower))
                    {
                        objStringCollection.Add(strCategoryLower);
                    }
                }
            }
            StringCollection objStringCollection2 = new StringCollection();
            foreach (KeyValuePair<string, BaseActivator> objKeyValuePair in ActivatorRegistry.GetInstance().GetActivators())
            {
                ActionActivator objActionActivator = objKeyValuePair.Value as ActionActivator;
                if (objActionActivator != null && objActionActivator.CategoryActivator != null)
                {
                    foreach (NameValue objNameValue in objActionActivator.CategoryActivator.NativeCategories)
                    {
                        string strNameValue = objNameValue.Name.ToLower();
                        if (!objStringCollection.Contains(strNameValue))
                        {
                            if (!objStringCollection2.Contains(strNameValue))
                            {
                                objStringCollection2.Add(strNameValue);
                            }
                        }
                    }
                }
            }
            e.Result = objStringCollection2;
        }

        /// <summary>
        /// Leaving the tab saves nothing; edits wait in the lists.
        /// </summary>
        public void DeselectTab()
        {
        }

        private void m_ButtonActions_Click(object sender, EventArgs e)
        {
            F.InputDialog objFormActions = new F.InputDialog();
            if (objFormActions.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // Writes the visible edits into the unions before the registry's a is called
                    // with the dialog's value; any exception in these steps is passed to
                    // F.ErrorReporter.A.
                    CheckSave();
                    Registration.ActivatorRegistry.A().a(objFormActions.A());
                    DisplayCategories();
                }
                catch (Exception ex)
                {
                    F.ErrorReporter.A(this, Strings.Text42(), ex);
                }
            }
        }

        /// <summary>
        /// A slot at or past Count keeps its earlier label and items: with two unions,
        /// m_ListBoxUnion1 is not refilled.
        /// </summary>
        private void DisplayCategories()
        {
            var m_Union1 = m_Union;
            CategoryUnionList l_Unions = Registration.ActivatorRegistry.A().D();
            if (m_Union1 < l_Unions.Count)
            {
                m_LabelExtern.Text = l_Unions[m_Union1].Name;
                m_ListBoxUnion3.A(l_Unions[m_Union1].Categories);
            }
            m_Union1 = m_Union + 1;
            if (m_Union1 < l_Unions.Count)
            {
                m_LabelAdditional.Text = l_Unions[m_Union1].Name;
                m_ListBoxUnion4.A(l_Unions[m_Union1].Categories);
            }
            m_Union1 = m_Union + 2;
            if (m_Union1 < l_Unions.Count)
            {
                m_LabelMain.Text = l_Unions[m_Union1].Name;
                m_ListBoxUnion1.A(l_Unions[m_Union1].Categories);
            }
        }

        /// <summary>
        /// Mirrors the slot mapping of DisplayCategories, so both must change together. It sets
        /// Categories in memory only.
        /// </summary>
        private void CheckSave()
        {
            var m_Union1 = m_Union;
            CategoryUnionList l_Unions = Registration.ActivatorRegistry.A().D();
            if (m_Union1 < l_Unions.Count)
            {
                l_Unions[m_Union1].Categories = m_ListBoxUnion3.A();
            }
            m_Union1 = m_Union + 1;
            if (m_Union1 < l_Unions.Count)
            {
                l_Unions[m_Union1].Categories = m_ListBoxUnion4.A();
            }
            m_Union1 = m_Union + 2;
            if (m_Union1 < l_Unions.Count)
            {
                l_Unions[m_Union1].Categories = m_ListBoxUnion1.A();
            }
        }

        private void m_ButtonPrev_Click(object sender, EventArgs e)
        {
            if (m_Union != 0)
            {
                // Runs before the decrement, while m_Union still names the unions the lists were
                // filled from.
                CheckSave();
                --m_Union;
                DisplayCategories();
            }
        }

        private void m_ButtonNext_Click(object sender, EventArgs e)
        {
            // Needs a union past the current three: with four unions m_Union moves from 0 to 1,
            // showing unions 1 to 3, then stops.
            if ((m_Union + 3) < Registration.ActivatorRegistry.A().D().Count)
            {
                CheckSave();
                ++m_Union;
                DisplayCategories();
            }
        }

        private void m_ButtonRevert_Click(object sender, EventArgs e)
        {
            // Drops the edits not saved, on every page: the unions are read again from their files,
            // then the lists are reloaded from them and the background pass restarts.
            Registration.ActivatorRegistry.A().ReloadUnions();
            LoadCategories();
        }

        private void m_ButtonSave_Click(object sender, EventArgs e)
        {
            // Unions outside the window already got their edits from the CheckSave done on each
            // move.
            CheckSave();
            foreach (CategoryUnion objCategoryUnion in Registration.ActivatorRegistry.A().D())
            {
                objCategoryUnion.Save();
            }
        }

        #endregion
    }
}
