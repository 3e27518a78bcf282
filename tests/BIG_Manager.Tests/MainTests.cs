/*
 * Drives the main window end to end through reflection: private handlers of Main are called by
 * name with event args built as WinForms would send them, and private controls are read or set by
 * field name. Dialogs that a handler opens are answered by a timer that polls the open forms,
 * clicks the requested button and records each title in dialogs, so tests can assert which dialogs
 * appeared and in what order. BIG4 is used through static members, so each test gets a fresh temp
 * folder and Main, Dispose closes the archive afterwards, and parallel test runs are turned off
 * for the assembly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BIG_Manager.Tests
{
    /// <summary>
    /// Drives the main window as a user would: handlers are called as the designer wires them,
    /// and the dialogs they open are answered as they appear.
    /// </summary>
    public class MainTests : IDisposable
    {
        private readonly string dir;
        private readonly Main main;
        private readonly List<string> dialogs = new List<string>();
        /// <summary>
        /// Maximum of the Add dialog's NumericUpDown as last seen by the timer, so a test can check
        /// how many leading folders the dialog allows dropping.
        /// </summary>
        private decimal maximumDirs;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts with its own folder and
        /// a newly shown Main.
        /// </summary>
        public MainTests()
        {
            // RefPack runs compress.exe and decompress.exe from the working directory.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            dir = Path.Combine(Path.GetTempPath(), "big-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            main = new Main();
            main.Show();
        }

        /// <summary>
        /// closeBIG runs before the folder is deleted, so the next test starts with no archive
        /// open.
        /// </summary>
        public void Dispose()
        {
            main.Dispose();
            BIG4.closeBIG();
            Directory.Delete(dir, true);
        }

        private T field<T>(string name)
        {
            return field<T>(main, name);
        }

        private static T field<T>(Main form, string name)
        {
            // GetField returns null for an unknown name, so a mistyped field name fails here with
            // NullReferenceException; a wrong T fails the cast.
            return (T)typeof(Main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void call(string method, params object[] args)
        {
            // Exceptions thrown by the handler arrive wrapped in TargetInvocationException.
            typeof(Main).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, args);
        }

        /// <summary>
        /// Answers each dialog that opens while the action runs with the named button, the Add dialog
        /// with the given number of folders to drop. Their titles go to dialogs.
        /// </summary>
        private void answering(Action action, int remove = 0, string answer = "OK")
        {
            // A WinForms timer ticks on the UI thread; a modal ShowDialog runs its own message
            // loop, so ticks keep firing while the handler is blocked in the dialog.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // OpenForms is copied first because clicking a button closes the form and would
                // change the collection during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form == main || !form.Visible)
                        continue;
                    dialogs.Add(form.Text);
                    if (form is Add)
                    {
                        // Maximum is read before Value is set, because NumericUpDown throws
                        // ArgumentOutOfRangeException for a Value above it, e.g. remove 3 with
                        // Maximum 2.
                        maximumDirs = ((NumericUpDown)form.Controls["numRemove"]).Maximum;
                        ((NumericUpDown)form.Controls["numRemove"]).Value = remove;
                    }
                    // Ampersands are stripped so a mnemonic caption such as "&No" matches "No";
                    // First throws if the dialog has no such button.
                    Button button = allControls(form).OfType<Button>().First(b => b.Text.Replace("&", "") == answer);
                    button.PerformClick();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopped even if the action throws, so no later dialog is answered by a stale
                // timer.
                timer.Stop();
            }
        }

        /// <summary>
        /// Depth-first and parent before children, so buttons nested inside panels are found as
        /// well.
        /// </summary>
        private static IEnumerable<Control> allControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in allControls(c))
                    yield return child;
            }
        }

        private void drop(int remove, params string[] paths)
        {
            dropAnswering("OK", remove, paths);
        }

        private void dropAnswering(string answer, int remove, params string[] paths)
        {
            // A FileDrop DataObject holding a string array is the shape WinForms hands a drop of
            // files from the shell.
            var data = new DataObject(DataFormats.FileDrop, paths);
            answering(() => call("lstFiles_DragDrop", main, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)), remove, answer);
        }

        private void keyDown(Keys key)
        {
            call("lstFiles_KeyDown", main, new KeyEventArgs(key));
        }

        private void select(string name)
        {
            // Setting SelectedItem raises SelectedIndexChanged as a click would, which the asserts
            // on lblFileInfo and pctPreview rely on.
            field<ListBox>("lstFiles").SelectedItem = name;
        }

        private string writeFile(string relative, byte[] data)
        {
            string path = Path.Combine(dir, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
            return path;
        }

        private static byte[] repetitive(int size)
        {
            // Each "line N\r\n" is 8 bytes with N cycling 0 to 6, so the text repeats every 56
            // bytes and compresses well; size 100 builds 13 lines, 104 bytes, then trims to 100.
            var text = string.Concat(Enumerable.Range(0, size / 8 + 1).Select(i => "line " + (i % 7) + "\r\n"));
            return System.Text.Encoding.ASCII.GetBytes(text.Substring(0, size));
        }

        private static int depth(string path)
        {
            // Counts separators: a path split into 4 parts gives 3; passed as the folders to drop,
            // it leaves only the dropped item's own name, e.g. data\sub\a.txt for the folder data.
            return path.Split(Path.DirectorySeparatorChar).Length - 1;
        }

        [Fact]
        public void droppedFolderIsSavedCompressedAndExtractsBack()
        {
            byte[] text = repetitive(5000);
            byte[] binary = Enumerable.Range(0, 300).Select(i => (byte)(i * 31)).ToArray();
            writeFile(Path.Combine("in", "data", "sub", "a.txt"), text);
            writeFile(Path.Combine("in", "data", "b.bin"), binary);
            BIG4.newBIG(Path.Combine(dir, "new.big"));

            drop(depth(Path.Combine(dir, "in", "data")), Path.Combine(dir, "in", "data"));

            Assert.Equal(new[] { "data\\b.bin", "data\\sub\\a.txt" }, BIG4.EntryNames.OrderBy(n => n));
            Assert.True(BIG4.isSecured("data\\sub\\a.txt"));
            select("data\\sub\\a.txt");
            Assert.Contains("Offset: Not in BIG file", field<Label>("lblFileInfo").Text);
            // dialogs holds titles from both answering calls in order: the Add dialog of the drop,
            // then the one from extracting an entry not yet in the file.
            answering(() => call("cmsExtract_Click", main, EventArgs.Empty));
            Assert.Equal(new[] { "Add Files", "No Point" }, dialogs);

            // With null the archive is written to the name given to newBIG, which is reopened
            // next.
            main.saveBIG(null);

            Assert.True(BIG4.openBIG(Path.Combine(dir, "new.big")));
            Assert.Equal(2u, BIG4.number_of_files);
            // A stored length below the 5000 input bytes shows the text entry was saved
            // compressed.
            Assert.True(BIG4.getEntry("data\\sub\\a.txt").length < text.Length);
            // No entry's data starts before first_file.
            Assert.All(BIG4.Entries, e => Assert.True(e.offset >= BIG4.first_file));
            call("updateList");
            field<FolderBrowserDialog>("folderBrowserDialog").SelectedPath = Path.Combine(dir, "out");
            Directory.CreateDirectory(Path.Combine(dir, "out"));
            answering(() => call("mnuExtractAll_Click", main, EventArgs.Empty));
            Assert.Equal(text, File.ReadAllBytes(Path.Combine(dir, "out", "data", "sub", "a.txt")));
            Assert.Equal(binary, File.ReadAllBytes(Path.Combine(dir, "out", "data", "b.bin")));

            select("data\\b.bin");
            field<ToolStripTextBox>("mnutxtRename").Text = "..\\up.bin";
            call("mnuRename_Click", main, EventArgs.Empty);
            answering(() => call("mnuExtractAll_Click", main, EventArgs.Empty));
            Assert.Equal(binary, File.ReadAllBytes(Path.Combine(dir, "out", "up.bin")));
        }

        [Fact]
        public void renameDeleteAndSaveAsReachTheSavedFile()
        {
            string one = writeFile("one.txt", repetitive(100));
            string two = writeFile("two.txt", repetitive(200));
            string three = writeFile("three.txt", repetitive(300));
            BIG4.newBIG(Path.Combine(dir, "first.big"));
            // Removing depth(one) folders leaves bare file names; the three files share one
            // folder.
            drop(depth(one), one, two, three);
            main.saveBIG(null);
            // Saving and refreshing gives each entry an offset in the file, which lblFileInfo then
            // shows.
            call("updateList");

            select("one.txt");
            Assert.Contains("Filepath: one.txt", field<Label>("lblFileInfo").Text);
            Assert.Contains("Offset: " + BIG4.getEntry("one.txt").offset, field<Label>("lblFileInfo").Text);
            field<ToolStripTextBox>("mnutxtRename").Text = "folder\\renamed.txt";
            call("mnuRename_Click", main, EventArgs.Empty);
            select("two.txt");
            field<ToolStripMenuItem>("mnuAsk").Checked = true;
            // With mnuAsk checked Delete asks first, and answering No keeps the entry.
            answering(() => keyDown(Keys.Delete), answer: "No");
            Assert.Contains("two.txt", BIG4.EntryNames);
            field<ToolStripMenuItem>("mnuAsk").Checked = false;
            // Unchecked, Delete removes the entry with no dialog.
            keyDown(Keys.Delete);
            // Saving under a new path also makes it the current filename.
            main.saveBIG(Path.Combine(dir, "second.big"));

            Assert.Equal(Path.Combine(dir, "second.big"), BIG4.filename);
            Assert.True(BIG4.openBIG(Path.Combine(dir, "second.big")));
            // Unsorted order: the renamed entry keeps the position one.txt had.
            Assert.Equal(new[] { "folder\\renamed.txt", "three.txt" }, BIG4.EntryNames);
            Assert.Equal(repetitive(100), RefPack.decompressFile(BIG4.getBIG_EntryData(BIG4.getEntry("folder\\renamed.txt"))));
        }

        [Fact]
        public void openFailsWithAReasonForAFileThatIsNotBIG4()
        {
            string notBig = writeFile("not.big", System.Text.Encoding.ASCII.GetBytes("BIGFxxxxxxxxxxxxxxxx"));

            Assert.False(BIG4.openBIG(notBig));
            Assert.NotEmpty(BIG4.fail_reason);
            Assert.False(BIG4.isOpen);
            // A missing file also yields false with a reason rather than an exception.
            Assert.False(BIG4.openBIG(Path.Combine(dir, "missing.big")));
            Assert.NotEmpty(BIG4.fail_reason);
        }

        [Fact]
        public void droppedFilesReplaceEntriesOfTheSamePathAndCancelAddsNothing()
        {
            string deep = writeFile(Path.Combine("in.d", "x.dir", "a.txt"), repetitive(100));
            string shallow = writeFile(Path.Combine("in.d", "b.txt"), repetitive(100));
            // With no archive open the drop shows only "Nothing Open" and never the Add dialog.
            drop(0, shallow);
            Assert.Equal(new[] { "Nothing Open" }, dialogs);

            BIG4.newBIG(Path.Combine(dir, "in.d", "new"));
            // The folder x.dir and b.txt sit in the same folder, so both have this depth, and the
            // dialog's Maximum is expected to equal it.
            drop(depth(shallow), Path.GetDirectoryName(deep), shallow);
            Assert.Equal(depth(shallow), maximumDirs);
            main.saveBIG(null);
            File.WriteAllBytes(shallow, repetitive(50));
            // Dropping b.txt again with new 50-byte content replaces the entry of that path
            // instead of adding a second one.
            drop(depth(shallow), shallow);
            // Cancel on the Add dialog adds nothing, so the count stays 2.
            dropAnswering("Cancel", 0, deep);

            Assert.Equal(new[] { "b.txt", "x.dir\\a.txt" }, BIG4.EntryNames.OrderBy(n => n));
            main.saveBIG(null);
            Assert.Equal(2, BIG4.Entries.Count);
            Assert.Equal(repetitive(50), RefPack.decompressFile(BIG4.getBIG_EntryData(BIG4.getEntry("b.txt"))));
        }

        [Fact]
        public void previewShowsPicturesAndClearsForOtherEntries()
        {
            var png = new MemoryStream();
            new Bitmap(8, 8).Save(png, ImageFormat.Png);
            string picture = writeFile("picture.png", png.ToArray());
            string text = writeFile("text.txt", repetitive(100));
            BIG4.newBIG(Path.Combine(dir, "new.big"));
            drop(depth(picture), picture, text);
            var preview = field<PictureBox>("pctPreview");

            select("picture.png");
            Assert.NotNull(preview.Image);
            main.saveBIG(null);
            call("updateList");
            select("text.txt");
            // A non-picture entry clears the preview, and the picture shows again from the saved
            // archive.
            Assert.Null(preview.Image);
            select("picture.png");
            Assert.NotNull(preview.Image);
        }

        [Fact]
        public void settingsSurviveANewMain()
        {
            field<ToolStripMenuItem>("mnuAsk").Checked = true;
            // Setting Checked does not raise Click, so the handler is called as a click would.
            call("mnuAsk_Click", main, EventArgs.Empty);
            field<ToolStripMenuItem>("mnuPreviewZoomed").Checked = true;
            call("mnuPreviewZoomed_Click", main, EventArgs.Empty);
            field<FolderBrowserDialog>("folderBrowserDialog").SelectedPath = dir;
            main.Close();
            // Reload rereads the stored values, so the next Main sees only what closing the first
            // one persisted.
            Properties.Settings.Default.Reload();

            using (var next = new Main())
            {
                next.Show();
                Assert.True(field<ToolStripMenuItem>(next, "mnuAsk").Checked);
                Assert.True(field<ToolStripMenuItem>(next, "mnuPreviewZoomed").Checked);
                // Zoomed and Normal are exclusive, so Normal comes back unchecked.
                Assert.False(field<ToolStripMenuItem>(next, "mnuPreviewNormal").Checked);
                Assert.Equal(PictureBoxSizeMode.Zoom, field<PictureBox>(next, "pctPreview").SizeMode);
                Assert.Equal(dir, field<FolderBrowserDialog>(next, "folderBrowserDialog").SelectedPath);
            }
            // Reset returns the stored settings to their defaults so later runs start from them.
            Properties.Settings.Default.Reset();
        }
    }
}
