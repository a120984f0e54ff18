/*
 * Builds a borderless launcher window, lays it out from settings\style.ini, loads its links and
 * versions from settings\config.ini, and shows a news page in the embedded browser. Init runs from
 * Load: it reads config.ini first, then the style file, then posts the browser navigation and
 * starts the timer, whose ticks drive the updater. The public progress methods turn file and byte
 * counts into percentages on the two bars, and EndDownloading enables the start button. Before
 * launching the game, the start button checks that the executable's MD5 matches the stored hash.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using ClientUpdater;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.IO;
using System.Threading;

namespace ClientUpdater
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region Global Variables
        /// <summary>
        /// Applies style.ini on top of the designer layout. A position or size is applied only when
        /// both of its numbers parse, so a missing or bad value keeps the designer value. Geometry
        /// is set before the images because each image is scaled to the control's final size.
        /// </summary>
        public void SetupForm()
        {
            StreamReader tr;

            try
            {
                // If the file cannot be opened, a message is shown and the form keeps its designer
                // layout and images.
                tr = new StreamReader(Application.StartupPath + "\\settings\\style.ini");
            }
            catch(Exception ex)
            {
                MessageBox.Show("Configuration File is missing, Please ask for assistance!", "TalleRen Dekaron");
                return;
            }

            IniXml ini;
            try
            {
                ini = new IniXml(tr);
            }
            catch
            {
                // A style file that does not parse is passed on to Init, but the file is closed first.
                tr.Close();
                throw;
            }

            int x, y;
            // Example: x="40" and y="abc" fails the second TryParse, so the browser keeps its
            // designer location. x and y are reused for every width and height pair.
            if (int.TryParse(ini.getXmlString("/root/browser/x"), out x) && int.TryParse(ini.getXmlString("/root/browser/y"), out y))
                this.WebBrowser1.Location = new Point(x, y);
            if (int.TryParse(ini.getXmlString("/root/browser/w"), out x) && int.TryParse(ini.getXmlString("/root/browser/h"), out y))
                WebBrowser1.Size = new Size(x, y);
            // The form size is set here, before the background image is scaled to this.Size.
            if (int.TryParse(ini.getXmlString("/root/size/x"), out x) && int.TryParse(ini.getXmlString("/root/size/y"), out y))
                this.Size = new Size(x, y);
            if (int.TryParse(ini.getXmlString("/root/registerbtn/x"), out x) && int.TryParse(ini.getXmlString("/root/registerbtn/y"), out y))
                this.registerButton.Location = new Point(x, y);
            if (int.TryParse(ini.getXmlString("/root/registerbtn/w"), out x) && int.TryParse(ini.getXmlString("/root/registerbtn/h"), out y))
                this.registerButton.Size = new Size(x, y);
            if (int.TryParse(ini.getXmlString("/root/forumbtn/x"), out x) && int.TryParse(ini.getXmlString("/root/forumbtn/y"), out y))
                this.forumButton.Location = new Point(x, y);
            if (int.TryParse(ini.getXmlString("/root/forumbtn/w"), out x) && int.TryParse(ini.getXmlString("/root/forumbtn/h"), out y))
                this.forumButton.Size = new Size(x, y);
            if (int.TryParse(ini.getXmlString("/root/votebtn/x"), out x) && int.TryParse(ini.getXmlString("/root/votebtn/y"), out y))
                this.voteButton.Location = new Point(x, y);
            if (int.TryParse(ini.getXmlString("/root/votebtn/w"), out x) && int.TryParse(ini.getXmlString("/root/votebtn/h"), out y))
                this.voteButton.Size = new Size(x, y);
            if (int.TryParse(ini.getXmlString("/root/startbtn/x"), out x) && int.TryParse(ini.getXmlString("/root/startbtn/y"), out y))
                this.startButton.Location = new Point(x, y);
            if (int.TryParse(ini.getXmlString("/root/startbtn/w"), out x) && int.TryParse(ini.getXmlString("/root/startbtn/h"), out y))
                this.startButton.Size = new Size(x, y);

            try
            {
                // Each button's images sit in their own try block, so a missing entry or file
                // affects only that button. If the normal image fails to load, the hover image is
                // not tried.
                registerImage = ini.getXmlString("/root/registerbtn/image");
                hregisterImage = ini.getXmlString("/root/registerbtn/hover");

                // File names are taken relative to the settings folder.
                this.registerButton.Image = LoadImage(Application.StartupPath + "\\settings\\" + registerImage, registerButton.Size);
                this.registerButton.HoverImage = LoadImage(Application.StartupPath + "\\settings\\" + hregisterImage, registerButton.Size);
            }
            catch(Exception exptn)
            {

            }
            try
            {
                forumImage = ini.getXmlString("/root/forumbtn/image");
                hforumImage = ini.getXmlString("/root/forumbtn/hover");
                this.forumButton.Image = LoadImage(Application.StartupPath + "\\settings\\" + forumImage, forumButton.Size);
                this.forumButton.HoverImage = LoadImage(Application.StartupPath + "\\settings\\" + hforumImage, forumButton.Size);
            }
            catch(Exception exptn)
            {

            }
            try
            {

                voteImage = ini.getXmlString("/root/votebtn/image");
                hvoteImage = ini.getXmlString("/root/votebtn/hover");

                this.voteButton.Image = LoadImage(Application.StartupPath + "\\settings\\" + voteImage, voteButton.Size);
                this.voteButton.HoverImage = LoadImage(Application.StartupPath + "\\settings\\" + hvoteImage, voteButton.Size);
            }
            catch(Exception exptn)
            {

            }
            try
            {

                startImage = ini.getXmlString("/root/startbtn/image");
                hstartImage = ini.getXmlString("/root/startbtn/hover");
                this.startButton.Image = LoadImage(Application.StartupPath + "\\settings\\" + startImage, startButton.Size);
                this.startButton.HoverImage = LoadImage(Application.StartupPath + "\\settings\\" + hstartImage, startButton.Size);
            }
            catch(Exception exptn)
            {

            }
            try
            {
                backgroundImage = ini.getXmlString("/root/background/image");
                this.BackgroundImage = LoadImage(Application.StartupPath + "\\settings\\" + backgroundImage, this.Size);
            }
            catch (Exception exptn)
            {

            }


            // The reader is closed on the success path here and on the parse-failure path in the
            // catch above.
            tr.Close();
        }

        private frmPatcher _frmPatcher;
        /// <summary>
        /// Filled by Init from config.ini. The link buttons, the start button and saveLocalSettings
        /// all read it.
        /// </summary>
        public Settings settings = new Settings();
        public Ini inisettings;
        /// <summary>
        /// Set by BackgroundWorker2_DoWork; it is null when the download failed.
        /// </summary>
        private string response;
        /// <summary>
        /// Drag state. MouseDownX and MouseDownY hold the cursor's client position at the moment
        /// the left button was pressed.
        /// </summary>
        private bool IsFormBeingDragged;
        private int MouseDownX;
        private int MouseDownY;
        /// <summary>
        /// Created in the constructor, polled on every timer tick and stopped when the form closes.
        /// </summary>
        private UpdatesDownloader updater;

        #endregion Global Variables

        /// <summary>
        /// These hold file names relative to the settings folder as read from style.ini. The
        /// h-prefixed fields hold the hover image names.
        /// </summary>
        public string registerImage;
        public string registerImageHover;
        public string forumImage;
        public string forumImageHover;
        public string voteImage;
        public string voteImageHover;
        public string startImage;
        public string startImageHover;
        public string hregisterImage;
        public string hforumImage;
        public string hvoteImage;
        public string hstartImage;
        public string backgroundImage;


        #region Constructers

        /// <summary>
        /// The updater is given this form only after InitializeComponent has created the form's
        /// controls.
        /// </summary>
        public frmMain()
        {
            _frmPatcher = new frmPatcher();
            _frmPatcher._frmMain = this;

            InitializeComponent();

            updater = new UpdatesDownloader(this);
        }

        #endregion Constructers

        #region _VisualUpdateAPI

        private delegate void ChangeTextsSafe(long length, long position, double percent, double speed);

        private delegate void DownloadCompleteSafe(bool cancelled);

        /// <summary>
        /// Permet d'afficher une erreur ..
        /// </summary>
        /// <param name="error"></param>
        public void ShowError(string error)
        {
            // The error shows in the status label in red. HideError clears the text and sets it
            // back to black.
            this.lblState.Text = error;
            this.lblState.ForeColor = Color.FromArgb(255, 0, 0);

        }

        /// <summary>
        /// Permet de masquer/cacher les erreurs
        /// </summary>
        public void HideError()
        {
            this.lblState.Text = "";
            this.lblState.ForeColor = Color.FromArgb(0, 0, 0);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The form is shown and focused before Init, so the window appears while the settings
            // and style files load.
            Show();
            this.Focus();
            Init();

        }

        void openWeb()
        {
            // Reads settings.sitenews, so this must run after config.ini has been loaded.
            this.WebBrowser1.Navigate(settings.sitenews);


        }
        
        /// <summary>
        /// Draws the file into a new bitmap of the requested size using nearest-neighbour
        /// interpolation, without smoothing. The caller owns the returned bitmap. The source image
        /// is disposed in finally, which also releases the file lock that Image.FromFile holds. If
        /// FromFile itself throws, the exception reaches the caller.
        /// </summary>
        private Image LoadImage(string path, Size size)
        {
            Image img = Image.FromFile(path.Replace('\\', Path.DirectorySeparatorChar));
            try
            {
                Bitmap newImage = new Bitmap(size.Width, size.Height);
                using (Graphics gr = Graphics.FromImage(newImage))
                {
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    gr.DrawImage(img, new Rectangle(Point.Empty, newImage.Size));
                    return newImage;
                }
            }
            finally
            {
                if (img != null)
                    img.Dispose();
            }
        }

        /// <summary>
        /// Cette méthode permet d'intitialiser les paramétres à l'ouverture de l'application.
        /// </summary>
        public void Init()
        {
            this.lblState.Text = "Connecting to Server";
            // The config is loaded before SetupForm and before the news page is opened.
            settings.LoadSettings(Application.StartupPath + "\\settings\\config.ini");

            try
            {
                // Style errors, including a style.ini that does not parse, are only traced. The
                // form then stays at its designer layout.
                SetupForm();
            }
            catch(Exception e)
            {
                Trace.WriteLine(e);
            }

            // The browser is a control of the UI thread, so the news page is opened there once Load
            // has returned.
            this.BeginInvoke(new MethodInvoker(openWeb));

            // Enabled last, so the first updater.Update happens after the settings are loaded. No
            // Interval is set, so the Timer default of 100 ms applies.
            AutomateTimer.Enabled = true;
        }

        /// <summary>
        /// Returns null on any failure instead of throwing. The WebClient is disposed by the using
        /// block.
        /// </summary>
        private string DownloadString(string address)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    return client.DownloadString(address);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closing the form raises FormClosing, which stops the updater.
            DialogResult result = MessageBox.Show(this, "Do you want to close the launcher?", "TalleRen Dekaron", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                this.Close();
            }
        }

        #region Patch Application

        private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The start button is disabled in the designer and becomes usable only here or in
            // EndDownloading.
            this.startButton.Enabled = true;
        }

        #endregion Patch Application




        #endregion UpdateVisualEffect

        #region UI Methods

        /// <summary>
        /// Loops until the stopwatch reaches interval milliseconds, calling DoEvents on each pass.
        /// Other handlers, including timer ticks, can run re-entrantly during the wait.
        /// </summary>
        private void wait(int interval)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            while (sw.ElapsedMilliseconds < interval)
            {
                // Allows UI to remain responsive
                Application.DoEvents();
            }
            sw.Stop();
        }

        private void register_Click(object sender, System.EventArgs e)
        {
            // Passing a URL to Process.Start opens it with the system's default handler.
            Process.Start(settings.registerpage);
        }

        private void forum_Click(object sender, System.EventArgs e)
        {
            Process.Start(settings.forumURL);
        }

        private void vote_Click(object sender, System.EventArgs e)
        {
            Process.Start(settings.voteurl);
        }

        private void BackgroundWorker2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread and only stores the text. The patch site address is
            // expected to end with a separator, because "config.ini" is appended directly.
            response = DownloadString(settings.patchsite + "config.ini");
        }
        public void BeginDownloading()
        {
            // Resets the total bar to a 0–100 scale before any UpdateDownloading call.
            pbTotal.Maximum = 100;
            pbTotal.Minimum = 0;
            pbTotal.Value = 0;
        }
        public delegate void ChangeText(int i);
        public void UpdateDownloading(int patch, int currentfile, int totalfiles)
        {
            // The percentage is truncated. Example: currentfile 3 and totalfiles 8 gives 300/8 =
            // 37.5, shown as 37. The caption then reads "Patch #4 (3/8) 37%", because currentfile
            // is zero-based.
            int currentPercent = (int)((currentfile * 100.0f) / totalfiles);
            pbTotal.Text = "Patch #" + (currentfile + 1).ToString() + " (" + currentfile + "/" + totalfiles + ") " + currentPercent.ToString() + "%";
            pbTotal.Value = currentPercent;
        }
        public void EndDownloading()
        {
            // Fills the bar, hides both captions and enables the start button.
            pbTotal.Value = 100;
            pbTotal.TextVisible = false;
            pbFile.TextVisible = false;
            this.startButton.Enabled = true;
        }

        /// <summary>
        /// Set by beginFile or beginUnpack and used as the prefix of the per-file caption.
        /// </summary>
        private string downloadingFileName;

        public void beginUnpack(string fileName)
        {
            pbFile.TextVisible = true;
            downloadingFileName = fileName;
            lblState.Text = "Unpacking Patch";
        }

        public void beginFile(string fileName)
        {
            pbFile.TextVisible = true;
            downloadingFileName = fileName;
            lblState.Text = "Downloading Patch";

        }
        public void updateUnpackFileStatus(int downloaded, int estimated)
        {
            // Example: 512 of 2048 gives 25, so the file bar shows 25 and its caption is the file
            // name followed by "25%".
            int currentPercent = (int)((downloaded * 100.0f) / estimated);
            pbFile.Text = downloadingFileName + " " + currentPercent.ToString() + "%";
            pbFile.Value = currentPercent;
        }

        public void updateDownloadFileStatus(int downloaded, int estimated)
        {
            int currentPercent = (int)((downloaded * 100.0f) / estimated);
            // The "fs" format of FileSizeFormatProvider renders the byte counts as readable sizes.
            string dlFormat = string.Format(new FileSizeFormatProvider(), "{0:fs}", downloaded);
            string estFormat = string.Format(new FileSizeFormatProvider(), "{0:fs}", estimated);
            pbFile.Text = downloadingFileName + " (" + dlFormat + " / " + estFormat + ") " + currentPercent.ToString() + "%";
            pbFile.Value = currentPercent;

        }
        public void finishDownloadFile()
        {

        }

        public void endUnpack()
        {
            pbFile.TextVisible = false;
        }

        public void endFile()
        {
            pbFile.TextVisible = false;
        }

        #endregion UI Methods

        #region Form Methods

        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsFormBeingDragged = true;
                MouseDownX = e.X;
                MouseDownY = e.Y;
            }
        }

        /// <summary>
        /// e.X and e.Y are relative to the form, so moving the form by the cursor's offset from the
        /// grab point keeps the same point under the cursor. Example: grabbed at (100,20), the
        /// cursor at (110,25) moves the form by (10,5).
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsFormBeingDragged)
            {
                Point temp = new Point();

                temp.X = this.Location.X + (e.X - MouseDownX);
                temp.Y = this.Location.Y + (e.Y - MouseDownY);
                this.Location = temp;
            }
        }

        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsFormBeingDragged = false;
            }
        }

        private void minimize_Click(object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void startGame_Click(object sender, System.EventArgs e)
        {
            // The executable is looked up in the bin folder under the start-up path.
            if (File.Exists(Application.StartupPath + "\\bin\\" + settings.GameExe))
            {
                // This is an exact string comparison, so the stored hash must match the generated
                // MD5 text in letter case too. On a mismatch the game is not started.
                if (settings.GameHash != ClientChecker.GenerateFileMD5(Application.StartupPath + "\\bin\\" + settings.GameExe))
                {
                    ShowError("Game Client has been modified!");
                    return;
                }

                // The game is started with the argument "sel0", and the launcher then exits.
                Process.Start(Application.StartupPath + "\\bin\\" + settings.GameExe, "sel0");
                Application.Exit();
            }
            else
            {
                ShowError("Client cannot find the Game");
            }
        }

        /// <summary>
        /// Overwrites config.ini in the settings folder. Each setting becomes its own section with
        /// one key: "site" for addresses and "ver" for version numbers. If the file cannot be
        /// opened for writing, an error is shown and nothing is written.
        /// </summary>
        public void saveLocalSettings()
        {
            StreamWriter tr;
            try
            {
                // Written to the same file that Init loads, whatever the current directory.
                tr = new StreamWriter(Application.StartupPath + "\\settings\\config.ini");
            }
            catch(Exception e)
            {
                ShowError("Configuration File is missing");
                return;
            }


            // The outer key is the section name, and the inner dictionary holds that section's
            // key/value pairs.
            Dictionary<string, Dictionary<string, string>> wdata = new Dictionary<string, Dictionary<string, string>>();

            wdata.Add("siteurl", new Dictionary<string, string>());
            wdata["siteurl"].Add("site", settings.siteurl);
            wdata.Add("sitenews", new Dictionary<string, string>());
            wdata["sitenews"].Add("site", settings.sitenews);
            wdata.Add("patchsite", new Dictionary<string, string>());
            wdata["patchsite"].Add("site", settings.patchsite);
            wdata.Add("voteurl", new Dictionary<string, string>());
            wdata["voteurl"].Add("site", settings.voteurl);
            wdata.Add("registerpage", new Dictionary<string, string>());
            wdata["registerpage"].Add("site", settings.registerpage);
            wdata.Add("forumurl", new Dictionary<string, string>());
            wdata["forumurl"].Add("site", settings.forumURL);
            wdata.Add("clientver", new Dictionary<string, string>());
            wdata["clientver"].Add("ver", settings.clientver.ToString());
            wdata.Add("patchver", new Dictionary<string, string>());
            wdata["patchver"].Add("ver", settings.patchver.ToString());

            IniXml.WriteToStream(tr, wdata);

            tr.Close();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the updater so it does no more work after the form closes.
            updater.Stop();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Windows Forms timer ticks run on the UI thread, so Update can touch the progress
            // controls directly.
            updater.Update();
        }

        #endregion Form Methods

    }
}
