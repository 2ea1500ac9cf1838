/*
 * Shows a borderless, rounded, semi-transparent window while a background thread either extracts a
 * .zip file into its own folder or compresses a folder or other file into a new .zip beside it,
 * then ends the application. The thread starts from Load and reports through DotNetZip progress
 * events, which are marshalled to the UI thread to drive a per-entry bar, a whole-job bar, a
 * percentage label and the tray balloon text. The worker and the handlers share counters and a
 * cancel flag. Closing the window or clicking exit while work runs sets that flag, and the next
 * progress event turns it into cancellation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using Ionic.Zip;
using Ionic.Zlib;

namespace NXFreeZIPArchiver
{
	public class fMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.ProgressBar totalPB;
		private System.Windows.Forms.LinkLabel butExit;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ProgressBar currPB;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.LinkLabel btnMinimize;
		private System.Windows.Forms.NotifyIcon TrayIcon;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Corner arc radius in pixels for both painted figures; HeaderHeight is the y where the
		/// header figure ends and the body figure begins.
		/// </summary>
		const int RectangleCornerRadius = 8;
		const int HeaderHeight = 30;

		//To move the borderless window.
		private const uint WM_SYSCOMMAND = 0x112;
		/// <summary>
		/// Posted as wParam with WM_SYSCOMMAND in AnyControl_MouseDown so the system starts
		/// dragging this borderless window.
		/// </summary>
		private const uint DOMOVE = 0xF012;
		private const uint DOSIZE = 0xF008;
		[DllImport("user32", CharSet = CharSet.Auto)]
		internal extern static bool PostMessage(IntPtr hWnd, uint Msg, uint WParam, uint LParam);
		[DllImport("user32", CharSet = CharSet.Auto)]
		internal extern static bool ReleaseCapture();

		protected LinearGradientBrush HEBrush;//Header and Border
		protected LinearGradientBrush BGBrush;//Background
		/// <summary>
		/// Built once in the constructor from the form size at that moment, so they do not follow a
		/// later resize.
		/// </summary>
		protected GraphicsPath figHeader;
		protected GraphicsPath figBody;
		protected Font TitleFont;

		/// <summary>
		/// Command-line path: a folder, a .zip file, or any other file.
		/// </summary>
		protected string FileName = "";
		/// <summary>
		/// Created in the constructor but started only in fMain_Load.
		/// </summary>
		protected Thread processThread;//TELLETRA Process thread

		/// <summary>
		/// False while NXProcess is compressing or decompressing; a close request in that time
		/// becomes a cancel request instead.
		/// </summary>
		protected bool CanClose = true;
		/// <summary>
		/// Set on the UI thread and read at the end of each progress handler to set e.Cancel; reset
		/// just before Save or ExtractAll.
		/// </summary>
		protected bool _saveCanceled;
		/// <summary>
		/// Entries finished so far; with _entriesToZip it gives the whole-job fraction in
		/// SetLblStatus.
		/// </summary>
		protected int _nFilesCompleted;
		protected int _entriesToZip;
		/// <summary>
		/// Number of right shifts that make an entry's byte total fit the int Maximum of currPB;
		/// the same shift is applied to each BytesTransferred.
		/// </summary>
		protected int _maxFactor;
		/// <summary>
		/// The overwrite question is asked at most once per run, and its answer is applied to every
		/// later conflict.
		/// </summary>
		protected bool _overwriteAsked;
		protected bool _overwrite;

		public delegate void SetLblTypeCallback(string value);

		/// <summary>
		/// Used with Invoke so that a progress event raised on the worker thread is handled again
		/// on the UI thread.
		/// </summary>
		private delegate void NXOnCompressingCallback(object sender, SaveProgressEventArgs e);
		private delegate void NXOnExtractCallback(object sender, ExtractProgressEventArgs e);

		public fMain(string aFileName)
		{
			this.FileName = aFileName;
			
			//
			// Необходимый для поддержки конструктора вызов
			//
			InitializeComponent();
			// Runs after InitializeComponent because it reads this.Size, which the designer code
			// sets.
			PrepareBrushesAndFigures();
			this.AllowTransparency = true;
			this.Opacity = 0.9;
			// Magenta is also the transparency key, so every pixel fMain_Paint leaves unfilled,
			// including the corners outside the rounded paths, is see-through; this replaces the
			// black back color set by the designer code.
			this.BackColor = System.Drawing.Color.Magenta;
			this.TransparencyKey = System.Drawing.Color.Magenta;
			
			//Start TELLETRA process once the form is loaded.
			this.processThread = new Thread(new ThreadStart(this.NXProcess));
			this.Load += new System.EventHandler(this.fMain_Load);
		}

		//The form's handle exists from here on, so the process thread can invoke it.
		private void fMain_Load(object sender, System.EventArgs e)
		{
			this.processThread.Start();
		}

		//Prepare Brushes and Figures
		private void PrepareBrushesAndFigures() {
			//Set brushes.
			this.HEBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, HeaderHeight), Color.FromArgb(96, 192, 96), Color.FromArgb(64, 128, 64));
			// Runs from the bottom of the header to the bottom of the form, matching the body
			// figure.
			this.BGBrush = new LinearGradientBrush(new Point(0, HeaderHeight), new Point(0, this.Size.Height), Color.FromArgb(48, 96, 48), Color.FromArgb(12, 24, 12));
			
			//Prepare Graph figures.
			int H = HeaderHeight;
			int R = RectangleCornerRadius;
			// R2 is the side of each corner arc's bounding square; Wr and Hhr are where the
			// straight edges stop before a corner. Example: width 400 gives Wr 392, and the right
			// arcs start at x 384.
			int R2 = R*2;
			int W = this.Size.Width;
			int Wr = this.Size.Width - R;
			int Hh = this.Size.Height;
			int Hhr = this.Size.Height - R;
			
			this.figHeader = new System.Drawing.Drawing2D.GraphicsPath();
			
			//Header
			figHeader.AddLine(0, H, 0, R);
			// Starting at 180 and sweeping 90 degrees draws the top-left corner; the arc at 270
			// draws the top-right one.
			figHeader.AddArc(0, 0, R2, R2, 180, 90);
			figHeader.AddLine(R, 0,  Wr, 0);
			figHeader.AddArc(W-R2, 0, R2, R2, 270, 90);
			figHeader.AddLine(W, R, W, H);
			
			//Body
			figBody = new System.Drawing.Drawing2D.GraphicsPath();
			
			// Down the left edge, bottom-left arc, along the bottom, bottom-right arc and back up,
			// so both figures share the line y = H with no gap between them.
			figBody.AddLine(0, H, 0, Hhr);
			figBody.AddArc(0, Hh-R2, R2, R2, 90, 90);
			figBody.AddLine(R, Hh,  Wr, Hh);
			figBody.AddArc(W-R2, Hh-R2, R2, R2, 0, 90);
			figBody.AddLine(W, Hhr, W, H);
			
			//Prepare Title Font.
			TitleFont = new Font("Verdana", 12);
		}

		//Any control MouseDown.
		private void AnyControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {

			//Mouse drag form.
			ReleaseCapture();
			// Capture is released first so the system move loop can take over the mouse from the
			// clicked control.
			PostMessage(this.Handle, WM_SYSCOMMAND, DOMOVE, 0);
		}

		private void fMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			//Paint gradients.
			Graphics graphics = e.Graphics;
			graphics.FillPath(HEBrush, this.figHeader);
			graphics.FillPath(BGBrush, this.figBody);

			//Draw title.
			graphics.DrawString("TELLETRA Free ZIP Archiver", TitleFont, Brushes.Silver, new System.Drawing.Point(10, 6));
			graphics.DrawString("TELLETRA Free ZIP Archiver", TitleFont,  Brushes.White, new System.Drawing.Point( 9, 6));
		}

		/// <summary>
		/// A close during work is refused once and turned into a cancel request; CanClose is set
		/// back to true, so a second close attempt is allowed.
		/// </summary>
		private void fMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			if (!this.CanClose) {
				e.Cancel = true;
				this._saveCanceled = true;
				this.CanClose = true;
			}
		}

		/// <summary>
		/// Only requests cancellation and does not close anything; the worker stops, and NXProcess
		/// then ends the application. With no work running the click does nothing.
		/// </summary>
		private void butExit_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			if (!this.CanClose) {
				this._saveCanceled = true;
				this.CanClose = true;
			}
		}

		/// <summary>
		/// Runs on the worker thread. A path that is neither a file nor a folder ends the
		/// application at once. Only an existing file whose extension is .zip in any letter case is
		/// extracted, so a folder named x.zip is compressed.
		/// </summary>
		private void NXProcess() {
			if( !Directory.Exists(FileName) && !File.Exists(FileName) ) {
				Application.Exit();
				return;
			}
			
		    //Check zip file name.
			bool isZIP = false;
			if(File.Exists(FileName)) {
				string type = Path.GetExtension(FileName);
				type = type.ToLower();
				if (type == ".zip") {
					isZIP = true;
				}
			}

			this.CanClose = false;
			if (isZIP) {
				//if zip then decompress
				NXDecompress();
			} else {
				//if folder or other file type then compress
				NXCompress();
			}
			this.CanClose = true;
			// Ends the message loop from the worker thread once the work has finished, failed or
			// been cancelled.
			Application.Exit();
		}

		public void SetLblType(string value)
		{
			// Invoke is synchronous, so the label is updated on the UI thread before the worker
			// continues.
			if (this.lblType.InvokeRequired)
			{
				this.lblType.Invoke(new SetLblTypeCallback(this.SetLblType), new object[] { value } );
				return;
			}
			this.lblType.Text = value;
		}

		/// <summary>
		/// For a folder, the archive sits next to it and holds its contents under a top-level
		/// directory named after the folder. For a file, the file is placed at the archive root.
		/// </summary>
		private void NXCompress()
		{
			this.SetLblType("COMPRESSING...");
			
			//Folder
			bool isFolder = Directory.Exists(this.FileName);
			string zippath 	= "";
			string selected = "";
			
			if(isFolder) {
				zippath = this.FileName;
				selected = Path.GetFileName(this.FileName);
			} else {
				// Example: C:\data\report.txt gives C:\data\report, which becomes
				// C:\data\report.zip.
				zippath = Path.GetDirectoryName(this.FileName) + @"\" + Path.GetFileNameWithoutExtension(this.FileName);
			}
			
			int FileCounter = 0;
			string FullPath = zippath + ".zip";
			// Picks the first free name: if report.zip exists, it tries report [1].zip, then
			// report [2].zip, and so on.
			while (File.Exists(FullPath))
			{
				FileCounter++;
				FullPath = zippath + (FileCounter > 0 ?  " [" + FileCounter.ToString() + "]" : "") + ".zip";
			}

			try
			{
				using (ZipFile ZFile = new ZipFile(FullPath))
				{
					ZFile.SaveProgress += new EventHandler<SaveProgressEventArgs>(this.NXOnCompressing);
					// Code page 866 is also passed to ZipFile.Read in NXDecompress, so entry names
					// are written and read with the same encoding.
					ZFile.ProvisionalAlternateEncoding = Encoding.GetEncoding(866);
					ZFile.Comment = "Compressed by TELLETRA Free Simple ZIP Archiver (http://www.vendor.example/)";

					ZFile.CompressionLevel = CompressionLevel.Level8;

					if( isFolder) {
						ZFile.AddDirectory(this.FileName, selected);
					} else {
						ZFile.AddFile(FileName, "");
					}

					// The counters are set after the entries are added, so the count is known
					// before Save starts raising progress events.
					this._saveCanceled = false;
					this._nFilesCompleted = 0;
					this._entriesToZip = ZFile.EntryFileNames.Count;
					// Save raises SaveProgress on this worker thread; NXOnCompressing hands each
					// event to the UI thread.
					ZFile.Save();
				}
			}
			catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException)
			{
				MessageBox.Show("Compressing stopped:\r\n" + exception.Message, "Compressing failed!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void NXDecompress()
		{
			this.SetLblType("DECOMPRESSING...");
			
			try
			{
				using (ZipFile ZFile = ZipFile.Read(this.FileName, new ReadOptions { Encoding = Encoding.GetEncoding(866) }))
				{
					ZFile.ExtractProgress += new EventHandler<ExtractProgressEventArgs>(this.NXOnExtract);
					
					_entriesToZip = ZFile.Entries.Count;
					_saveCanceled = false;
					_nFilesCompleted = 0;
					// Extracts next to the .zip file. With InvokeExtractProgressEvent, each
					// existing file raises an event in which NXOnExtract decides whether to
					// overwrite it.
					ZFile.ExtractAll(Path.GetDirectoryName(this.FileName), ExtractExistingFileAction.InvokeExtractProgressEvent);
				}
			}
			catch (Exception exception) when (exception is ZipException || exception is IOException || exception is UnauthorizedAccessException)
			{
				MessageBox.Show("Decompressing stopped:\r\n" + exception.Message, "Decompressing failed!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		
		//Set CurrPB value.
		private void SetCurrPB(int value)
		{
			// Clamps only the lower end; callers clamp to currPB.Maximum before calling.
			if( value < 0 ) value = 0;
			this.currPB.Value = value;
			SetLblStatus();
		}
		
		//Установка надписи НАСТАТУС и прогрессбара TotalPB
		//Progress indicator for the entire compression job.
		public void SetLblStatus()
		{
			//Update totalPB.
			//An archive with no entries is done, an entry of zero bytes has no progress of its own.
			double totalPercent = (this._entriesToZip > 0) ? (double) this._nFilesCompleted / this._entriesToZip : 1;
			// Example: 4 entries, 1 done, current bar at 40 of 100: 0.25 + 0.25 × 0.4 = 0.35,
			// which shows as 35%.
			double currProgress = (this.currPB.Maximum > 0) ? (double) this.currPB.Value / this.currPB.Maximum : 0;
			// A full current bar counts as zero, so an entry already added to _nFilesCompleted is
			// not counted twice.
			if( currProgress >= 1) currProgress = 0;
			
			double currPercent  = (this._entriesToZip > 0) ? 1.0 / this._entriesToZip * currProgress : 0;
			double histPercent  = totalPercent + currPercent;
			if( histPercent >= 1 ) histPercent = 1;
			
			int tPercent = (int) Math.Round( histPercent * 100 );
			this.totalPB.Value = tPercent;
			this.lblStatus.Text = tPercent.ToString() + "%";
			
			//Обновить треймикон и всплывающую подсказку.
			TrayIcon.BalloonTipText = lblType.Text + " " + lblStatus.Text;
		}
		
		private void NXOnCompressing(object sender, SaveProgressEventArgs e)
		{
			long totalBytes;
			int i;
			// When called on the worker thread, the event is handled again on the UI thread; the
			// cancel check below runs in both calls on the same event object.
			if (this.totalPB.InvokeRequired)
			{
				this.totalPB.Invoke(new NXOnCompressingCallback(this.NXOnCompressing), new object[] { sender, e });
			}
			else
			{
				switch (e.EventType)
				{
					case ZipProgressEventType.Saving_AfterWriteEntry:
					{
						this._nFilesCompleted++;
						// Maximum 1 marks the next entry as new, so its first bytes event sets the
						// real maximum.
						currPB.Maximum = 1;
						this.SetLblStatus();
						break;
					}
					case ZipProgressEventType.Saving_EntryBytesRead:
					{
						if( this.currPB.Maximum == 1) 
						{							
							//Determine Max Progress value.
							totalBytes = e.TotalBytesToTransfer;
							this._maxFactor = 0;
							// Example: 6,000,000,000 bytes is over int.MaxValue; one shift gives
							// 3,000,000,000, a second gives 1,500,000,000, so _maxFactor is 2.
							while (totalBytes > int.MaxValue)
							{
								totalBytes = totalBytes >> 1;
								this._maxFactor++;
							}
							this.currPB.Maximum = (int) totalBytes;
						}
						i = (int) (e.BytesTransferred >> this._maxFactor);
						// Clamped because the shifted byte count must not exceed the bar's
						// maximum.
						this.SetCurrPB((i > this.currPB.Maximum) ? this.currPB.Maximum : i);						
						break;
					}
					case ZipProgressEventType.Saving_Completed:
					{
						this.totalPB.Value = totalPB.Maximum;
						this.SetCurrPB(currPB.Maximum);
						break;
					}
				}
			}
			if (this._saveCanceled)
			{
				e.Cancel = true;
			}
		}
		
		private void NXOnExtract(object sender, ExtractProgressEventArgs e)
		{
			DialogResult answer;
			int i;
			long totalBytes;
			
			if (this.totalPB.InvokeRequired)
			{
				this.totalPB.Invoke(new NXOnExtractCallback(this.NXOnExtract), new object[] { sender, e });
			}
			else
			{
				switch (e.EventType)
				{
					// At the first conflict, Yes overwrites this file and all later ones, No skips
					// them all, and Cancel stops extraction and leaves later answers at skip.
					case ZipProgressEventType.Extracting_ExtractEntryWouldOverwrite:
					if (!this._overwriteAsked)
					{
						answer = MessageBox.Show("File \"" + e.CurrentEntry.FileName + "\" already exists.\r\nDo you want to overwrite this and other existing files?", "TELLETRA Free Simple ZIP Archiver", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
						this._overwriteAsked = true;
						this._overwrite = answer == DialogResult.Yes;
						if (answer == DialogResult.Cancel)
						{
							e.Cancel = true;
						}
					}
					// Applies the stored answer to this entry, including conflicts after the
					// question was asked.
					e.CurrentEntry.ExtractExistingFile = this._overwrite ? ExtractExistingFileAction.OverwriteSilently : ExtractExistingFileAction.DoNotOverwrite;
					break;

					case ZipProgressEventType.Extracting_BeforeExtractEntry:
					{
						// Resets the new-entry marker and empties the bar before each entry is
						// written.
						currPB.Maximum = 1;
						this.SetCurrPB(0);
						break;
					}
					
					case ZipProgressEventType.Extracting_AfterExtractEntry:
					{
						this._nFilesCompleted++;
						this.SetLblStatus();
						break;
					}
					
					case ZipProgressEventType.Extracting_EntryBytesWritten:
					{
						if( this.currPB.Maximum == 1) 
						{							
							//Determine Max Progress value.
							totalBytes = e.TotalBytesToTransfer;
							this._maxFactor = 0;
							while (totalBytes > int.MaxValue)
							{
								totalBytes = totalBytes >> 1;
								this._maxFactor++;
							}
							this.currPB.Maximum = (int) totalBytes;
						}
						i = (int) (e.BytesTransferred >> this._maxFactor);
						this.SetCurrPB((i > this.currPB.Maximum) ? this.currPB.Maximum : i);
						break;
					}
					
					case ZipProgressEventType.Extracting_AfterExtractAll:
					{
						this.totalPB.Value = totalPB.Maximum;
						this.SetCurrPB(currPB.Maximum);
						break;
					}

				}
			}
			if (this._saveCanceled)
			{
				e.Cancel = true;
			}
		}

		private void btnMinimize_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Hides the window instead of minimizing it; the work goes on and the tray balloon
			// shows its progress.
			this.Hide();
			TrayIcon.ShowBalloonTip(3000);
		}

		private void TrayIcon_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Right click shows the progress balloon; left click brings the hidden window back.
			if (e.Button == MouseButtons.Right) {
				TrayIcon.ShowBalloonTip(3000);
				return;
			}
			
			if (e.Button == MouseButtons.Left) {
				this.Show();
			}
		}

		private void TrayIcon_BalloonTipClicked(object sender, EventArgs e)
		{
			this.Show();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(fMain));
			this.lblStatus = new System.Windows.Forms.Label();
			this.totalPB = new System.Windows.Forms.ProgressBar();
			this.butExit = new System.Windows.Forms.LinkLabel();
			this.label2 = new System.Windows.Forms.Label();
			this.currPB = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.btnMinimize = new System.Windows.Forms.LinkLabel();
			this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.SuspendLayout();
			// 
			// lblStatus
			// 
			this.lblStatus.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblStatus, "lblStatus");
			this.lblStatus.ForeColor = System.Drawing.Color.GreenYellow;
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AnyControl_MouseDown);
			// 
			// totalPB
			// 
			resources.ApplyResources(this.totalPB, "totalPB");
			this.totalPB.Name = "totalPB";
			this.totalPB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AnyControl_MouseDown);
			// 
			// butExit
			// 
			this.butExit.ActiveLinkColor = System.Drawing.Color.White;
			resources.ApplyResources(this.butExit, "butExit");
			this.butExit.BackColor = System.Drawing.Color.Transparent;
			this.butExit.ForeColor = System.Drawing.Color.LightGray;
			this.butExit.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.butExit.LinkColor = System.Drawing.Color.LightGray;
			this.butExit.Name = "butExit";
			this.butExit.TabStop = true;
			this.butExit.VisitedLinkColor = System.Drawing.Color.LightGray;
			this.butExit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.butExit_LinkClicked);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ForeColor = System.Drawing.Color.YellowGreen;
			this.label2.Name = "label2";
			this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AnyControl_MouseDown);
			// 
			// currPB
			// 
			resources.ApplyResources(this.currPB, "currPB");
			this.currPB.Maximum = 1;
			this.currPB.Name = "currPB";
			this.currPB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AnyControl_MouseDown);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.YellowGreen;
			this.label1.Name = "label1";
			this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AnyControl_MouseDown);
			// 
			// lblType
			// 
			resources.ApplyResources(this.lblType, "lblType");
			this.lblType.BackColor = System.Drawing.Color.Transparent;
			this.lblType.ForeColor = System.Drawing.Color.YellowGreen;
			this.lblType.Name = "lblType";
			this.lblType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AnyControl_MouseDown);
			// 
			// btnMinimize
			// 
			this.btnMinimize.ActiveLinkColor = System.Drawing.Color.White;
			resources.ApplyResources(this.btnMinimize, "btnMinimize");
			this.btnMinimize.BackColor = System.Drawing.Color.Transparent;
			this.btnMinimize.ForeColor = System.Drawing.Color.LightGray;
			this.btnMinimize.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.btnMinimize.LinkColor = System.Drawing.Color.LightGray;
			this.btnMinimize.Name = "btnMinimize";
			this.btnMinimize.TabStop = true;
			this.btnMinimize.VisitedLinkColor = System.Drawing.Color.LightGray;
			this.btnMinimize.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnMinimize_LinkClicked);
			// 
			// TrayIcon
			// 
			this.TrayIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			resources.ApplyResources(this.TrayIcon, "TrayIcon");
			this.TrayIcon.BalloonTipClicked += new System.EventHandler(this.TrayIcon_BalloonTipClicked);
			this.TrayIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TrayIcon_MouseClick);
			// 
			// fMain
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.btnMinimize);
			this.Controls.Add(this.lblType);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.currPB);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.totalPB);
			this.Controls.Add(this.lblStatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "fMain";
			this.ShowIcon = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fMain_FormClosing);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.fMain_Paint);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AnyControl_MouseDown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
