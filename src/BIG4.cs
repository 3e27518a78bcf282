using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace BIG_Manager
{
    static class BIG4
    {
        #region Public Variables

        /// <summary>
        /// The program's title, shown in the window title.
        /// </summary>
        public static string title = "BIG Manager ";

        /// <summary>
        /// The program's version, shown after the title.
        /// </summary>
        public static string version = "v1.0 ";

        /// <summary>
        /// The name of the open BIG file; it stays after closing so that saving can reopen it.
        /// </summary>
        public static string filename = string.Empty;

        /// <summary>
        /// Why the last openBIG call failed.
        /// </summary>
        public static string fail_reason = string.Empty;

        /// <summary>
        /// Whether a BIG file is open.
        /// </summary>
        public static bool isOpen = false;

        /// <summary>
        /// The header of the open BIG file.
        /// </summary>
        public static string header = string.Empty;

        /// <summary>
        /// The archive size written in the header.
        /// </summary>
        public static uint archive_size = 0;

        /// <summary>
        /// The number of files written in the header.
        /// </summary>
        public static uint number_of_files = 0;

        /// <summary>
        /// The offset of the first file's data, written in the header.
        /// </summary>
        public static uint first_file = 0;

        /// <summary>
        /// The entries stored in the BIG file.
        /// </summary>
        public static List<BIG_Entry> Entries = new List<BIG_Entry>();

        /// <summary>
        /// The entries added to the BIG file and not saved yet.
        /// </summary>
        public static List<BIG_Entry> Secured = new List<BIG_Entry>();

        /// <summary>
        /// The dropped entries waiting for the Add dialog.
        /// </summary>
        public static List<BIG_Entry> Floaters = new List<BIG_Entry>();

        /// <summary>
        /// The paths of all entries, as the file list shows them.
        /// </summary>
        public static List<string> EntryNames = new List<string>();

        #endregion

        #region Private Variables

        /// <summary>
        /// The open BIG file, read from while it is open.
        /// </summary>
        private static FileStream stream;

        #endregion

        #region Public Methods

        /// <summary>
        /// This method opens a BIG file and reads its header and index.
        /// </summary>
        /// <param name="str_filename">The filename of the BIG file.</param>
        /// <returns>Whether the BIG file was opened; fail_reason says why not.</returns>
        public static bool openBIG(string str_filename)
        {
            closeBIG();
            try
            {
                stream = new FileStream(str_filename, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(stream);

                string str_header = Encoding.ASCII.GetString(br.ReadBytes(4));
                if (!str_header.Equals("BIG4"))
                {
                    fail_reason = "The file is not a BIG4 file.";
                    closeBIG();
                    return false;
                }

                header = str_header;
                archive_size = br.ReadUInt32();
                number_of_files = ConvertToBigEndianUInt32(br.ReadUInt32());
                first_file = ConvertToBigEndianUInt32(br.ReadUInt32());

                for (uint i = 0; i < number_of_files; i++)
                {
                    BIG_Entry entry = new BIG_Entry();
                    entry.offset = ConvertToBigEndianUInt32(br.ReadUInt32());
                    entry.length = ConvertToBigEndianUInt32(br.ReadUInt32());

                    List<byte> path = new List<byte>();
                    for (byte b = br.ReadByte(); b != 0; b = br.ReadByte())
                    {
                        path.Add(b);
                    }
                    entry.virtualpath = Encoding.UTF8.GetString(path.ToArray());

                    Entries.Add(entry);
                    EntryNames.Add(entry.virtualpath);
                }
            }
            catch (Exception e)
            {
                fail_reason = e.Message;
                closeBIG();
                return false;
            }

            filename = str_filename;
            isOpen = true;
            return true;
        }

        /// <summary>
        /// This method starts a new, empty BIG file, written when it is saved.
        /// </summary>
        /// <param name="str_filename">The filename of the new BIG file.</param>
        public static void newBIG(string str_filename)
        {
            closeBIG();
            filename = str_filename;
            header = "BIG4";
            isOpen = true;
        }

        /// <summary>
        /// This method closes the BIG file and empties the lists of entries.
        /// </summary>
        public static void closeBIG()
        {
            if (stream != null)
            {
                stream.Close();
                stream = null;
            }
            Entries = new List<BIG_Entry>();
            Secured = new List<BIG_Entry>();
            Floaters = new List<BIG_Entry>();
            EntryNames = new List<string>();
            header = string.Empty;
            archive_size = 0;
            number_of_files = 0;
            first_file = 0;
            isOpen = false;
        }

        /// <summary>
        /// This method finds an entry by its path.
        /// </summary>
        /// <param name="name">The path of the entry.</param>
        /// <returns>The entry in the BIG file or added to it, or null.</returns>
        public static BIG_Entry getEntry(string name)
        {
            BIG_Entry entry = Entries.Find(e => e.virtualpath == name);
            return entry ?? Secured.Find(e => e.virtualpath == name);
        }

        /// <summary>
        /// This method tells whether an entry was added and not saved yet.
        /// </summary>
        /// <param name="name">The path of the entry.</param>
        /// <returns>Whether the entry is in Secured.</returns>
        public static bool isSecured(string name)
        {
            return Secured.Exists(e => e.virtualpath == name);
        }

        /// <summary>
        /// This method reads an entry's data.
        /// </summary>
        /// <param name="entry">The entry.</param>
        /// <returns>The data from the BIG file, or from its file on disk for a new entry.</returns>
        public static byte[] getBIG_EntryData(BIG_Entry entry)
        {
            if (entry.isNew)
            {
                return File.ReadAllBytes(entry.diskpath);
            }
            stream.Seek(entry.offset, SeekOrigin.Begin);
            return new BinaryReader(stream).ReadBytes((int)entry.length);
        }

        /// <summary>
        /// This method swaps the bytes of a value, converting it between little-endian and big-endian.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The value with its bytes in the other order.</returns>
        public static uint ConvertToBigEndianUInt32(uint value)
        {
            return (value >> 24) | ((value >> 8) & 0xFF00) | ((value << 8) & 0xFF0000) | (value << 24);
        }

        /// <summary>
        /// This method empties the dropped entries waiting for the Add dialog.
        /// </summary>
        /// <param name="clearSecured">Whether the added entries not saved yet are dropped too.</param>
        public static void clearFloaters(bool clearSecured)
        {
            Floaters.Clear();
            if (clearSecured)
            {
                Secured.Clear();
            }
        }

        /// <summary>
        /// This method finds how many leading folders can be dropped from every floater's path.
        /// </summary>
        /// <returns>The most folders that still leave each floater's file name.</returns>
        public static int getMaximumDirs()
        {
            int maximum = int.MaxValue;
            foreach (BIG_Entry entry in Floaters)
            {
                maximum = Math.Min(maximum, entry.diskpath.Split(Path.DirectorySeparatorChar).Length - 1);
            }
            return maximum;
        }

        #endregion
    }
}
