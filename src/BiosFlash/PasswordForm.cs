using System;
using System.Windows.Forms;

namespace BiosFlash
{
    /// <summary>
    /// The About box: the program's name and the version that BiosFlashForm sets before showing
    /// it.
    /// </summary>
    public partial class PasswordForm : Form
    {
        public string g_biosflash_version = "";

        public PasswordForm()
        {
            InitializeComponent();
        }

        private void PasswordForm_Load(object sender, EventArgs e)
        {
            this.labelVersion.Text = "Version " + g_biosflash_version;
        }
    }
}
