using System;
using System.Windows.Forms;

namespace h
{
    /// <summary>Edits the name, value, text and data of a step</summary>
    public class StepEditor : UserControl
    {
        private readonly TextBox nameBox = new TextBox();
        private readonly TextBox valueBox = new TextBox();
        private readonly TextBox textBox = new TextBox();
        private readonly TextBox dataBox = new TextBox();
        private EventHandler changed;

        public StepEditor()
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(table, App.Text.Strings.Text74(), nameBox);
            AddRow(table, App.Text.Strings.Text75(), valueBox);
            AddRow(table, App.Text.Strings.Text76(), textBox);
            AddRow(table, App.Text.Strings.Text77(), dataBox);
            Controls.Add(table);
        }

        private void AddRow(TableLayoutPanel table, string label, TextBox box)
        {
            box.Name = label;
            box.Dock = DockStyle.Fill;
            // Any text change in any box raises changed once; the sender is the editor, not the
            // box.
            box.TextChanged += (s, e) => { if (changed != null) changed(this, EventArgs.Empty); };
            // Label then box: with two columns, the table puts each pair on one row.
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(box);
        }

        public void AddChanged(EventHandler handler)
        {
            changed += handler;
        }

        /// <summary>The step as typed, null while it has no name</summary>
        public B.StepInfo GetStepInfo()
        {
            // Only the name is required; an empty value, text or data is passed as an empty
            // string, not null.
            if (nameBox.Text.Length == 0) return null;
            return new B.StepInfo(nameBox.Text, valueBox.Text, textBox.Text, dataBox.Text);
        }
    }
}
