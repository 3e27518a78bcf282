/*
 * Opens, creates, edits, saves and extracts BIG4 archives, working on static state held in BIG4
 * and on preferences kept in Options. BIG4.Entries holds entries read from the archive,
 * BIG4.Secured holds entries that were added but not yet written, and BIG4.EntryNames is the list
 * of virtual paths the list box is bound to. Opening or creating an archive fills that state;
 * updateInfo and updateList then refresh the labels and the list, and the menus switch so that
 * only one archive can be open at a time. Dropped files are gathered as Floaters and passed
 * through the Add dialog. Saving merges Secured into Entries, writes a new archive whose directory
 * offsets are patched as each entry is written, then reopens the file. Extraction writes
 * RefPack-decompressed entry data into a chosen folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;


namespace BIG_Manager
{
    public partial class Main : Form
    {
        #region Private Variables

        /// <summary>
        /// The changeMade boolean is used internally.
        /// </summary>
        public bool changeMade = false;

        #endregion

        #region Constructor

        /// <summary>
        /// This constructor initializes the components that need constructing automatically.
        /// </summary>
        public Main()
        {
            // Builds every control declared in the designer part, so it must run before any line
            // below touches a control such as mnutxtRename.
            InitializeComponent();
            // Mono sizes the rename box by its text; this keeps the width the designer gives it.
            mnutxtRename.TextBox.MinimumSize = new Size(400, 0);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This method handles all things that need to happen when the program starts. I.E. setting default variables and so on.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void Main_Load(object sender, EventArgs e)
        {
            // Sizes the preview to the panel before the form is first shown; Main_Resize repeats
            // this on every later resize.
            resizePreview();
            // The progress bar and its label stay hidden and blank until a save or an extraction
            // shows them.
            pgbLoad.Visible = false;
            lblProgress.Text = string.Empty;
            // The check mark starts from the saved option, and mnuAsk_Click writes any change back
            // to Options.
            mnuAsk.Checked = Options.ask_on_delete;
            // The current directory is only a fallback: setWorkingDirectory, called after it,
            // replaces it with the saved folder when that folder still exists, so these two calls
            // must stay in this order.
            folderBrowserDialog.SelectedPath = System.Environment.CurrentDirectory;
            setPreviewMode();
            setWorkingDirectory();
            Text = BIG4.title + BIG4.version;
        }

        /// <summary>
        /// This method deals with the resizing of the form.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void Main_Resize(object sender, EventArgs e)
        {
            // Keeps the picture box filling the right-hand panel as the window size changes.
            resizePreview();
        }

        /// <summary>
        /// This method sets the preview mode to the same as the saved user settings.
        /// </summary>
        private void setPreviewMode()
        {
            // All four items are unchecked first because CheckOnClick toggles each item on its
            // own; afterwards only the item that matches Options.previewMode is checked, so they
            // behave like a radio group.
            mnuPreviewNormal.Checked = false;
            mnuPreviewStretched.Checked = false;
            mnuPreviewCentered.Checked = false;
            mnuPreviewZoomed.Checked = false;

            // previewMode is stored as an int; a value that matches no PreviewModes case falls to
            // default, which leaves every item unchecked and the picture box SizeMode unchanged.
            switch (Options.previewMode)
            {
                default:
                    break;
                case (int)PreviewModes.Normal:
                    mnuPreviewNormal.Checked = true;
                    pctPreview.SizeMode = PictureBoxSizeMode.Normal;
                    break;
                case (int)PreviewModes.Stretched:
                    mnuPreviewStretched.Checked = true;
                    pctPreview.SizeMode = PictureBoxSizeMode.StretchImage;
                    break;
                case (int)PreviewModes.Centered:
                    mnuPreviewCentered.Checked = true;
                    pctPreview.SizeMode = PictureBoxSizeMode.CenterImage;
                    break;
                case (int)PreviewModes.Zoomed:
                    mnuPreviewZoomed.Checked = true;
                    pctPreview.SizeMode = PictureBoxSizeMode.Zoom;
                    break;
            }
        }
        /// <summary>
        /// This method sets the last working directory to the same as the saved user settings.
        /// </summary>
        private void setWorkingDirectory()
        {
            // A saved folder that has since been deleted or moved is ignored, and the dialog keeps
            // the current directory set in Main_Load.
            if (Directory.Exists(Options.lastWorkingDirectory))
            {
                folderBrowserDialog.SelectedPath = Options.lastWorkingDirectory;
            }
        }
        /// <summary>
        /// This method resizes the preview picturebox.
        /// It is called when the form loads and when it is resized.
        /// </summary>
        private void resizePreview()
        {
            // The box starts one pixel left and is three pixels narrower than the panel to allow
            // for its 3D border, and sits just below lblBIGInfo. For example, a panel 725 wide and
            // 611 high with a 70-high info label gives a box 722 wide, with its top at 71 and a
            // height of 611 - 70 - 4 = 537.
            pctPreview.Left = -1;
            pctPreview.Width = splitter.Panel2.Width - 3;
            pctPreview.Top = lblBIGInfo.Height + 1;
            pctPreview.Height = splitter.Panel2.Height - lblBIGInfo.Height - 4;
        }

        /// <summary>
        /// This updates the list with the current list of filenames.
        /// </summary>
        private void updateList()
        {
            // BeginUpdate and EndUpdate hold back redrawing while the list is unbound and rebound.
            lstFiles.BeginUpdate();
            // WinForms does not let Items be changed while DataSource is set, so the binding is
            // dropped before Items.Clear.
            lstFiles.DataSource = null;
            lstFiles.Items.Clear();
            // A new binding context, so that the list does not keep the position it had in the old list.
            lstFiles.BindingContext = new BindingContext();
            // A List<string> raises no change notifications, so this binding shows EntryNames only
            // as it is now. Every change to EntryNames, including replacing it with a new list,
            // must be followed by a call to updateList.
            lstFiles.DataSource = BIG4.EntryNames;
            lstFiles.EndUpdate();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// This method is fired when user clicked on the Open...ToolStrip menu item.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void mnuOpen_Click(object sender, EventArgs e)
        {
            DialogResult d = openFileDialog.ShowDialog();

            if (d == DialogResult.OK)
            {
                // openBIG returns false on failure and leaves its message in BIG4.fail_reason for
                // the box below.
                if (BIG4.openBIG(openFileDialog.FileName))
                {
                    updateInfo();
                    updateList();
                }
                else
                {
                    MessageBox.Show(BIG4.fail_reason, "Open Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // The menu state follows BIG4.isOpen rather than the return value of openBIG.
                if (BIG4.isOpen)
                {
                    // Clearing the name makes the next Open dialog start with an empty file box.
                    openFileDialog.FileName = string.Empty;
                    // New and Open are disabled while an archive is open; mnuClose_Click turns
                    // them back on, which limits the form to one archive at a time.
                    mnuNew.Enabled = false;
                    mnuOpen.Enabled = false;
                    mnuSave.Enabled = true;
                    mnuSaveAs.Enabled = true;
                    mnuClose.Enabled = true;
                    mnuExtractAll.Enabled = true;
                    mnutxtRename.Enabled = true;
                    mnuRename.Enabled = true;
                    Text = BIG4.title + BIG4.version + "- (" + BIG4.filename + ")";
                }
            }
        }
        /// <summary>
        /// This method updates the info label with general info about the BIG file.
        /// </summary>
        private void updateInfo()
        {
            // When no archive is open, the label keeps whatever text it already has.
            if (BIG4.isOpen)
            {
                lblBIGInfo.Text = string.Empty;
                StringBuilder str_Info = new StringBuilder();
                // The labels are padded to equal widths so that the values line up in the
                // monospaced Courier New font of lblBIGInfo.
                str_Info.Append(BIG4.header + " Info\r\n");
                str_Info.Append("     Archive Size: " + BIG4.archive_size + "\r\n");
                str_Info.Append("  Number of Files: " + BIG4.number_of_files + "\r\n");
                str_Info.Append("First File Offset: " + BIG4.first_file + "\r\n");
                lblBIGInfo.Text = str_Info.ToString();
            }
        }
        /// <summary>
        /// This method handles the closing of the BIG file.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The folder last used in the folder dialog is copied to Options before the archive is
            // closed.
            Options.lastWorkingDirectory = folderBrowserDialog.SelectedPath;
            BIG4.closeBIG();
        }

        /// <summary>
        /// This method deals with the closing of the program.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so exiting from the menu also goes through
            // Main_FormClosing.
            Close();
        }
        /// <summary>
        /// This method adds the dropped files and folders to the open BIG file.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void lstFiles_DragDrop(object sender, DragEventArgs e)
        {
            if (BIG4.isOpen)
            {
                try
                {
                    // FileDrop data is an array of path strings; the as-cast gives null for any
                    // other data, and such a drop is ignored.
                    Array input = e.Data.GetData(DataFormats.FileDrop) as Array;

                    if (input != null)
                    {
                        BIG4.clearFloaters(false);
                        DirectoryInfo dir = new DirectoryInfo(input.GetValue(0).ToString());

                        // Each dropped item is taken as a folder or a file by what it is on disk.
                        for (int i = 0; i < input.Length; i++)
                        {
                            dir = new DirectoryInfo(input.GetValue(i).ToString());
                            if (dir.Exists)
                            {
                                // A folder is searched recursively. For example, dropping a folder
                                // that holds art\a.tga and data\b.ini adds both files to Floaters
                                // by their full paths.
                                FileInfo[] files = dir.GetFiles("*.*", SearchOption.AllDirectories);
                                for (int j = 0; j < files.Length; j++)
                                {
                                    BIG4.Floaters.Add(new BIG_Entry(files[j].FullName));
                                }
                            }
                            else
                            {
                                // Anything that is not an existing folder is added as a single
                                // file path.
                                BIG4.Floaters.Add(new BIG_Entry(input.GetValue(i).ToString()));
                            }
                        }

                        // An empty folder, for example, adds nothing, so the user sees this
                        // message and the Add dialog never opens.
                        if (BIG4.Floaters.Count < 1)
                        {
                            MessageBox.Show("No files found.", "No Files", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        else
                        {
                            Add add_dialog = new Add();
                            // The Add dialog's numRemove spinner is capped at
                            // BIG4.getMaximumDirs() before the dialog is shown.
                            NumericUpDown removeDirs = add_dialog.Controls["numRemove"] as NumericUpDown;
                            removeDirs.Maximum = BIG4.getMaximumDirs();
                            DialogResult d = add_dialog.ShowDialog();

                            if (d == DialogResult.OK)
                            {
                                // After OK, the virtual path of every entry in Secured is
                                // appended, including entries from earlier drops that are already
                                // listed. For example, with EntryNames holding a\x and Secured
                                // holding a\x and b\y, the list becomes a\x, a\x, b\y before the
                                // Distinct below.
                                for (int i = 0; i < BIG4.Secured.Count; i++)
                                {
                                    BIG4.EntryNames.Add(BIG4.Secured[i].virtualpath);
                                }
                                // Distinct keeps the first occurrence of each name in its original
                                // order. ToList creates a new list object, and updateList then
                                // binds the list box to it.
                                BIG4.EntryNames = BIG4.EntryNames.Distinct().ToList();
                                updateList();
                            }

                        }

                    }
                }
                catch (Exception)
                {
                    // Any exception thrown while reading the drop, searching folders or running
                    // the Add dialog ends here with the same message.
                    MessageBox.Show("One or more of the files and/or folders dropped are in use by another program.", "Files In Use", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

            }
            else
            {
                MessageBox.Show("There is no BIG file to drop new files into.", "Nothing Open", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// This method allows users to drag and drop onto the list box.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void lstFiles_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect, and with None the list box does not raise
            // DragDrop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// This method is fired when user selects a different file in the ListBox.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void lstFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both views are cleared before the selection check, so a change to no selection
            // leaves them blank.
            lblFileInfo.Text = string.Empty;
            pctPreview.Image = null;

            if (lstFiles.SelectedIndex > -1)
            {
                StringBuilder str_FileInfo = new StringBuilder();
                // The list is bound to EntryNames, so SelectedValue is the virtual path string
                // that getEntry looks the entry up by.
                BIG_Entry curFile = BIG4.getEntry((string)lstFiles.SelectedValue);

                if (curFile != null)
                {
                    str_FileInfo.Append("    Index: " + lstFiles.SelectedIndex + "\r\n");
                    str_FileInfo.Append(" Filepath: " + curFile.virtualpath + "\r\n");

                    // An offset of 0 marks an entry that has not been written yet; saveBIG sets
                    // each offset to a position after the header and directory, which is never 0.
                    if (curFile.offset == 0)
                    {
                        str_FileInfo.Append("   Offset: Not in BIG file" + "\r\n");
                    }
                    else
                    {
                        str_FileInfo.Append("   Offset: " + curFile.offset + "\r\n");
                    }

                    str_FileInfo.Append("File Size: " + curFile.length + "\r\n");

                    lblFileInfo.Text = str_FileInfo.ToString();
                    // The rename box is filled with the current path, so an edit starts from the
                    // existing name.
                    mnutxtRename.Text = curFile.virtualpath;

                    byte[] data = BIG4.getBIG_EntryData(curFile);
                    try
                    {
                        // New entries hold the raw file bytes, while stored entries are
                        // RefPack-compressed and are decompressed first. Data that is not an image
                        // makes Image.FromStream throw; the empty catch leaves the preview blank.
                        // GDI+ needs the stream to stay open for the life of the Image, so the
                        // MemoryStream is not disposed here.
                        pctPreview.Image = Image.FromStream(new MemoryStream(curFile.isNew ? data : RefPack.decompressFile(data)));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// This method is fired when user clicks on the Options -> Ask before deleting? menu item.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void mnuAsk_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled the item before Click fires, so Checked is the new
            // state.
            if (mnuAsk.Checked)
            {
                Options.ask_on_delete = true;
            }
            else
            {
                Options.ask_on_delete = false;
            }
        }

        /// <summary>
        /// This method is fired when user clicks on a key while the files ListBox has focus.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void lstFiles_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are handled only while an item is selected, and the only key acted on is
            // Delete.
            if (lstFiles.SelectedIndex > -1)
            {
                bool delete = true;

                if (e.KeyCode == Keys.Delete)
                {
                    // The confirmation box appears only when the Ask on delete option is checked;
                    // otherwise the delete goes ahead at once.
                    if (mnuAsk.Checked)
                    {
                        DialogResult d = MessageBox.Show("Are you sure you want to delete that file?\r\n\r\nDeletes are not saved until you save the BIG file.", "Delete?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (d == DialogResult.No)
                        {
                            delete = false;
                        }
                    }

                    if (delete)
                    {
                        // The index is kept so that a nearby item can be selected after the list
                        // is rebuilt.
                        int current = lstFiles.SelectedIndex;
                        string curFilename = (string)lstFiles.SelectedValue;
                        BIG_Entry curFile = BIG4.getEntry(curFilename);

                        // An entry lives either in Entries (read from the archive) or in Secured
                        // (added but not saved), so both lists are checked. Removing it from
                        // memory only takes effect on disk at the next save.
                        if (BIG4.Entries.Contains(curFile))
                        {
                            BIG4.Entries.Remove(curFile);
                            BIG4.EntryNames.Remove(curFilename);
                        }
                        if (BIG4.Secured.Contains(curFile))
                        {
                            BIG4.Secured.Remove(curFile);
                            BIG4.EntryNames.Remove(curFilename);
                        }

                        updateList();

                        // For example, deleting index 4 of 5 items leaves 4 items, so index 3 is
                        // selected. Deleting the only item leaves none, and the index set is -1,
                        // which clears the selection.
                        if (current > lstFiles.Items.Count - 1)
                        {
                            lstFiles.SelectedIndex = lstFiles.Items.Count - 1;
                        }
                        else
                        {
                            lstFiles.SelectedIndex = current;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// This method is fired when user clicks on the Close menu item.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void mnuClose_Click(object sender, EventArgs e)
        {
            // The list is unbound before its items are cleared, for the same reason as in
            // updateList.
            lstFiles.DataSource = null;
            lstFiles.Items.Clear();
            lblBIGInfo.Text = string.Empty;
            lblFileInfo.Text = string.Empty;
            pctPreview.Image = null;
            // After the display is reset, the archive is closed and the menus go back to the state
            // they have when nothing is open.
            BIG4.closeBIG();
            mnuNew.Enabled = true;
            mnuOpen.Enabled = true;
            mnuSave.Enabled = false;
            mnuSaveAs.Enabled = false;
            mnuClose.Enabled = false;
            mnuExtractAll.Enabled = false;
            mnutxtRename.Text = string.Empty;
            mnutxtRename.Enabled = false;
            mnuRename.Enabled = false;
            Text = BIG4.title + BIG4.version;
        }

        /// <summary>
        /// This method is fired when user clicks on the Options -> Preview Mode -> Normal.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void mnuPreviewNormal_Click(object sender, EventArgs e)
        {
            // Because CheckOnClick toggles the item first, clicking the item that is already
            // checked unchecks it and leaves Options as it was; setPreviewMode then checks it
            // again. The three handlers below follow the same pattern.
            if (mnuPreviewNormal.Checked)
                Options.previewMode = (int)PreviewModes.Normal;

            setPreviewMode();
        }
        /// <summary>
        /// This method is fired when user clicks on the Options -> Preview Mode -> Stretched.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void mnuPreviewStretched_Click(object sender, EventArgs e)
        {
            if (mnuPreviewStretched.Checked)
                Options.previewMode = (int)PreviewModes.Stretched;

            setPreviewMode();
        }
        /// <summary>
        /// This method is fired when user clicks on the Options -> Preview Mode -> Centered.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void mnuPreviewCentered_Click(object sender, EventArgs e)
        {
            if (mnuPreviewCentered.Checked)
                Options.previewMode = (int)PreviewModes.Centered;

            setPreviewMode();
        }
        /// <summary>
        /// This method is fired when user clicks on the Options -> Preview Mode -> Zoomed.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void mnuPreviewZoomed_Click(object sender, EventArgs e)
        {
            if (mnuPreviewZoomed.Checked)
                Options.previewMode = (int)PreviewModes.Zoomed;

            setPreviewMode();
        }

        /// <summary>
        /// This method is fired when user clicks on the context menu Extract option.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void cmsExtract_Click(object sender, EventArgs e)
        {
            if (lstFiles.SelectedIndex >= 0)
            {
                // Entries that were added but not yet saved have no data in the archive, so only
                // stored entries can be extracted.
                if (!BIG4.isSecured((string)lstFiles.SelectedValue))
                {
                    DialogResult d = folderBrowserDialog.ShowDialog();

                    if (d == DialogResult.OK)
                    {
                        FileStream fs;
                        BinaryWriter bw;
                        // Parent-folder parts are left out of the path, so that the file stays in the chosen folder.
                        string file = string.Join("\\", ((string)lstFiles.SelectedValue).Split('\\', '/').Where(part => part != ".."));
                        // The folder part of the path is every part but the last. For example,
                        // art\textures\a.tga gives art\textures\, which is created under the
                        // chosen folder, and the file is written there. Forward slashes in the
                        // name become backslashes through the Split and Join above.
                        string[] parts = file.Split('\\');
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < parts.Length - 1; i++)
                            sb.Append(parts[i] + "\\");
                        // CreateDirectory also creates any missing parent folders, so a single
                        // call covers a deep path.
                        if (!Directory.Exists(folderBrowserDialog.SelectedPath + "\\" + sb.ToString()))
                        {
                            Directory.CreateDirectory(folderBrowserDialog.SelectedPath + "\\" + sb.ToString());
                        }
                        // FileMode.Create replaces any file of the same name already in the chosen
                        // folder.
                        fs = new FileStream(folderBrowserDialog.SelectedPath + "\\" + file, FileMode.Create, FileAccess.Write);
                        bw = new BinaryWriter(fs);
                        // Stored data is RefPack-compressed, so it is decompressed before it is
                        // written out.
                        bw.Write(RefPack.decompressFile(BIG4.getBIG_EntryData(BIG4.getEntry((string)lstFiles.SelectedValue))));
                        bw.Close();
                        fs.Close();

                        MessageBox.Show("Extraction succesful.", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("That file is not in the BIG file. Save it first if you then want to extract it for some reason.", "No Point", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// This method extracts every file stored in the BIG file to a chosen folder.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void mnuExtractAll_Click(object sender, EventArgs e)
        {
            // Extraction needs an open archive with at least one listed name; otherwise only the
            // message is shown.
            if (BIG4.isOpen && lstFiles.Items.Count > 0)
            {
                DialogResult d = folderBrowserDialog.ShowDialog();

                if (d == DialogResult.OK)
                {
                    lblProgress.Text = "Extracting...";
                    pgbLoad.Visible = true;
                    // The bar counts listed names, and that count includes unsaved entries.
                    pgbLoad.Maximum = BIG4.EntryNames.Count;
                    pgbLoad.Value = 0;
                    {
                        FileStream fs;
                        BinaryWriter bw;
                        for (int i = 0; i < BIG4.EntryNames.Count; i++)
                        {
                            // Unsaved entries are skipped, but the bar still moves on for them.
                            if (!BIG4.isSecured(BIG4.EntryNames[i]))
                            {
                                // Parent-folder parts are left out of the path, so that the file stays in the chosen folder.
                                string file = string.Join("\\", BIG4.EntryNames[i].Split('\\', '/').Where(part => part != ".."));
                                string[] parts = file.Split('\\');
                                StringBuilder sb = new StringBuilder();
                                for (int j = 0; j < parts.Length - 1; j++)
                                    sb.Append(parts[j] + "\\");
                                if (!Directory.Exists(folderBrowserDialog.SelectedPath + "\\" + sb.ToString()))
                                {
                                    Directory.CreateDirectory(folderBrowserDialog.SelectedPath + "\\" + sb.ToString());
                                }
                                fs = new FileStream(folderBrowserDialog.SelectedPath + "\\" + file, FileMode.Create, FileAccess.Write);
                                bw = new BinaryWriter(fs);
                                bw.Write(RefPack.decompressFile(BIG4.getBIG_EntryData(BIG4.getEntry(BIG4.EntryNames[i]))));
                                bw.Close();
                                fs.Close();
                            }
                            // The bar shows i and not i + 1, so the line after the loop fills it
                            // to Maximum.
                            pgbLoad.Value = i;
                        }
                    }
                    pgbLoad.Value = pgbLoad.Maximum;
                    MessageBox.Show("Extraction succesful.", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    pgbLoad.Visible = false;
                    pgbLoad.Value = 0;
                    lblProgress.Text = string.Empty;
                }
            }
            else
            {
                MessageBox.Show("Nothing to extract", "No Point", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// This method deals with the new BIG file menu option.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void mnuNew_Click(object sender, EventArgs e)
        {
            // The Save dialog chooses the name for the new archive, which newBIG receives;
            // cancelling leaves BIG4 unchanged.
            DialogResult d = saveFileDialog.ShowDialog();
            if (d == DialogResult.OK)
            {
                BIG4.newBIG(saveFileDialog.FileName);
                updateInfo();
            }

            // Switches the menus and the title to the open-archive state, as after a successful
            // Open.
            if (BIG4.isOpen)
            {
                openFileDialog.FileName = string.Empty;
                mnuNew.Enabled = false;
                mnuOpen.Enabled = false;
                mnuSave.Enabled = true;
                mnuSaveAs.Enabled = true;
                mnuClose.Enabled = true;
                mnuExtractAll.Enabled = true;
                mnutxtRename.Enabled = true;
                mnuRename.Enabled = true;
                Text = BIG4.title + BIG4.version + "- (" + BIG4.filename + ")";
            }
        }
        /// <summary>
        /// This method saves the open BIG file under its current name.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void mnuSave_Click(object sender, EventArgs e)
        {
            // Passing null saves under the current file name through a temporary file.
            saveBIG(null);
            updateInfo();
            updateList();
        }
        /// <summary>
        /// This method saves the open BIG file under a chosen name.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void mnuSaveAs_Click(object sender, EventArgs e)
        {
            DialogResult d = saveFileDialog.ShowDialog();
            if (d == DialogResult.OK)
            {
                saveBIG(saveFileDialog.FileName);
            }
            // The info and the list are refreshed even when the dialog was cancelled.
            updateInfo();
            updateList();
        }
        /// <summary>
        /// This method writes the BIG file with all its entries and reopens it.
        /// </summary>
        /// <param name="str_filename">The string filename.</param>
        public void saveBIG(string str_filename)
        {
            // When saving under the current name, the data is written to a temporary file that
            // then replaces the original; with rename false, it is written straight to the new
            // name.
            bool rename = true;
            string temp_filename = string.Empty;

            if (str_filename == null)
            {
                // Path.ChangeExtension puts ".temp" before the old extension; for example,
                // C:\x\data.big gives C:\x\data.temp.big.
                temp_filename = Path.ChangeExtension(BIG4.filename, ".temp" + Path.GetExtension(BIG4.filename));
            }
            else if (str_filename.Equals(BIG4.filename))
            {
                temp_filename = Path.ChangeExtension(BIG4.filename, ".temp" + Path.GetExtension(BIG4.filename));
            }
            else
            {
                temp_filename = str_filename;
                rename = false;
            }

            // Unsaved entries are merged into Entries so that they get written, and Secured is
            // emptied. Sort orders them by whatever comparison BIG_Entry provides.
            BIG4.Entries.AddRange(BIG4.Secured);
            BIG4.Secured.Clear();
            BIG4.Entries.Sort();

            // The header is the four tag bytes, then the archive size, the file count and the
            // first-file offset. Size and first-file offset start as zero placeholders and are
            // patched once known.
            char[] header = { 'B', 'I', 'G', '4' };
            uint archive_size = 0;
            uint number_of_files = (uint)BIG4.Entries.Count;
            uint first_file = 0;

            // Holds the stream position of each directory record, so that its offset and length
            // can be filled in after the entry's data is written.
            List<uint> entry_filepaths = new List<uint>();
            long entry_filepaths_length = 0;

            FileStream fs = new FileStream(temp_filename, FileMode.Create, FileAccess.Write);
            BinaryWriter bw = new BinaryWriter(fs);

            bw.Write(header);
            bw.Write(archive_size);
            bw.Write(BIG4.ConvertToBigEndianUInt32(number_of_files));
            bw.Write(BIG4.ConvertToBigEndianUInt32(first_file));

            for (int i = 0; i < BIG4.Entries.Count; i++)
            {
                // Each record is written as two zero placeholders for offset and length, followed
                // by the null-terminated virtual path.
                entry_filepaths.Add((uint)fs.Position);
                bw.Write(BIG4.ConvertToBigEndianUInt32(0));
                bw.Write(BIG4.ConvertToBigEndianUInt32(0));
                bw.Write(toCharArray(BIG4.Entries[i].virtualpath));

                // Each record counts as 8 bytes plus the path and its terminator; for a\b.ini that
                // is 8 + 8 = 16.
                entry_filepaths_length += 8 + toCharArray(BIG4.Entries[i].virtualpath).Length;
            }

            // Pads the directory to a multiple of 64. For example, a total of 150 gives 64 - 22 =
            // 42 nul bytes, while a total of 128 gives (64 - 0) % 64 = 0.
            for (int i = 0; i < (64 - entry_filepaths_length % 64) % 64; i++)
            {
                bw.Write('\0');
            }

            uint position;
            // Entry data starts here. This position is written into the first-file field at offset
            // 12, and the stream then returns to it.
            position = (uint)fs.Position;
            fs.Seek(12, SeekOrigin.Begin);
            bw.Write(BIG4.ConvertToBigEndianUInt32(position));
            fs.Seek(position, SeekOrigin.Begin);

            lblProgress.Text = "Saving...";
            pgbLoad.Visible = true;
            pgbLoad.Maximum = BIG4.EntryNames.Count;
            pgbLoad.Value = 0;
            for (int i = 0; i < BIG4.Entries.Count; i++)
            {
                byte[] entry_data;
                // New entries hold raw bytes and are RefPack-compressed here; stored entries
                // already hold compressed data and are copied as they are.
                if (BIG4.Entries[i].isNew)
                {
                    entry_data = RefPack.compressFile(BIG4.getBIG_EntryData(BIG4.Entries[i]));
                }
                else
                {
                    entry_data = BIG4.getBIG_EntryData(BIG4.Entries[i]);
                }
                // Offset and length are set on the in-memory entry before the data is written, and
                // both are then copied into the directory.
                BIG4.Entries[i].offset = (uint)fs.Position;
                BIG4.Entries[i].length = (uint)entry_data.Length;

                bw.Write(entry_data);

                // Each entry is padded to a 64-byte boundary; for example, a length of 100 gets 28
                // nul bytes and a length of 128 gets none.
                for (int j = 0; j < (64 - BIG4.Entries[i].length % 64) % 64; j++)
                {
                    bw.Write('\0');
                }

                // Jumps back to this entry's directory record, fills in its real offset and
                // length, then returns to the end to write the next entry.
                uint temp_pos;
                temp_pos = (uint)fs.Position;
                fs.Seek(entry_filepaths[i], SeekOrigin.Begin);
                bw.Write(BIG4.ConvertToBigEndianUInt32(BIG4.Entries[i].offset));
                bw.Write(BIG4.ConvertToBigEndianUInt32(BIG4.Entries[i].length));
                fs.Seek(temp_pos, SeekOrigin.Begin);

                pgbLoad.Value = i + 1;
                // DoEvents lets the window repaint the progress bar while the save runs on the UI
                // thread.
                Application.DoEvents();
                System.Threading.Thread.Sleep(300);
            }

            // Once all data is written, the total file length goes into the size field at offset
            // 4.
            fs.Seek(4, SeekOrigin.Begin);
            bw.Write((uint)fs.Length);
            bw.Close();
            fs.Close();

            // The open archive is closed before the original file is deleted and the temporary
            // file is moved into its place.
            BIG4.closeBIG();
            if (rename)
            {
                File.Delete(BIG4.filename);
                File.Move(temp_filename, BIG4.filename);
            }
            // Reopening reloads Entries and EntryNames from the file just written, so the offsets
            // shown match the disk.
            if (rename)
            {
                BIG4.openBIG(BIG4.filename);
            }
            else
            {
                // After Save As, the new file becomes the open archive, and the file that was open
                // before is left unchanged.
                BIG4.openBIG(str_filename);
            }
            pgbLoad.Visible = false;
            pgbLoad.Value = 0;
            lblProgress.Text = string.Empty;
        }

        /// <summary>
        /// This method returns the string as a char array ending in a null char.
        /// </summary>
        /// <param name="str_filename">The string filename.</param>
        /// <returns>The char array containing the string.</returns>
        public char[] toCharArray(string str_filename)
        {
            // One extra slot holds the terminator; for example, "a.ini" becomes six chars, the
            // last being '\0'.
            char[] charfilename = new char[str_filename.Length + 1];
            for (int i = 0; i < str_filename.Length; i++)
            {
                charfilename[i] = str_filename[i];
            }
            charfilename[str_filename.Length] = '\x00';
            return charfilename;
        }

        /// <summary>
        /// This method shows the About dialog.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void mnuAbout_Click(object sender, EventArgs e)
        {
            // The About box is modal and centred on the main window.
            About a = new About();
            a.StartPosition = FormStartPosition.CenterParent;
            a.ShowDialog();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This method is fired when a user clicks on the Rename menu item, and renames the selected file.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void mnuRename_Click(object sender, EventArgs e)
        {
            if (lstFiles.SelectedIndex > -1)
            {
                // getEntry is called while EntryNames still holds the old name, so
                // IndexOf(oldname) on the next line still finds it. The new name replaces the old
                // one at the same index, so the list order is kept.
                string oldname = BIG4.EntryNames[BIG4.EntryNames.IndexOf((string)lstFiles.SelectedValue)];
                BIG4.getEntry(oldname).virtualpath = mnutxtRename.Text;
                BIG4.EntryNames[BIG4.EntryNames.IndexOf(oldname)] = mnutxtRename.Text;
                updateList();
            }
        }
        /// <summary>
        /// This method is fired when a key is pressed while the txtbox has focus.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void mnutxtRename_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the rename box does the same as clicking Rename.
            if (e.KeyCode == Keys.Return)
            {
                mnuRename_Click(this, e);
            }
        }

        #endregion

    }
}
