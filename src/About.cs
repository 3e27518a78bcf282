using System.Windows.Forms;

namespace BIG_Manager
{
    public partial class About : Form
    {
        #region Constructor

        /// <summary>
        /// This constructor initializes the components and shows the program's title and version.
        /// </summary>
        public About()
        {
            InitializeComponent();
            lblTitle.Text = BIG4.title + BIG4.version;
        }

        #endregion
    }
}
