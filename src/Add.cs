using System;
using System.IO;
using System.Windows.Forms;

namespace BIG_Manager
{
    public partial class Add : Form
    {
        #region Constructor

        /// <summary>
        /// This constructor initializes the components that need constructing automatically.
        /// </summary>
        public Add()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// This method adds the floaters to the BIG file, their paths less the chosen number of leading folders.
        /// An added path that is already in the BIG file replaces that entry.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The event arguments that are associated with this event, this includes the event type.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int remove = (int)numRemove.Value;

            foreach (BIG_Entry entry in BIG4.Floaters)
            {
                string[] parts = entry.diskpath.Split(Path.DirectorySeparatorChar);
                entry.virtualpath = string.Join("\\", parts, remove, parts.Length - remove);
                BIG4.Entries.RemoveAll(old => old.virtualpath == entry.virtualpath);
                BIG4.Secured.RemoveAll(old => old.virtualpath == entry.virtualpath);
                BIG4.Secured.Add(entry);
            }
        }

        #endregion
    }
}
