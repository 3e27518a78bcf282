using BIG_Manager.Properties;

namespace BIG_Manager
{
    static class Options
    {
        #region Public Properties

        /// <summary>
        /// Whether the user is asked before an entry is deleted; saved with the user settings.
        /// </summary>
        public static bool ask_on_delete
        {
            get { return Settings.Default.ask_on_delete; }
            set { Settings.Default.ask_on_delete = value; Settings.Default.Save(); }
        }

        /// <summary>
        /// The preview mode, one of PreviewModes as an int; saved with the user settings.
        /// </summary>
        public static int previewMode
        {
            get { return Settings.Default.previewMode; }
            set { Settings.Default.previewMode = value; Settings.Default.Save(); }
        }

        /// <summary>
        /// The folder last chosen for extracting; saved with the user settings.
        /// </summary>
        public static string lastWorkingDirectory
        {
            get { return Settings.Default.lastWorkingDirectory; }
            set { Settings.Default.lastWorkingDirectory = value; Settings.Default.Save(); }
        }

        #endregion
    }
}
