/*
 * Registers TrueType fonts in an XML font list when started with the argument LoadFonts; any other
 * argument only shows a message and exits. LoadFontDB takes each .ttf file in the top level of the
 * Windows fonts folder and asks VerifyFontDB whether a Font element already names that file. If
 * not, it loads the file into a fresh PrivateFontCollection to read the family name, and
 * WriteFontDB adds a Font element and saves. Both helpers reload the XML file on every call, so
 * each write is seen by the next check.
 */
using System;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace FontFace
{
    [StandardModule]
    internal sealed class Module1
    {
        public static PrivateFontCollection PFC;
        /// <summary>
        /// Static initializers run in textual order, so winpath must stay above pathWinFonts, which
        /// is built from it.
        /// </summary>
        public static string winpath = Environment.GetEnvironmentVariable("WINDIR");
        public static string pathWinFonts = winpath + @"\fonts\";
        public static string MyThemesFonts = Application.StartupPath + @"\System\MyThemes.Fonts";

        [STAThread]
        public static void Main()
        {
            // Command returns every argument after the program name as one string, so "LoadFonts"
            // followed by anything else falls to the default branch.
            string scripttask = Interaction.Command();

            switch (scripttask)
            {
                case "LoadFonts":
                    LoadFontDB();
                    Application.Exit();
                    Environment.Exit(0);
                    break;

                default:
                    Interaction.MsgBox("This font helper program is a component of MyThemesMCE, please do not delete this file.", MsgBoxStyle.OkOnly, null);
                    Application.Exit();
                    Environment.Exit(0);
                    break;
            }

            Application.Exit();
            Environment.Exit(0);
        }

        public static void LoadFontDB()
        {
            var fontStrings = My.MyProject.Computer.FileSystem.GetFiles(pathWinFonts, Microsoft.VisualBasic.FileIO.SearchOption.SearchTopLevelOnly, "*.ttf");
            for (int i = 0; i < fontStrings.Count; i++)
            {
                try
                {
                    // Only the bare file name is compared, not the full path.
                    if (!VerifyFontDB(Path.GetFileName(fontStrings[i])))
                    {
                        PFC = new PrivateFontCollection();
                        PFC.AddFontFile(fontStrings[i]);
                        // Only the first family in the file is recorded.
                        WriteFontDB(PFC.Families[0].Name, Path.GetFileName(fontStrings[i]));
                        PFC.Dispose();
                    }

                    // Pumps pending window messages between files during a long scan.
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    // PFC is still null if the very first file fails before a collection is
                    // created.
                    PFC?.Dispose();
                    Interaction.MsgBox("Failed to add font >" + Path.GetFileName(fontStrings[i]) + "< to the database. You may have trouble exporting a theme if it requires this font.", MsgBoxStyle.Critical);
                }
            }
        }

        public static bool VerifyFontDB(string nFontFile)
        {
            var xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(MyThemesFonts);
            XmlElement foundElm = null;
            foreach (XmlNode fontNode in xDoc.DocumentElement.SelectNodes("//Font"))
            {
                var fontElm = fontNode as XmlElement;
                // Matching is exact and case-sensitive, so "Arial.ttf" and "arial.ttf" count as
                // different entries.
                if (fontElm != null && fontElm.HasAttribute("FontFile") && fontElm.GetAttribute("FontFile") == nFontFile)
                {
                    foundElm = fontElm;
                    break;
                }
            }

            try
            {
                if (foundElm == null)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static void WriteFontDB(string nFontName, string nFontFile)
        {
            var xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(MyThemesFonts);

            try
            {
                // The new Font element goes under the first MyThemes element anywhere in the
                // document; if none exists, AppendChild throws and the message below is shown.
                var xmlElm = xDoc.DocumentElement.SelectSingleNode("//MyThemes");

                XmlElement xmlNewElm = xDoc.CreateElement("Font");
                xmlNewElm.InnerText = nFontName;
                xmlElm.AppendChild(xmlNewElm);
                var xmlAtt = xDoc.CreateAttribute("FontFile");
                // Append returns the attached attribute, so its value is set in place.
                xmlNewElm.Attributes.Append(xmlAtt).Value = nFontFile;

                xDoc.Save(MyThemesFonts);
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Failed to write font >" + nFontFile + "< to the database. The font database is verified each time you launch MyThemesMCE.", MsgBoxStyle.Critical);
            }
        }
    }
}
