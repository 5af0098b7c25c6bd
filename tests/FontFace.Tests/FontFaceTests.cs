/*
 * Each test gets a fresh temporary Windows folder with two DejaVu fonts and a text file that is
 * not a font, and writes the shared database. It then calls Run, which answers every FontFace
 * window until the program exits. Finally it checks the exit code, the number of distinct windows
 * and the database.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace FontFace.Tests
{
    // Runs FontFace.exe as its users do, from this folder; the tests share its database, so they run one by one.
    public class FontFaceTests
    {
        private const string Database = "System/MyThemes.Fonts";
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own random font folder.
        /// </summary>
        private readonly string winDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FontFaceTests()
        {
            Directory.CreateDirectory(Path.Combine(winDir, "fonts"));
            foreach (var font in new[] { "DejaVuSans.ttf", "DejaVuSerif-Bold.ttf" })
                File.Copy("/usr/share/fonts/truetype/dejavu/" + font, Path.Combine(winDir, "fonts", font));
            File.WriteAllText(Path.Combine(winDir, "fonts", "readme.txt"), "not a font");
        }

        [Fact]
        public void LoadFontsListsTheFontsNotListedYet()
        {
            File.WriteAllText(Database, "<MyThemes><Font FontFile=\"DejaVuSans.ttf\">DejaVu Sans</Font></MyThemes>");
            // Sans is already listed and this file is not a valid font, so only
            // DejaVuSerif-Bold.ttf should be added.
            File.WriteAllText(Path.Combine(winDir, "fonts", "Broken.ttf"), "not a font");

            Assert.Equal(0, Run("LoadFonts", out int windows));

            var fonts = XDocument.Load(Database).Root.Elements("Font").Select(font => font.Attribute("FontFile").Value + ": " + font.Value);
            Assert.Equal(new[] { "DejaVuSans.ttf: DejaVu Sans", "DejaVuSerif-Bold.ttf: DejaVu Serif" }, fonts.OrderBy(font => font));
            Assert.Equal(1, windows);
        }

        [Fact]
        public void NoArgumentShowsTheMessageUntilOk()
        {
            File.WriteAllText(Database, "<MyThemes />");

            Assert.Equal(0, Run("", out int windows));

            Assert.Equal(1, windows);
            Assert.Equal("<MyThemes />", File.ReadAllText(Database));
        }

        [Fact]
        public void FontsThatCannotBeWrittenAreEachReported()
        {
            // Two fonts need adding but the root is not MyThemes, so the test expects one window
            // per font and an unchanged file.
            File.WriteAllText(Database, "<Fonts />");

            Assert.Equal(0, Run("LoadFonts", out int windows));

            Assert.Equal(2, windows);
            Assert.Equal("<Fonts />", File.ReadAllText(Database));
        }

        // Presses OK on each FontFace window until the program ends; kills it after a minute.
        private int Run(string argument, out int windows)
        {
            var start = new ProcessStartInfo("mono", "FontFace.exe " + argument) { UseShellExecute = false };
            // Mono's path remapping lets the program's Windows-style paths resolve under Linux.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["WINDIR"] = winDir;
            // Window ids go in a set, so a window still open at the next poll is counted once.
            var seen = new HashSet<string>();
            var limit = DateTime.Now.AddMinutes(1);
            using (var program = Process.Start(start))
            {
                while (!program.WaitForExit(500))
                {
                    var search = new ProcessStartInfo("xdotool", "search --onlyvisible --name ^FontFace$") { UseShellExecute = false, RedirectStandardOutput = true };
                    foreach (var window in Process.Start(search).StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        seen.Add(window);
                        Process.Start("xdotool", "key --window " + window + " Return").WaitForExit();
                    }

                    // After Kill, the next WaitForExit returns true and the loop ends.
                    if (DateTime.Now > limit)
                        program.Kill();
                }

                windows = seen.Count;
                return program.ExitCode;
            }
        }
    }
}
