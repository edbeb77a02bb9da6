/*
 * Drives cSysTreeView on an STA thread from Helpers.OnUiThread. Each test builds the control on a
 * shown form through Tree, which gathers raised paths and error messages into the instance's lists
 * and expands the root node. Open then walks from the "/" node down a path one segment at a time,
 * and Invoke reaches the control's non-public handlers by reflection. The tests browse, rename by
 * label edit, create and delete a folder while answering cInputBox from Application.Idle, read the
 * bytes of a file-drop payload, and drop a folder to copy or move it through the drag context
 * menu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JFolderTree;
using Xunit;
using static ID3renamer.Tests.Helpers;

namespace ID3renamer.Tests
{
    /// <summary>cSysTreeView hosted as ShellForm hosts it, over the shell stand-in of stubs/win32.</summary>
    public class FolderTreeTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so both lists start empty and hold only what
        /// the current test raised.
        /// </summary>
        readonly List<string> _paths = new List<string>();
        readonly List<string> _messages = new List<string>();

        cSysTreeView Tree()
        {
            Form form = new Form();
            // The form is shown first so the tree it parents can get a window handle, which the
            // assertion below forces and checks.
            form.Show();
            cSysTreeView tree = new cSysTreeView();
            tree.Parent = form;
            tree.OnPathChanged += (s, path) => _paths.Add(path);
            // Only messages flagged as errors are kept, so a test can compare the list exactly
            // against the errors it expects.
            tree.OnMessage += (s, message, error) => { if (error) _messages.Add(message); };
            tree.Dock = DockStyle.Fill;
            tree.Show();
            Assert.NotEqual(IntPtr.Zero, tree.Handle);
            tree.Nodes[0].Expand();
            return tree;
        }

        /// <summary>Expands the tree from the computer node down to a folder and returns its node.</summary>
        static cTNode Open(cSysTreeView tree, string path)
        {
            // Single fails the test when no child or more than one child carries the label, so a
            // wrong or duplicated name shows up at once instead of an arbitrary node being picked.
            TreeNode node = tree.Nodes[0].Nodes.Cast<cTNode>().Single(n => n.Path == "/");
            foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Each node is expanded before its children are searched; for "/tmp/x" it expands
                // "/", finds "tmp", expands it, finds "x", and expands "x" after the loop.
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == part);
            }
            node.Expand();
            return (cTNode)node;
        }

        /// <summary>
        /// The runtime types of the arguments pick the overload, so each argument must have exactly
        /// the parameter's type, and only non-public instance methods are searched.
        /// </summary>
        static void Invoke(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);

        [Fact]
        public void Browse_ListsSubfoldersSorted_AndSelectingRaisesPathChanged()
        {
            string dir = NewFolder();
            foreach (string name in new[] { "b", "c", "a" }) Directory.CreateDirectory(Path.Combine(dir, name));
            File.WriteAllText(Path.Combine(dir, "file.txt"), "");
            OnUiThread(() =>
            {
                cSysTreeView tree = Tree();
                Assert.Equal(Environment.MachineName, tree.Nodes[0].Text);
                cTNode folder = Open(tree, dir);
                // The folders were created as b, c, a next to a file, so this checks both the
                // sorting and that files stay out of the tree.
                Assert.Equal(new[] { "a", "b", "c" }, folder.Nodes.Cast<TreeNode>().Select(n => n.Text));
                tree.SelectedNode = folder.Nodes[1];
                Assert.Equal(Path.Combine(dir, "b"), _paths.Last());
                Assert.True(tree.DirectoryIsValid);
                Assert.Equal("b", tree.SelectedNodeName);
            });
        }

        [Fact]
        public void LabelEdit_RenamesTheFolder_AndRefusesABlankName()
        {
            string dir = NewFolder();
            Directory.CreateDirectory(Path.Combine(dir, "old"));
            OnUiThread(() =>
            {
                cSysTreeView tree = Tree();
                TreeNode node = Open(tree, dir).Nodes[0];
                node.BeginEdit();
                // An empty label is passed straight to the handler; it must give exactly one error
                // message and leave "old" in place.
                Invoke(tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(node, ""));
                Assert.Equal(new[] { "Name Cannot Be Blank" }, _messages);
                Assert.True(Directory.Exists(Path.Combine(dir, "old")));
                node.BeginEdit();
                Invoke(tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(node, "new"));
                Assert.True(Directory.Exists(Path.Combine(dir, "new")));
                Assert.Equal(Path.Combine(dir, "new"), _paths.Last());

                // "y/" names the folder y, so no node has that label: the old node "new" must not come back
                node = tree.SelectedNode;
                node.BeginEdit();
                Invoke(tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(node, "y/"));
                Assert.True(Directory.Exists(Path.Combine(dir, "y")));
                Assert.NotEqual(Path.Combine(dir, "new"), _paths.Last());
                Assert.Same(tree, tree.SelectedNode.TreeView);
            });
        }

        [Fact]
        public void CreateFolder_AndDeleteSelectedObjects()
        {
            string dir = NewFolder();
            OnUiThread(() =>
            {
                cSysTreeView tree = Tree();
                tree.SelectedNode = Open(tree, dir);
                EventHandler answer = null;
                answer = (s, e) =>
                {
                    // The box is answered from Application.Idle while CreateFolder is still
                    // running; until the box is open, the handler returns and tries again at the
                    // next idle.
                    Form box = Application.OpenForms.OfType<cInputBox>().FirstOrDefault();
                    if (box == null) return;
                    // Unsubscribing first means the box is answered only once; answer starts as
                    // null so the lambda can remove itself.
                    Application.Idle -= answer;
                    box.Controls.Find("txtReturn", false)[0].Text = "made";
                    ((Button)box.Controls.Find("btnOK", false)[0]).PerformClick();
                };
                Application.Idle += answer;
                Assert.True(tree.CreateFolder());
                Assert.True(Directory.Exists(Path.Combine(dir, "made")));

                tree.SelectedNode = tree.SelectedNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "made");
                Assert.True(tree.DeleteSelectedObjects());
                Assert.False(Directory.Exists(Path.Combine(dir, "made")));
            });
        }

        [Fact]
        public void DragData_ListsTheFolderInWideCharacters()
        {
            string folder = Path.Combine(NewFolder(), "Café");
            OnUiThread(() =>
            {
                // cDropFiles is found by name in the control's assembly, and its static method is
                // invoked with a null target.
                var data = (DataObject)typeof(cSysTreeView).Assembly.GetType("JFolderTree.cDropFiles")
                    .GetMethod("CopyFilesToClipboardForDragDrop").Invoke(null, new object[] { new[] { folder }, new POINT() });
                byte[] drop = ((MemoryStream)data.GetData(DataFormats.FileDrop)).ToArray();
                // The int at byte offset 16 must be 1, and everything from offset 20 on, decoded
                // as UTF-16, must be the one path followed by four NUL characters.
                Assert.Equal(1, BitConverter.ToInt32(drop, 16));
                Assert.Equal(folder + "\0\0\0\0", System.Text.Encoding.Unicode.GetString(drop, 20, drop.Length - 20));
            });
        }

        [Theory]
        [InlineData(0, true)]
        [InlineData(1, false)]
        public void Drop_CopiesOrMovesTheFolder(int menuItem, bool sourceStays)
        {
            string dir = NewFolder();
            string source = Directory.CreateDirectory(Path.Combine(dir, "source")).FullName;
            File.WriteAllText(Path.Combine(source, "song.mp3"), "x");
            Directory.CreateDirectory(Path.Combine(dir, "target"));
            OnUiThread(() =>
            {
                cSysTreeView tree = Tree();
                TreeNode target = Open(tree, dir).Nodes.Cast<TreeNode>().Single(n => n.Text == "target");
                // Scrolling the target to the top keeps its bounds on screen, so the point 2
                // pixels inside its top-left corner, turned into screen coordinates, lies over it.
                tree.TopNode = target;
                var data = new DataObject(DataFormats.FileDrop, new[] { source });
                var point = tree.PointToScreen(new System.Drawing.Point(target.Bounds.Left + 2, target.Bounds.Top + 2));
                var drag = new DragEventArgs(data, 0, point.X, point.Y, DragDropEffects.All, DragDropEffects.Copy);
                Invoke(tree, "OnDragOver", drag);
                typeof(cSysTreeView).GetField("m_dea", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tree, drag);
                var menu = (ContextMenu)typeof(cSysTreeView).GetField("m_ctxTVDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tree);
                // The theory data expects item 0 to copy and keep the source and item 1 to move
                // it; in both cases song.mp3 must end up under target/source.
                menu.MenuItems[menuItem].PerformClick();
            });
            Assert.True(File.Exists(Path.Combine(dir, "target", "source", "song.mp3")));
            Assert.Equal(sourceStays, Directory.Exists(source));
        }
    }
}
