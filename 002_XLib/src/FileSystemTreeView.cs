using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace XLib {
    // A tree of a folder's sub folders and files; a node's Tag is its full path, a folder's
    // content is read when it is first expanded.
    public class FileSystemTreeView : TreeView {
        // File patterns separated by ';', as "*.mid;*.kar", of any case.
        public string SearchPattern { get; set; } = "*.*";
        public bool ShowFiles { get; set; } = true;

        public void Load(string folder) {
            BeginUpdate();
            Nodes.Clear();
            TreeNode root = NewNode(folder, true);
            root.Text = folder;
            Nodes.Add(root);
            root.Expand();
            EndUpdate();
        }

        // The full path of a file node; null for a folder node or none.
        public static string FilePath(TreeNode node) {
            string path = node == null ? null : node.Tag as string;
            return path != null && File.Exists(path) ? path : null;
        }

        static TreeNode NewNode(string path, bool folder) {
            TreeNode node = new TreeNode(Path.GetFileName(path));
            node.Tag = path;
            if (folder) {
                node.Nodes.Add(new TreeNode()); // placeholder (no Tag) until expanded
            }
            return node;
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e) {
            TreeNode node = e.Node;
            if (node.Nodes.Count == 1 && node.Nodes[0].Tag == null) {
                node.Nodes.Clear();
                string[] ext = SearchPattern.Split(';').Select(p => p.Trim().TrimStart('*')).ToArray();
                try {
                    foreach (string d in Directory.GetDirectories((string)node.Tag).OrderBy(d => d)) {
                        node.Nodes.Add(NewNode(d, true));
                    }
                    foreach (string f in Directory.GetFiles((string)node.Tag).OrderBy(f => f)) {
                        if (ShowFiles && ext.Any(x => x == ".*" || f.EndsWith(x, StringComparison.OrdinalIgnoreCase))) {
                            node.Nodes.Add(NewNode(f, false));
                        }
                    }
                } catch (Exception) {
                    // A folder that cannot be read shows empty.
                }
            }
            base.OnBeforeExpand(e);
        }
    }
}
