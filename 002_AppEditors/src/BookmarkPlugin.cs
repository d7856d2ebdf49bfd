/*
 * Hosts the activator editor as a plugin. A lazily created list panel serves as the navigator and
 * a lazily created editor panel as the main tab, and both work against the ActivatorRegistry
 * singleton. Selecting applies the navigator's current activator, which opens one editor tab per
 * poster type among the activator's descriptor containers and hands each tab its container. Tabs
 * are cached by poster type and removed from Tabs when the descriptor key changes. Deselecting
 * asks whether to save changed activators and can veto the switch, and a single tool entry opens a
 * bulk form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Renrorix.Core.Actions;
using Renrorix.Core.Interfaces;
using SP = Renrorix.Core.Interfaces.AddTab;
using Renrorix.Core.Actions.Steps;

namespace App.Editors
    {
    public class BookmarkPlugin : IPlugin
        {
        /// <summary>
        /// Created on first use by GetNavigator and shared by NavigateControl, Activate, Select and
        /// Deselect.
        /// </summary>
        private ActivatorListPanel bookmarkEditorControl;
        private List<Control> tabControls;
        private List<Control> optionsControls;
        private ActivatorEditorPanel mainTab;
        private DelegaterList _tools;
        /// <summary>
        /// Holds one tab per poster runtime type, kept for the plugin's lifetime and reused across
        /// activators; only tabs in this map are removed when the descriptor key changes.
        /// </summary>
        private Dictionary<Type, ITabAdv> _postTabs;
        /// <summary>
        /// Descriptor key of the last applied activator. It is null after Deselect, so the next
        /// ApplyActivator removes all cached poster tabs from Tabs before re-adding the ones it
        /// needs.
        /// </summary>
        private string currentPluginKey;
        /// <summary>
        /// Произошло событие "Текст подсказки поменялся"
        /// </summary>
        public event EventHandler OnHelpMessage;

        public event global::B.OpenOptionsHandler OnOpenOptions;

        public event global::a.WindowStateHandler OnWindowStateChanged;
        #region IPlugin members
        /// <summary>
        /// Заголовок
        /// </summary>
        public string Caption
        {
            get { return UiResources.CaptionText(); }
        }
        /// <summary>
        /// Краткое описание
        /// </summary>
        public string Description
        {
            get { return UiResources.DescriptionText(); }
        }
        /// <summary>
        /// Иконка
        /// </summary>
        public Image Image
        {
            get { return UiResources.ImageIcon(); }
        }

        private IWin32Window _owner;
        /// <summary>
        /// Владелец, передающийся при создании и доступный извне. Через него показываются диалоги.
        /// </summary>
        public IWin32Window Owner
        {
            get
            {
                return this._owner;
            }
            set
            {
                this._owner = value;
            }
        }

        private System.Collections.IList _tabs;
        /// <summary>
        /// Все табы в казачке
        /// </summary>
        public System.Collections.IList Tabs
        {
            get { return _tabs; }
            set { _tabs = value; }
        }

        private SP _addTab;
        /// <summary>
        /// ApplyActivator invokes this to wrap each new ActionEditorForm, so it must be set before
        /// an activator with containers is applied.
        /// </summary>
        public SP AddTab
        {
            get
            {
                return _addTab;
            }
            set
            {
                _addTab = value;
            }

        }

        /// <summary>
        /// Контрол для типированного показа в табе
        /// </summary>
        public Control NavigateControl
        {
            get { return this.GetNavigator(); }
        }
        /// <summary>
        /// Контрол для типированного показа в табе
        /// </summary>
        public List<Control> TabControls
        {
            get
            {
                // Built once, and holds only the main editor tab.
                if (tabControls == null)
                {
                    tabControls = new List<Control>();
                    tabControls.Add(this.GetMainTab());
                }
                return tabControls;
            }
        }
        /// <summary>
        /// Активация экземпляра. после создания
        /// </summary>
        public void Activate()
        {
            this.GetNavigator().BindSource(this);
        }
        /// <summary>
        /// Выделить, выбрать экземпляр. показать его внутренности
        /// </summary>
        public void Select()
        {
            // The selected activator is applied only when the registry dictionary is already
            // built; otherwise the navigator is refreshed.
            this.Tooltil(UiResources.StringResource13());
            if (ActivatorRegistry.GetInstance().HasActivators())
                this.ApplyActivator(this.GetNavigator().GetSelectedActivator());
            else
                this.GetNavigator().Refresh();
        }
        /// <summary>
        /// Снять выделение с экземпляра
        /// </summary>
        /// <returns></returns>
        public bool Deselect()
        {
            // Returning true lets deselection go ahead. It does so without prompting when nothing
            // is loaded or when the navigator is busy.
            if (!ActivatorRegistry.GetInstance().HasActivators())
                return true;

            if (this.GetNavigator().IsBusy())
                return true;

            currentPluginKey = null;

            // Collects the keys of changed activators, one per line, for the dialog.
            string BMs2S = "";

            foreach (KeyValuePair<string, BaseActivator> b2S in ActivatorRegistry.GetInstance().GetActivators())
            {
                if (b2S.Value.Changed)
                    BMs2S += b2S.Value.Key + Environment.NewLine;
            }

            if (!string.IsNullOrEmpty(BMs2S))
            {
                global::F.UnsavedChangesDialog form = new global::F.UnsavedChangesDialog();
                form.A(BMs2S);
                // The dialog receives the list text and the registry's SaveAll method as
                // arguments.
                form.A(ActivatorRegistry.GetInstance().SaveAll);
                DialogResult dr = form.ShowDialog(this.Owner);
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here before its result is checked.
                form.Dispose();
                // Yes and No both allow the switch, with No first clearing all Changed flags
                // without saving. Cancel keeps the plugin selected, and any other result falls
                // through to true.
                if (dr == DialogResult.Yes)
                {
                    return true;
                }
                else if (dr == DialogResult.No)
                {
                    ActivatorRegistry.GetInstance().MarkAllSaved();
                    return true;
                }
                else if (dr == DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }

        protected ActivatorEditorPanel GetMainTab()
        {
            if (this.mainTab == null)
            {
                this.mainTab = new ActivatorEditorPanel();
                this.mainTab.Text = UiResources.NavigateTabText();
            }
            return this.mainTab;
        }

        protected ActivatorListPanel GetNavigator()
        {
            return this.bookmarkEditorControl ?? (this.bookmarkEditorControl = new ActivatorListPanel());
        }

        /// <summary>
        /// контрол настроек
        /// </summary>
        public List<Control> OptionsControls
        {
            get
            {
                if (optionsControls == null)
                {
                    optionsControls = new List<Control>();
                }
                return optionsControls;
            }
        }

        public DelegaterList Tools
        {
            get
            {
                if (_tools == null)
                {
                    _tools = new DelegaterList();
                    _tools.Add(new Delegater(UiResources.ToolName(), new DoDelegater(DoParse)));
                }
                return _tools;
            }
        }

        /// <summary>
        /// The owner is null when sender is not an IWin32Window, and the result is true whatever
        /// the user does in the form.
        /// </summary>
        private static bool DoParse(object sender, object dataObject)
        {
            using (BulkBookmarkForm form = new BulkBookmarkForm())
            {
                form.ShowDialog(sender as IWin32Window);
            }
            return true;
        }

        /// <summary>
        /// Raises OnHelpMessage with the message text as the sender argument, and only when a
        /// handler is attached.
        /// </summary>
        private void Tooltil(string Message)
        {
            if (this.OnHelpMessage != null)
            {
                this.OnHelpMessage(Message, EventArgs.Empty);
            }
        }

        public Dictionary<Type, ITabAdv> GetTabsByPoster()
        {
            if(this._postTabs==null)
            {
                this._postTabs = new Dictionary<Type, ITabAdv>();
            }
            return this._postTabs;
        }

        #endregion
        #region IPlugin members


        public void UpdateOptions()
        {
        }

        #endregion

        public void ApplyActivator(BaseActivator k)
        {
            // The main tab is told about every selection, including null, before the null check.
            this.GetMainTab().OnActivatorSet(k);
            if (k == null)
            {
                return;
            }
            if (!string.Equals(this.currentPluginKey, k.Descriptor.Key))
            {
                // Walks backwards so that RemoveAt does not shift entries not yet visited; every
                // entry in Tabs must be an ITabAdv, or the cast throws.
                for (int i = this.Tabs.Count - 1; i >= 0; i--)
                {
                    ITabAdv t = (ITabAdv)this.Tabs[i];
                    if (this.GetTabsByPoster().ContainsValue(t))
                    {
                        this.Tabs.RemoveAt(i);
                    }
                }
                this.currentPluginKey = k.Descriptor.Key;
            }

            foreach (StepContainer item in k.Descriptor.Containers)
            {
                ActionEditorForm t;
                ITabAdv tAdv;
                // Containers with the same poster type share one tab, so the last such container
                // in the loop is the one set on it.
                if (!this.GetTabsByPoster().ContainsKey(item.Poster.GetType()))
                {
                    t = new ActionEditorForm();
                    t.Text = item.Name;
                    t.SetDetailsLocked(item.ShowRss);
                    t.SetDetailsVisible(item.ShowAccounts);
                    tAdv=this.AddTab(t);
                    this.GetTabsByPoster().Add(item.Poster.GetType(), tAdv);
                }
                // Re-adds a cached tab that was removed on a key change or is not yet listed. The
                // line after expects the tab's first control to be an ActionEditorForm.
                if (!this.Tabs.Contains(this.GetTabsByPoster()[item.Poster.GetType()]))
                {
                    this.Tabs.Add(this.GetTabsByPoster()[item.Poster.GetType()]);
                }
                ((ActionEditorForm)this.GetTabsByPoster()[item.Poster.GetType()].TabControl.Controls[0]).SetContainer(item);
            }
        }
        }
    }
