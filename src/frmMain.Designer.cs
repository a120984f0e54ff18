using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace  ClientUpdater
{
	partial class frmMain : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if ((disposing && components != null)) {
				components.Dispose();
            }
			base.Dispose(disposing);
		}
		
		private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX startButton;
        internal System.Windows.Forms.PictureBox PictureBox2;
        internal System.Windows.Forms.Label lblState;
        internal System.Windows.Forms.WebBrowser WebBrowser1;
        internal System.Windows.Forms.PictureBox PictureBox1;
        internal DevComponents.DotNetBar.Controls.ProgressBarX pbTotal;
        private DevComponents.DotNetBar.ButtonX forumButton;
        private DevComponents.DotNetBar.ButtonX registerButton;
        private DevComponents.DotNetBar.ButtonX voteButton;
        internal DevComponents.DotNetBar.Controls.ProgressBarX pbFile;
        private System.Windows.Forms.Label lblTotalProgress;
        private System.Windows.Forms.Label lblFileProgress;
        private Timer AutomateTimer;
		


		//Required by the Windows Form Designer
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.startButton = new DevComponents.DotNetBar.ButtonX();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblState = new System.Windows.Forms.Label();
            this.WebBrowser1 = new System.Windows.Forms.WebBrowser();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.pbTotal = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.forumButton = new DevComponents.DotNetBar.ButtonX();
            this.registerButton = new DevComponents.DotNetBar.ButtonX();
            this.voteButton = new DevComponents.DotNetBar.ButtonX();
            this.pbFile = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.lblTotalProgress = new System.Windows.Forms.Label();
            this.lblFileProgress = new System.Windows.Forms.Label();
            this.AutomateTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // startButton
            // 
            this.startButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.startButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.startButton.BackColor = System.Drawing.Color.Transparent;
            this.startButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.startButton.Enabled = false;
            this.startButton.HoverImage = ((System.Drawing.Image)(resources.GetObject("startButton.HoverImage")));
            this.startButton.Image = ((System.Drawing.Image)(resources.GetObject("startButton.Image")));
            this.startButton.Location = new System.Drawing.Point(575, 255);
            this.startButton.Name = "startButton";
            this.startButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.startButton.Size = new System.Drawing.Size(206, 43);
            this.startButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.startButton.TabIndex = 31;
            this.startButton.Click += new System.EventHandler(this.startGame_Click);
            // 
            // PictureBox2
            // 
            this.PictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox2.Image")));
            this.PictureBox2.Location = new System.Drawing.Point(747, 12);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(25, 23);
            this.PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBox2.TabIndex = 29;
            this.PictureBox2.TabStop = false;
            this.PictureBox2.Click += new System.EventHandler(this.minimize_Click);
            // 
            // lblState
            // 
            this.lblState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblState.BackColor = System.Drawing.Color.Transparent;
            this.lblState.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblState.Location = new System.Drawing.Point(121, 244);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(446, 25);
            this.lblState.TabIndex = 15;
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WebBrowser1
            // 
            this.WebBrowser1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.WebBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.WebBrowser1.Location = new System.Drawing.Point(43, 38);
            this.WebBrowser1.MinimumSize = new System.Drawing.Size(23, 20);
            this.WebBrowser1.Name = "WebBrowser1";
            this.WebBrowser1.ScriptErrorsSuppressed = true;
            this.WebBrowser1.ScrollBarsEnabled = false;
            this.WebBrowser1.Size = new System.Drawing.Size(524, 199);
            this.WebBrowser1.TabIndex = 20;
            this.WebBrowser1.TabStop = false;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(776, 12);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(25, 23);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBox1.TabIndex = 25;
            this.PictureBox1.TabStop = false;
            this.PictureBox1.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // pbTotal
            // 
            this.pbTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbTotal.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.pbTotal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pbTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pbTotal.Location = new System.Drawing.Point(184, 272);
            this.pbTotal.Name = "pbTotal";
            this.pbTotal.Size = new System.Drawing.Size(332, 23);
            this.pbTotal.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.pbTotal.TabIndex = 24;
            this.pbTotal.TabStop = false;
            this.pbTotal.TextVisible = true;
            // 
            // forumButton
            // 
            this.forumButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.forumButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.forumButton.BackColor = System.Drawing.Color.Transparent;
            this.forumButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.forumButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.forumButton.HoverImage = ((System.Drawing.Image)(resources.GetObject("forumButton.HoverImage")));
            this.forumButton.Image = ((System.Drawing.Image)(resources.GetObject("forumButton.Image")));
            this.forumButton.Location = new System.Drawing.Point(611, 117);
            this.forumButton.Name = "forumButton";
            this.forumButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(5);
            this.forumButton.Size = new System.Drawing.Size(132, 40);
            this.forumButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.forumButton.TabIndex = 21;
            this.forumButton.Click += new System.EventHandler(this.forum_Click);
            // 
            // registerButton
            // 
            this.registerButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.registerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.registerButton.BackColor = System.Drawing.Color.Transparent;
            this.registerButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.registerButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.registerButton.HoverImage = ((System.Drawing.Image)(resources.GetObject("registerButton.HoverImage")));
            this.registerButton.Image = ((System.Drawing.Image)(resources.GetObject("registerButton.Image")));
            this.registerButton.Location = new System.Drawing.Point(611, 59);
            this.registerButton.Name = "registerButton";
            this.registerButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(5);
            this.registerButton.Size = new System.Drawing.Size(132, 41);
            this.registerButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.registerButton.TabIndex = 22;
            this.registerButton.Click += new System.EventHandler(this.register_Click);
            // 
            // voteButton
            // 
            this.voteButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.voteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.voteButton.BackColor = System.Drawing.Color.Transparent;
            this.voteButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.voteButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.voteButton.HoverImage = ((System.Drawing.Image)(resources.GetObject("voteButton.HoverImage")));
            this.voteButton.Image = ((System.Drawing.Image)(resources.GetObject("voteButton.Image")));
            this.voteButton.Location = new System.Drawing.Point(611, 177);
            this.voteButton.Name = "voteButton";
            this.voteButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(5);
            this.voteButton.Size = new System.Drawing.Size(132, 41);
            this.voteButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.voteButton.TabIndex = 23;
            this.voteButton.Click += new System.EventHandler(this.vote_Click);
            // 
            // pbFile
            // 
            this.pbFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbFile.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.pbFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pbFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pbFile.Location = new System.Drawing.Point(184, 302);
            this.pbFile.Name = "pbFile";
            this.pbFile.Size = new System.Drawing.Size(332, 23);
            this.pbFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.pbFile.TabIndex = 32;
            this.pbFile.TabStop = false;
            this.pbFile.TextVisible = true;
            // 
            // lblTotalProgress
            // 
            this.lblTotalProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalProgress.AutoSize = true;
            this.lblTotalProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTotalProgress.Location = new System.Drawing.Point(77, 278);
            this.lblTotalProgress.Name = "lblTotalProgress";
            this.lblTotalProgress.Size = new System.Drawing.Size(101, 17);
            this.lblTotalProgress.TabIndex = 33;
            this.lblTotalProgress.Text = "TotalProgress:";
            this.lblTotalProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFileProgress
            // 
            this.lblFileProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileProgress.AutoSize = true;
            this.lblFileProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFileProgress.Location = new System.Drawing.Point(77, 302);
            this.lblFileProgress.Name = "lblFileProgress";
            this.lblFileProgress.Size = new System.Drawing.Size(91, 17);
            this.lblFileProgress.TabIndex = 34;
            this.lblFileProgress.Text = "FileProgress:";
            this.lblFileProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AutomateTimer
            // 
            this.AutomateTimer.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 342);
            this.Controls.Add(this.lblFileProgress);
            this.Controls.Add(this.lblTotalProgress);
            this.Controls.Add(this.pbFile);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.PictureBox2);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.WebBrowser1);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.pbTotal);
            this.Controls.Add(this.forumButton);
            this.Controls.Add(this.registerButton);
            this.Controls.Add(this.voteButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMain";
            this.Text = "Launcher";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
