using System;
using System.Windows.Forms;

namespace BiosFlash
{
    /// <summary>
    /// Lets the user choose the flash ROM blocks to write. The values are the bits of the
    /// flash_area mask, the bit numbers of epConsole's FlashBlock.
    /// </summary>
    public partial class FlashBlockConfirmForm : Form
    {
        private const int BOOT_BLOCK = 1;
        private const int DMI_ESCD_BLOCK = 2;
        private const int MAIN_BLOCK = 4;

        /// <summary>
        /// After OK the OR of the checked blocks, 0 when none is checked; -1 after Cancel or
        /// closing.
        /// </summary>
        public int flash_block_area = -1;

        public FlashBlockConfirmForm()
        {
            InitializeComponent();
            SetDefaultBlocks();
        }

        /// <summary>
        /// Checks every block the dialog shows. Visible reads false before the dialog is shown,
        /// so all three are checked.
        /// </summary>
        public void CheckAllVisableBlocks()
        {
            BootBlockcheckBox.Checked = DMIESCDBlockcheckBox.Checked = MainBlockcheckBox.Checked = true;
        }

        public void DisableDefaultButton()
        {
            Defaultbutton.Enabled = false;
        }

        /// <summary>
        /// The default selection is the main block alone, as the command line writes it.
        /// </summary>
        private void SetDefaultBlocks()
        {
            BootBlockcheckBox.Checked = DMIESCDBlockcheckBox.Checked = false;
            MainBlockcheckBox.Checked = true;
        }

        private void Defaultbutton_Click(object sender, EventArgs e)
        {
            SetDefaultBlocks();
        }

        private void OKbutton_Click(object sender, EventArgs e)
        {
            flash_block_area = 0;
            if (BootBlockcheckBox.Checked)
                flash_block_area |= BOOT_BLOCK;
            if (DMIESCDBlockcheckBox.Checked)
                flash_block_area |= DMI_ESCD_BLOCK;
            if (MainBlockcheckBox.Checked)
                flash_block_area |= MAIN_BLOCK;
        }

        private void FlashBlockConfirmForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel and every other way of closing leave no selection.
            if (this.DialogResult != DialogResult.OK)
            {
                flash_block_area = -1;
            }
        }
    }
}
