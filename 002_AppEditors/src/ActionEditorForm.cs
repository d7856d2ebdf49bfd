using System.Windows.Forms;
using Renrorix.Core.Actions;

namespace App.Editors
{
    /// <summary>
    /// The editor tab of one poster type: the container's steps, and beside them the run model's
    /// details (credentials and properties) and the document the steps loaded.
    /// </summary>
    public class ActionEditorForm : UserControl
    {
        private readonly StepsEditor stepsEditor = new StepsEditor();
        private readonly CredentialsEditor credentialsEditor = new CredentialsEditor();
        private readonly DocumentViewer documentViewer = new DocumentViewer();
        private readonly SplitContainer stepsSplit = new SplitContainer();
        private readonly SplitContainer detailsSplit = new SplitContainer();
        private readonly a.DocumentModel model = new a.DocumentModel();

        public ActionEditorForm()
        {
            stepsEditor.Dock = DockStyle.Fill;
            credentialsEditor.Dock = DockStyle.Fill;
            documentViewer.Dock = DockStyle.Fill;
            detailsSplit.Dock = DockStyle.Fill;
            detailsSplit.Orientation = Orientation.Horizontal;
            detailsSplit.Panel1.Controls.Add(credentialsEditor);
            detailsSplit.Panel2.Controls.Add(documentViewer);
            stepsSplit.Dock = DockStyle.Fill;
            stepsSplit.Panel1.Controls.Add(stepsEditor);
            stepsSplit.Panel2.Controls.Add(detailsSplit);
            Controls.Add(stepsSplit);
            stepsEditor.SetWrapper(model);
            credentialsEditor.SetWrapper(model);
            documentViewer.LoadDocument(model);
            stepsEditor.AddCompleted(delegate { credentialsEditor.RefreshView(); documentViewer.RefreshText(); });
        }

        /// <summary>Edits the container's steps</summary>
        public void SetContainer(StepContainer item)
        {
            stepsEditor.SetActivator(item.Activator);
            stepsEditor.SetStepList(item.Steps);
        }

        /// <summary>Locked details take no edits</summary>
        public void SetDetailsLocked(bool locked)
        {
            credentialsEditor.Enabled = !locked;
        }

        public void SetDetailsVisible(bool visible)
        {
            stepsSplit.Panel2Collapsed = !visible;
        }
    }
}
