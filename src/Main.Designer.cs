namespace BIG_Manager
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.pgbLoad = new System.Windows.Forms.ToolStripProgressBar();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExtractAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreviewNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreviewStretched = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreviewCentered = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreviewZoomed = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAsk = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnutxtRename = new System.Windows.Forms.ToolStripTextBox();
            this.mnuRename = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.splitter = new System.Windows.Forms.SplitContainer();
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.cmsList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsExtract = new System.Windows.Forms.ToolStripMenuItem();
            this.pctPreview = new System.Windows.Forms.PictureBox();
            this.lblFileInfo = new System.Windows.Forms.Label();
            this.lblBIGInfo = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.statusStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.Panel2.SuspendLayout();
            this.splitter.SuspendLayout();
            this.cmsList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblProgress,
            this.pgbLoad});
            this.statusStrip.Location = new System.Drawing.Point(0, 642);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(984, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusBar";
            // 
            // lblProgress
            // 
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(36, 17);
            this.lblProgress.Text = "Blank";
            // 
            // pgbLoad
            // 
            this.pgbLoad.Name = "pgbLoad";
            this.pgbLoad.Size = new System.Drawing.Size(650, 16);
            this.pgbLoad.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.mnuOptions,
            this.helpToolStripMenuItem,
            this.mnutxtRename,
            this.mnuRename});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(984, 27);
            this.menuStrip.TabIndex = 2;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNew,
            this.mnuOpen,
            this.mnuSave,
            this.mnuSaveAs,
            this.mnuClose,
            this.toolStripMenuItem1,
            this.mnuExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 23);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // mnuNew
            // 
            this.mnuNew.Image = global::BIG_Manager.Properties.Resources.new_16;
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuNew.Size = new System.Drawing.Size(148, 22);
            this.mnuNew.Text = "&New";
            this.mnuNew.Click += new System.EventHandler(this.mnuNew_Click);
            // 
            // mnuOpen
            // 
            this.mnuOpen.Image = global::BIG_Manager.Properties.Resources.open_fnt_16;
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuOpen.Size = new System.Drawing.Size(148, 22);
            this.mnuOpen.Text = "&Open";
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // mnuSave
            // 
            this.mnuSave.Enabled = false;
            this.mnuSave.Image = global::BIG_Manager.Properties.Resources.save_fnt_16;
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuSave.Size = new System.Drawing.Size(148, 22);
            this.mnuSave.Text = "&Save";
            this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
            // 
            // mnuSaveAs
            // 
            this.mnuSaveAs.Enabled = false;
            this.mnuSaveAs.Image = global::BIG_Manager.Properties.Resources.save_as_fnt_16;
            this.mnuSaveAs.Name = "mnuSaveAs";
            this.mnuSaveAs.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.mnuSaveAs.Size = new System.Drawing.Size(148, 22);
            this.mnuSaveAs.Text = "Save &As...";
            this.mnuSaveAs.Click += new System.EventHandler(this.mnuSaveAs_Click);
            // 
            // mnuClose
            // 
            this.mnuClose.Enabled = false;
            this.mnuClose.Image = global::BIG_Manager.Properties.Resources.close_fnt_16;
            this.mnuClose.Name = "mnuClose";
            this.mnuClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnuClose.Size = new System.Drawing.Size(148, 22);
            this.mnuClose.Text = "&Close";
            this.mnuClose.Click += new System.EventHandler(this.mnuClose_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
            // 
            // mnuExit
            // 
            this.mnuExit.Image = global::BIG_Manager.Properties.Resources.clear_16;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.mnuExit.Size = new System.Drawing.Size(148, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExtractAll});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 23);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // mnuExtractAll
            // 
            this.mnuExtractAll.Enabled = false;
            this.mnuExtractAll.Image = global::BIG_Manager.Properties.Resources.batch_import_16;
            this.mnuExtractAll.Name = "mnuExtractAll";
            this.mnuExtractAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.mnuExtractAll.Size = new System.Drawing.Size(175, 22);
            this.mnuExtractAll.Text = "Extract All...";
            this.mnuExtractAll.Click += new System.EventHandler(this.mnuExtractAll_Click);
            // 
            // mnuOptions
            // 
            this.mnuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPreview,
            this.toolStripMenuItem2,
            this.mnuAsk});
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Size = new System.Drawing.Size(61, 23);
            this.mnuOptions.Text = "&Options";
            // 
            // mnuPreview
            // 
            this.mnuPreview.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPreviewNormal,
            this.mnuPreviewStretched,
            this.mnuPreviewCentered,
            this.mnuPreviewZoomed});
            this.mnuPreview.Name = "mnuPreview";
            this.mnuPreview.Size = new System.Drawing.Size(192, 22);
            this.mnuPreview.Text = "Preview Mode";
            // 
            // mnuPreviewNormal
            // 
            this.mnuPreviewNormal.CheckOnClick = true;
            this.mnuPreviewNormal.Name = "mnuPreviewNormal";
            this.mnuPreviewNormal.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D1)));
            this.mnuPreviewNormal.Size = new System.Drawing.Size(164, 22);
            this.mnuPreviewNormal.Text = "Normal";
            this.mnuPreviewNormal.Click += new System.EventHandler(this.mnuPreviewNormal_Click);
            // 
            // mnuPreviewStretched
            // 
            this.mnuPreviewStretched.CheckOnClick = true;
            this.mnuPreviewStretched.Name = "mnuPreviewStretched";
            this.mnuPreviewStretched.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D2)));
            this.mnuPreviewStretched.Size = new System.Drawing.Size(164, 22);
            this.mnuPreviewStretched.Text = "Stretched";
            this.mnuPreviewStretched.Click += new System.EventHandler(this.mnuPreviewStretched_Click);
            // 
            // mnuPreviewCentered
            // 
            this.mnuPreviewCentered.CheckOnClick = true;
            this.mnuPreviewCentered.Name = "mnuPreviewCentered";
            this.mnuPreviewCentered.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D3)));
            this.mnuPreviewCentered.Size = new System.Drawing.Size(164, 22);
            this.mnuPreviewCentered.Text = "Centered";
            this.mnuPreviewCentered.Click += new System.EventHandler(this.mnuPreviewCentered_Click);
            // 
            // mnuPreviewZoomed
            // 
            this.mnuPreviewZoomed.CheckOnClick = true;
            this.mnuPreviewZoomed.Name = "mnuPreviewZoomed";
            this.mnuPreviewZoomed.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D4)));
            this.mnuPreviewZoomed.Size = new System.Drawing.Size(164, 22);
            this.mnuPreviewZoomed.Text = "Zoomed";
            this.mnuPreviewZoomed.Click += new System.EventHandler(this.mnuPreviewZoomed_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(189, 6);
            // 
            // mnuAsk
            // 
            this.mnuAsk.CheckOnClick = true;
            this.mnuAsk.Name = "mnuAsk";
            this.mnuAsk.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnuAsk.Size = new System.Drawing.Size(192, 22);
            this.mnuAsk.Text = "&Ask on delete?";
            this.mnuAsk.Click += new System.EventHandler(this.mnuAsk_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAbout});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 23);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // mnuAbout
            // 
            this.mnuAbout.Image = global::BIG_Manager.Properties.Resources.about_16;
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuAbout.Size = new System.Drawing.Size(126, 22);
            this.mnuAbout.Text = "&About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // mnutxtRename
            // 
            this.mnutxtRename.BackColor = System.Drawing.SystemColors.Window;
            this.mnutxtRename.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mnutxtRename.Name = "mnutxtRename";
            this.mnutxtRename.Size = new System.Drawing.Size(400, 23);
            this.mnutxtRename.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mnutxtRename_KeyUp);
            // 
            // mnuRename
            // 
            this.mnuRename.Name = "mnuRename";
            this.mnuRename.Size = new System.Drawing.Size(62, 23);
            this.mnuRename.Text = "Rename";
            this.mnuRename.Click += new System.EventHandler(this.mnuRename_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "BIG4 files (*.big)|*.big|All files (*.*)|*.*";
            this.openFileDialog.RestoreDirectory = true;
            this.openFileDialog.Title = "Choose a BIG file to open";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "about_16.png");
            this.imageList.Images.SetKeyName(1, "batch_import_16.png");
            this.imageList.Images.SetKeyName(2, "batch_shift_16.png");
            this.imageList.Images.SetKeyName(3, "clear_16.png");
            this.imageList.Images.SetKeyName(4, "close_fnt_16.png");
            this.imageList.Images.SetKeyName(5, "copy_16.png");
            this.imageList.Images.SetKeyName(6, "dec_16.png");
            this.imageList.Images.SetKeyName(7, "end_16.png");
            this.imageList.Images.SetKeyName(8, "ff_16.png");
            this.imageList.Images.SetKeyName(9, "font_preview_16.png");
            this.imageList.Images.SetKeyName(10, "grid_16.png");
            this.imageList.Images.SetKeyName(11, "help_16.png");
            this.imageList.Images.SetKeyName(12, "hex_16.png");
            this.imageList.Images.SetKeyName(13, "import_font_16.png");
            this.imageList.Images.SetKeyName(14, "jump_16.png");
            this.imageList.Images.SetKeyName(15, "new_16.png");
            this.imageList.Images.SetKeyName(16, "open_fnt_16.png");
            this.imageList.Images.SetKeyName(17, "paste_16.png");
            this.imageList.Images.SetKeyName(18, "redo_16.png");
            this.imageList.Images.SetKeyName(19, "reset_rulers_16.png");
            this.imageList.Images.SetKeyName(20, "rewind_16.png");
            this.imageList.Images.SetKeyName(21, "rulers_16.png");
            this.imageList.Images.SetKeyName(22, "save_as_fnt_16.png");
            this.imageList.Images.SetKeyName(23, "save_fnt_16.png");
            this.imageList.Images.SetKeyName(24, "select_font_16.png");
            this.imageList.Images.SetKeyName(25, "shift_down.png");
            this.imageList.Images.SetKeyName(26, "shift_left.png");
            this.imageList.Images.SetKeyName(27, "shift_right.png");
            this.imageList.Images.SetKeyName(28, "shift_up.png");
            this.imageList.Images.SetKeyName(29, "sort_16.png");
            this.imageList.Images.SetKeyName(30, "start_16.png");
            this.imageList.Images.SetKeyName(31, "swap_16.png");
            this.imageList.Images.SetKeyName(32, "undo_16.png");
            this.imageList.Images.SetKeyName(33, "width_left.png");
            this.imageList.Images.SetKeyName(34, "width_right.png");
            // 
            // splitter
            // 
            this.splitter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitter.Location = new System.Drawing.Point(0, 27);
            this.splitter.Name = "splitter";
            // 
            // splitter.Panel1
            // 
            this.splitter.Panel1.Controls.Add(this.lstFiles);
            this.splitter.Panel1MinSize = 255;
            // 
            // splitter.Panel2
            // 
            this.splitter.Panel2.Controls.Add(this.pctPreview);
            this.splitter.Panel2.Controls.Add(this.lblFileInfo);
            this.splitter.Panel2.Controls.Add(this.lblBIGInfo);
            this.splitter.Panel2MinSize = 100;
            this.splitter.Size = new System.Drawing.Size(984, 615);
            this.splitter.SplitterDistance = 255;
            this.splitter.TabIndex = 3;
            // 
            // lstFiles
            // 
            this.lstFiles.AllowDrop = true;
            this.lstFiles.ContextMenuStrip = this.cmsList;
            this.lstFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFiles.IntegralHeight = false;
            this.lstFiles.Location = new System.Drawing.Point(0, 0);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(251, 611);
            this.lstFiles.TabIndex = 0;
            this.lstFiles.SelectedIndexChanged += new System.EventHandler(this.lstFiles_SelectedIndexChanged);
            this.lstFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstFiles_DragDrop);
            this.lstFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstFiles_DragEnter);
            this.lstFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstFiles_KeyDown);
            // 
            // cmsList
            // 
            this.cmsList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsExtract});
            this.cmsList.Name = "cmsList";
            this.cmsList.Size = new System.Drawing.Size(119, 26);
            // 
            // cmsExtract
            // 
            this.cmsExtract.Name = "cmsExtract";
            this.cmsExtract.Size = new System.Drawing.Size(118, 22);
            this.cmsExtract.Text = "&Extract...";
            this.cmsExtract.Click += new System.EventHandler(this.cmsExtract_Click);
            // 
            // pctPreview
            // 
            this.pctPreview.BackColor = System.Drawing.SystemColors.Control;
            this.pctPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pctPreview.Location = new System.Drawing.Point(3, 73);
            this.pctPreview.Name = "pctPreview";
            this.pctPreview.Size = new System.Drawing.Size(500, 400);
            this.pctPreview.TabIndex = 2;
            this.pctPreview.TabStop = false;
            // 
            // lblFileInfo
            // 
            this.lblFileInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFileInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFileInfo.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileInfo.Location = new System.Drawing.Point(251, 0);
            this.lblFileInfo.Name = "lblFileInfo";
            this.lblFileInfo.Size = new System.Drawing.Size(470, 70);
            this.lblFileInfo.TabIndex = 1;
            // 
            // lblBIGInfo
            // 
            this.lblBIGInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBIGInfo.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBIGInfo.Location = new System.Drawing.Point(0, 0);
            this.lblBIGInfo.Name = "lblBIGInfo";
            this.lblBIGInfo.Size = new System.Drawing.Size(250, 70);
            this.lblBIGInfo.TabIndex = 0;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "BIG4 files (*.big)|*.big";
            this.saveFileDialog.RestoreDirectory = true;
            // 
            // Main
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 664);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Main_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Resize += new System.EventHandler(this.Main_Resize);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel2.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.cmsList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.SplitContainer splitter;
        private System.Windows.Forms.ListBox lstFiles;
        private System.Windows.Forms.ToolStripMenuItem mnuSave;
        private System.Windows.Forms.ToolStripMenuItem mnuNew;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveAs;
        private System.Windows.Forms.ToolStripMenuItem mnuClose;
        private System.Windows.Forms.ContextMenuStrip cmsList;
        private System.Windows.Forms.ToolStripMenuItem cmsExtract;
        private System.Windows.Forms.Label lblBIGInfo;
        private System.Windows.Forms.Label lblFileInfo;
        private System.Windows.Forms.PictureBox pctPreview;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuAsk;
        private System.Windows.Forms.ToolStripProgressBar pgbLoad;
        private System.Windows.Forms.ToolStripStatusLabel lblProgress;
        private System.Windows.Forms.ToolStripMenuItem mnuPreview;
        private System.Windows.Forms.ToolStripMenuItem mnuPreviewNormal;
        private System.Windows.Forms.ToolStripMenuItem mnuPreviewStretched;
        private System.Windows.Forms.ToolStripMenuItem mnuPreviewCentered;
        private System.Windows.Forms.ToolStripMenuItem mnuPreviewZoomed;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuExtractAll;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripTextBox mnutxtRename;
        private System.Windows.Forms.ToolStripMenuItem mnuRename;
    }
}
