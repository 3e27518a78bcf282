using System;
using System.IO;

namespace BIG_Manager
{
    public class BIG_Entry : IComparable<BIG_Entry>
    {
        #region Public Variables

        /// <summary>
        /// The path of the entry inside the BIG file, its folders separated by '\'.
        /// </summary>
        public string virtualpath;

        /// <summary>
        /// The offset of the entry's data in the BIG file, 0 while it is not in the BIG file.
        /// </summary>
        public uint offset;

        /// <summary>
        /// The length of the entry's data.
        /// </summary>
        public uint length;

        /// <summary>
        /// Whether the entry's data comes from a file on disk rather than from the BIG file.
        /// </summary>
        public bool isNew;

        /// <summary>
        /// The file on disk that a new entry's data comes from.
        /// </summary>
        public string diskpath;

        #endregion

        #region Constructors

        /// <summary>
        /// This constructor makes an empty entry, filled in when the BIG file is read.
        /// </summary>
        public BIG_Entry()
        {
        }

        /// <summary>
        /// This constructor makes a new entry for a file on disk.
        /// </summary>
        /// <param name="path">The path of the file on disk.</param>
        public BIG_Entry(string path)
        {
            diskpath = path;
            virtualpath = path;
            isNew = true;
            offset = 0;
            length = (uint)new FileInfo(path).Length;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This method orders entries by their virtual path.
        /// </summary>
        /// <param name="other">The entry to compare with.</param>
        /// <returns>Less than, equal to or more than zero as this entry sorts before, with or after the other.</returns>
        public int CompareTo(BIG_Entry other)
        {
            return string.CompareOrdinal(virtualpath, other.virtualpath);
        }

        #endregion
    }
}
