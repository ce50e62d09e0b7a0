using System;
using System.IO;
using System.Windows.Forms;

namespace XLib {
    /// <summary>
    /// A tree of a folder's sub folders and files; a node's Tag is its full path, a folder's
    /// content is read when it is first expanded.
    /// </summary>
    public class FileSystemTreeView : TreeView {
        /// <summary>
        /// File patterns separated by ';', as "*.mid;*.kar", of any case.
        /// </summary>
        public string SearchPattern = "*.*";
        public bool ShowFiles = true;

        /// <summary>
        /// Shows the folder as the root, expanded.
        /// </summary>
        public void Load(string folder) {
            BeginUpdate();
            Nodes.Clear();
            TreeNode root = NewNode(folder, true);
            root.Text = folder;
            Nodes.Add(root);
            root.Expand();
            EndUpdate();
        }

        /// <summary>
        /// The full path of a file node; null for a folder node or none.
        /// </summary>
        public static string FilePath(TreeNode node) {
            string path = null;
            if (node != null) {
                path = node.Tag as string;
            }
            if (path != null && File.Exists(path)) {
                return path;
            }
            return null;
        }

        /// <summary>
        /// A folder node holds a placeholder with no Tag until it is expanded.
        /// </summary>
        static TreeNode NewNode(string path, bool folder) {
            TreeNode node = new TreeNode(Path.GetFileName(path));
            node.Tag = path;
            if (folder) {
                node.Nodes.Add(new TreeNode());
            }
            return node;
        }

        /// <summary>
        /// Whether the file's name ends with one of the search patterns.
        /// </summary>
        bool Matches(string file) {
            foreach (string p in SearchPattern.Split(';')) {
                string ext = p.Trim().TrimStart('*');
                if (ext == ".*" || file.EndsWith(ext, StringComparison.OrdinalIgnoreCase)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A folder's sub folders and matching files, each sorted by name, replace its
        /// placeholder; a folder that cannot be read shows empty.
        /// </summary>
        protected override void OnBeforeExpand(TreeViewCancelEventArgs e) {
            TreeNode node = e.Node;
            if (node.Nodes.Count == 1 && node.Nodes[0].Tag == null) {
                node.Nodes.Clear();
                try {
                    string[] dirs = Directory.GetDirectories((string)node.Tag);
                    Array.Sort(dirs);
                    foreach (string d in dirs) {
                        node.Nodes.Add(NewNode(d, true));
                    }
                    string[] files = Directory.GetFiles((string)node.Tag);
                    Array.Sort(files);
                    foreach (string f in files) {
                        if (ShowFiles && Matches(f)) {
                            node.Nodes.Add(NewNode(f, false));
                        }
                    }
                } catch (Exception) {
                }
            }
            base.OnBeforeExpand(e);
        }
    }
}
