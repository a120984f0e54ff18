using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace ClientUpdater
{
    /// <summary>
    /// Brings the game up to the patch server's version. The first Update starts the work on a
    /// background thread; the worker records each step for the form, and every Update, called on
    /// the UI thread by frmMain's timer, carries the recorded steps out on the form.
    /// </summary>
    public class UpdatesDownloader
    {
        private frmMain form;
        private Thread worker;
        private ConcurrentQueue<Action> steps = new ConcurrentQueue<Action>();
        private volatile bool stopped;
        private volatile WebRequest request;

        public UpdatesDownloader(frmMain form)
        {
            this.form = form;
        }

        public void Update()
        {
            if (worker == null)
            {
                string patchsite = form.settings.patchsite;
                int localVersion = form.settings.patchver;
                worker = new Thread(() => Work(patchsite, localVersion));
                worker.IsBackground = true;
                worker.Start();
            }

            Action step;
            while (!stopped && steps.TryDequeue(out step))
                step();
        }

        /// <summary>
        /// Ends the worker and any download; a patch not fully downloaded is never unpacked.
        /// </summary>
        public void Stop()
        {
            stopped = true;
            WebRequest current = request;
            if (current != null)
                current.Abort();
        }

        private void Record(Action step)
        {
            steps.Enqueue(step);
        }

        private void Work(string patchsite, int localVersion)
        {
            Record(form.BeginDownloading);

            int serverVersion;
            try
            {
                IniXml server = new IniXml(new StringReader(new WebClient().DownloadString(patchsite + "config.ini")));
                serverVersion = int.Parse(server.getXmlString("/root/patchver/ver"));
                string gameExe = server.getXmlString("/root/gameexe/file");
                string gameHash = server.getXmlString("/root/gamehash/md5");
                Record(() => { form.settings.GameExe = gameExe; form.settings.GameHash = gameHash; });
            }
            catch (Exception)
            {
                Record(() => form.ShowError("Cannot connect to the patch server"));
                return;
            }

            for (int patch = localVersion + 1; patch <= serverVersion && !stopped; patch++)
            {
                int n = patch, done = patch - localVersion, count = serverVersion - localVersion;
                string name = n + ".zip";
                string file = Path.GetTempFileName();
                try
                {
                    Record(() => form.beginFile(name));
                    Download(patchsite + name, file);
                    if (stopped)
                        return;
                    Record(form.finishDownloadFile);
                    Record(form.endFile);
                    Record(() => form.beginUnpack(name));
                    Unpack(file);
                    Record(form.endUnpack);
                }
                catch (Exception)
                {
                    Record(() => form.ShowError("Patch " + name + " could not be applied"));
                    return;
                }
                finally
                {
                    File.Delete(file);
                }
                Record(() =>
                {
                    form.settings.patchver = n;
                    form.saveLocalSettings();
                    form.UpdateDownloading(n, done, count);
                });
            }

            Record(() => { form.HideError(); form.EndDownloading(); });
        }

        private void Download(string address, string file)
        {
            request = WebRequest.Create(address);
            using (WebResponse response = request.GetResponse())
            using (Stream input = response.GetResponseStream())
            using (FileStream output = File.Create(file))
            {
                int total = (int)response.ContentLength, received = 0, read;
                byte[] buffer = new byte[81920];
                while (!stopped && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                    received += read;
                    int bytes = received;
                    Record(() => form.updateDownloadFileStatus(bytes, total));
                }
            }
            request = null;
        }

        private void Unpack(string file)
        {
            using (ZipArchive archive = ZipFile.OpenRead(file))
            {
                int entries = archive.Entries.Count, unpacked = 0;
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string target = Path.Combine(Application.StartupPath, entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    if (entry.Name != "")
                        entry.ExtractToFile(target, true);
                    int done = ++unpacked;
                    Record(() => form.updateUnpackFileStatus(done, entries));
                }
            }
        }
    }
}
