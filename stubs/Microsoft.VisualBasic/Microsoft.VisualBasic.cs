// Stand-in for the Visual Basic runtime (Microsoft.VisualBasic.dll), which Mono on Debian lacks:
// only the members that FontFace calls.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public enum MsgBoxStyle
    {
        OkOnly = 0,
        Critical = 16
    }

    public static class Interaction
    {
        public static string Command()
        {
            return string.Join(" ", Environment.GetCommandLineArgs().Skip(1));
        }

        public static void MsgBox(string prompt, MsgBoxStyle buttons = MsgBoxStyle.OkOnly, string title = null)
        {
            var icon = buttons == MsgBoxStyle.Critical ? MessageBoxIcon.Error : MessageBoxIcon.None;
            MessageBox.Show(prompt, title ?? Assembly.GetEntryAssembly().GetName().Name, MessageBoxButtons.OK, icon);
        }
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StandardModuleAttribute : Attribute
    {
    }
}

namespace Microsoft.VisualBasic.ApplicationServices
{
    public class ConsoleApplicationBase
    {
    }
}

namespace Microsoft.VisualBasic.FileIO
{
    public enum SearchOption
    {
        SearchTopLevelOnly = 2
    }
}

namespace Microsoft.VisualBasic.Devices
{
    public class Computer
    {
        public MyServices.FileSystemProxy FileSystem { get; } = new MyServices.FileSystemProxy();
    }
}

namespace Microsoft.VisualBasic.MyServices
{
    public class FileSystemProxy
    {
        /// <summary>
        /// The search type is ignored here, so this stub only searches the top folder, unlike the
        /// Visual Basic runtime, which also searches subfolders when asked.
        /// </summary>
        public ReadOnlyCollection<string> GetFiles(string directory, FileIO.SearchOption searchType, params string[] wildcards)
        {
            return wildcards.SelectMany(wildcard => Directory.GetFiles(directory, wildcard)).Distinct().ToList().AsReadOnly();
        }
    }
}
