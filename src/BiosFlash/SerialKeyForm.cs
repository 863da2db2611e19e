using System;
using System.Windows.Forms;

namespace BiosFlash
{
    /// <summary>
    /// Asks for the serial number before the main window opens. Only a serial number that the
    /// driver accepts opens BiosFlashForm; any other keeps this form open.
    /// </summary>
    public partial class SerialKeyForm : Form
    {
        epFunction epf = new epFunction();

        public SerialKeyForm()
        {
            InitializeComponent();
        }

        private void OKbutton_Click(object sender, EventArgs e)
        {
            if (!epf.on_press_CheckSeriallNumber_button(SerialNumbertextBox.Text))
            {
                MessageBox.Show(this, "The serial number is wrong!!");
                return;
            }
            // The main window runs modally in place of this one; closing it ends the program.
            this.Hide();
            new BiosFlashForm().ShowDialog();
            this.Close();
        }
    }
}
