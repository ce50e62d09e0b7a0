// Stand-in for BrendanGrant.Helpers.FileAssociation (the file-association helper library).
// Writes under HKEY_CURRENT_USER\Software\Classes through Microsoft.Win32.Registry:
//   <.ext>                         default = ProgID, "Content Type" = content type
//   <ProgID>                       default = description
//   <ProgID>\shell\<verb>\command  default = command
using Microsoft.Win32;

namespace BrendanGrant.Helpers.FileAssociation
{
    internal static class Classes
    {
        internal const string Root = @"Software\Classes";

        internal static RegistryKey Open(string name, bool writable)
        {
            if (string.IsNullOrEmpty(name)) return null;
            return Registry.CurrentUser.OpenSubKey(Root + @"\" + name, writable);
        }

        internal static bool Exists(string name)
        {
            using (RegistryKey k = Open(name, false)) return k != null;
        }

        internal static string Get(string name, string valueName)
        {
            using (RegistryKey k = Open(name, false))
                return k == null ? null : k.GetValue(valueName) as string;
        }

        internal static void Set(string name, string valueName, string value)
        {
            // No name (e.g. an extension key without a ProgID): nothing to write to.
            if (string.IsNullOrEmpty(name)) return;
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(Root + @"\" + name))
                k.SetValue(valueName, value ?? "");
        }

        internal static void Delete(string name)
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(Root, true))
                if (k != null && !string.IsNullOrEmpty(name)) k.DeleteSubKeyTree(name, false);
        }
    }

    public class ProgramVerb
    {
        public ProgramVerb(string name, string command) { Name = name; Command = command; }
        public string Name { get; }
        public string Command { get; }
    }

    public class FileAssociationInfo
    {
        private readonly string ext;

        public FileAssociationInfo(string extension)
        {
            ext = extension != null && !extension.StartsWith(".") ? "." + extension : extension;
        }

        public bool Exists => Classes.Exists(ext);

        // The extension key's default value; null when the key or value is missing.
        public string ProgID => Classes.Get(ext, "");

        public string ContentType
        {
            get { return Classes.Get(ext, "Content Type"); }
            set { Classes.Set(ext, "Content Type", value); }
        }

        public void Create(string progId) { Classes.Set(ext, "", progId); }

        public void Delete() { Classes.Delete(ext); }
    }

    public class ProgramAssociationInfo
    {
        private readonly string progId;

        public ProgramAssociationInfo(string progId) { this.progId = progId; }

        public bool Exists => Classes.Exists(progId);

        // The ProgID key's default value; null when the key is missing.
        public string Description => Classes.Get(progId, "");

        public void Create(string description, ProgramVerb verb)
        {
            Classes.Set(progId, "", description);
            if (verb != null)
                Classes.Set(progId + @"\shell\" + verb.Name + @"\command", "", verb.Command);
        }

        public void Delete() { Classes.Delete(progId); }
    }
}
