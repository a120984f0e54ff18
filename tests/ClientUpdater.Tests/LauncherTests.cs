using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClientUpdater.Tests
{
    /// <summary>
    /// Runs the launcher the way a user does: from Application.StartupPath (under dotnet test, the
    /// test host's folder) holding the shipped settings/, started from another folder.
    /// </summary>
    public class LauncherTests : IDisposable
    {
        private static readonly string startupPath = Application.StartupPath;
        private static readonly string settingsPath = Path.Combine(startupPath, "settings");
        private static readonly string configPath = Path.Combine(settingsPath, "config.ini");
        private readonly string oldDirectory = Environment.CurrentDirectory;
        private readonly string site = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private frmMain form = new frmMain();

        public LauncherTests()
        {
            Directory.CreateDirectory(settingsPath);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings")))
                File.Copy(file, Path.Combine(settingsPath, Path.GetFileName(file)), true);
            Directory.CreateDirectory(site);
            Environment.CurrentDirectory = site;
        }

        public void Dispose()
        {
            form.Close();
            Environment.CurrentDirectory = oldDirectory;
            foreach (string folder in new[] { settingsPath, site, Path.Combine(startupPath, "patched"), Path.Combine(startupPath, "bin") })
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
        }

        private T Field<T>(string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Saves the patch site and version as the launcher's own settings, opens the launcher and
        /// waits until the updater has enabled Start or shown an error.
        /// </summary>
        private void Open(string patchsite, int patchver)
        {
            form.settings.LoadSettings(configPath);
            form.settings.patchsite = patchsite;
            form.settings.patchver = patchver;
            form.saveLocalSettings();
            form.Show();
            Stopwatch waited = Stopwatch.StartNew();
            while (!Field<ButtonX>("startButton").Enabled && Field<Label>("lblState").ForeColor != Color.FromArgb(255, 0, 0)
                && waited.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private void WriteServerConfig(int patchver)
        {
            var config = new Dictionary<string, Dictionary<string, string>>
            {
                { "patchver", new Dictionary<string, string> { { "ver", patchver.ToString() } } },
                { "gameexe", new Dictionary<string, string> { { "file", "game.exe" } } },
                { "gamehash", new Dictionary<string, string> { { "md5", "0123456789abcdef0123456789abcdef" } } },
            };
            using (StreamWriter writer = new StreamWriter(Path.Combine(site, "config.ini")))
                IniXml.WriteToStream(writer, config);
        }

        private void WritePatch(int patch, string entry)
        {
            using (ZipArchive zip = new ZipArchive(File.Create(Path.Combine(site, patch + ".zip")), ZipArchiveMode.Create))
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                writer.Write("patch " + patch);
        }

        [Fact]
        public void SavedSettingsLoadBack()
        {
            form.settings = new Settings
            {
                siteurl = "http://site/", sitenews = "http://news/", patchsite = "http://patches/", voteurl = "http://vote/",
                registerpage = "http://register/", forumURL = "http://forum/", clientver = 3, patchver = 7
            };
            form.saveLocalSettings();

            Settings loaded = new Settings();
            loaded.LoadSettings(startupPath + "\\settings\\config.ini");
            Assert.Equal(new object[] { "http://site/", "http://news/", "http://patches/", "http://vote/", "http://register/", "http://forum/", 3, 7 },
                new object[] { loaded.siteurl, loaded.sitenews, loaded.patchsite, loaded.voteurl, loaded.registerpage, loaded.forumURL, loaded.clientver, loaded.patchver });
        }

        [Fact]
        public void SetupFormPlacesAndSkinsAButton()
        {
            var style = new Dictionary<string, Dictionary<string, string>>
            {
                { "startbtn", new Dictionary<string, string> { { "x", "10" }, { "y", "20" }, { "w", "100" }, { "h", "30" }, { "image", "button.png" }, { "hover", "button_hover.png" } } },
            };
            using (StreamWriter writer = new StreamWriter(Path.Combine(settingsPath, "style.ini")))
                IniXml.WriteToStream(writer, style);

            form.SetupForm();

            ButtonX start = Field<ButtonX>("startButton");
            Assert.Equal(new Rectangle(10, 20, 100, 30), start.Bounds);
            Assert.Equal(new Size(100, 30), start.Image.Size);
            Assert.Equal(new Size(100, 30), start.HoverImage.Size);
        }

        [Fact]
        public void UpdaterAppliesEveryNewPatchAndEnablesStart()
        {
            WriteServerConfig(2);
            WritePatch(1, "patched/one.txt");
            WritePatch(2, "patched/two.txt");

            Open(new Uri(site + "/").AbsoluteUri, 0);

            Assert.Equal("patch 1", File.ReadAllText(Path.Combine(startupPath, "patched", "one.txt")));
            Assert.Equal("patch 2", File.ReadAllText(Path.Combine(startupPath, "patched", "two.txt")));
            Settings saved = new Settings();
            saved.LoadSettings(configPath);
            Assert.Equal(2, saved.patchver);
            Assert.Equal("game.exe", form.settings.GameExe);
            Assert.True(Field<ButtonX>("startButton").Enabled);
            Assert.Equal("", Field<Label>("lblState").Text);
        }

        [Fact]
        public void UpdaterFailuresShowAnErrorAndKeepStartDisabled()
        {
            Open(new Uri(Path.Combine(site, "missing") + "/").AbsoluteUri, 0);
            Assert.Equal("Cannot connect to the patch server", Field<Label>("lblState").Text);
            Assert.Equal(Color.FromArgb(255, 0, 0), Field<Label>("lblState").ForeColor);
            Assert.False(Field<ButtonX>("startButton").Enabled);

            form.Close();
            form = new frmMain();
            WriteServerConfig(3);
            WritePatch(2, "patched/two.txt");
            File.WriteAllText(Path.Combine(site, "3.zip"), "not a zip");
            Open(new Uri(site + "/").AbsoluteUri, 1);

            Assert.Equal("Patch 3.zip could not be applied", Field<Label>("lblState").Text);
            Assert.False(Field<ButtonX>("startButton").Enabled);
            Settings saved = new Settings();
            saved.LoadSettings(configPath);
            Assert.Equal(2, saved.patchver);
        }

        [Fact]
        public void StartRefusesAMissingOrModifiedGame()
        {
            Open(new Uri(Path.Combine(site, "missing") + "/").AbsoluteUri, 0);
            ButtonX start = Field<ButtonX>("startButton");
            start.Enabled = true;
            form.settings.GameExe = "game.exe";
            form.settings.GameHash = "0123456789abcdef0123456789abcdef";

            start.PerformClick();
            Assert.Equal("Client cannot find the Game", Field<Label>("lblState").Text);

            Directory.CreateDirectory(Path.Combine(startupPath, "bin"));
            File.WriteAllText(Path.Combine(startupPath, "bin", "game.exe"), "changed by hand");
            start.PerformClick();
            Assert.Equal("Game Client has been modified!", Field<Label>("lblState").Text);
        }

        [Fact]
        public void StartRunsAnUnchangedGameAndCloses()
        {
            Open(new Uri(Path.Combine(site, "missing") + "/").AbsoluteUri, 0);
            string game = Path.Combine(startupPath, "bin", "game.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(game));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "game.exe"), game);
            form.settings.GameExe = "game.exe";
            form.settings.GameHash = ClientChecker.GenerateFileMD5(game);
            ButtonX start = Field<ButtonX>("startButton");
            start.Enabled = true;

            start.PerformClick();

            string log = Path.Combine(startupPath, "bin", "game.log");
            Stopwatch waited = Stopwatch.StartNew();
            while (!(File.Exists(log) && new FileInfo(log).Length > 0) && waited.ElapsedMilliseconds < 20000)
                Thread.Sleep(50);
            Assert.Equal("sel0", File.ReadAllText(log).Trim());
            Assert.False(form.Visible);
        }
    }
}
