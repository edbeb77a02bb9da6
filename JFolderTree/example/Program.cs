/*
 * Short example of the JFolderTree library: a window hosting cSysTreeView, buttons for its public
 * calls, and a status line fed by its events.
 */
using System;
using System.Windows.Forms;
using JFolderTree;

namespace JFolderTreeExample
{
    /// <summary>
    /// Builds a demo window with the folder tree filling the middle, a row of buttons on top and a
    /// status line at the bottom. The tree's events drive the status text and the wait cursor, and
    /// each button calls one of the tree's public methods. After the window appears, the first root
    /// node is expanded.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form { Text = "JFolderTree example", Width = 420, Height = 520 };
            cSysTreeView tree = new cSysTreeView { Dock = DockStyle.Fill, ExpandDelay = 1 };
            StatusStrip status = new StatusStrip();
            ToolStripStatusLabel line = new ToolStripStatusLabel();
            status.Items.Add(line);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };

            tree.OnPathChanged += (sender, path) => line.Text = path;
            tree.OnMessage += (sender, message, error) => line.Text = (error ? "Error: " : "") + message;
            tree.OnWaitCursor += (sender, wait) => form.Cursor = wait ? Cursors.WaitCursor : Cursors.Default;
            // F2 starts a rename only when the selected item is editable; any other command key is
            // ignored here.
            tree.OnCommandKey += (sender, e) => { if (e.KeyCode == Keys.F2 && tree.TVSelectedItemIsEditable) tree.EditItem(); };

            AddButton(buttons, "Create folder", () => tree.CreateFolder());
            AddButton(buttons, "Delete", () => tree.DeleteSelectedObjects());
            AddButton(buttons, "Rename", () => tree.EditItem());
            AddButton(buttons, "Refresh drives", () => tree.RefreshDriveData());
            // With nothing selected the status line is cleared, so the node's fields are never
            // read through a null selection.
            AddButton(buttons, "Show current", () => line.Text = tree.TVSelectedNode == null ? "" :
                tree.SelectedNodeName + " in " + tree.TVSelectedNode.Path + (tree.DirectoryIsValid ? "" : " (not a folder)"));

            // Docked controls are laid out from the last one added to the first, so the Fill tree
            // is added first to take only the space the button row and status strip leave.
            form.Controls.Add(tree);
            form.Controls.Add(buttons);
            form.Controls.Add(status);
            // Expects the tree to hold at least one root node by the time the form is shown.
            form.Shown += (sender, e) => tree.Nodes[0].Expand();
            Application.Run(form);
        }

        static void AddButton(Control parent, string text, Action action)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += (sender, e) => action();
            parent.Controls.Add(button);
        }
    }
}
