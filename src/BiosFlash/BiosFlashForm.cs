/*
 * Runs a windowed front end for reading and writing the board's BIOS flash through the epf object:
 * at load it opens the API and shows the ROM details, and on close it closes the API again. The
 * Open and Save buttons pick a file, store its name in epf as UTF-16 bytes, set a busy flag and
 * start a worker thread on ThreadProc, which runs the update or backup through epf. The worker
 * hands list, message-box and button changes to the window's thread, while epf's progress arrives
 * as window messages that DefWndProc turns into percentages. g_exit_is_ok, cleared by the worker,
 * holds off closing and exiting until the operation ends.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Reflection;

namespace BiosFlash
{
    public partial class BiosFlashForm : Form
    {
        /// <summary>
        /// Dialog shown by the About button; UpdateVersionInfo hands it the program version before
        /// it is first shown.
        /// </summary>
        PasswordForm pwd_form = new PasswordForm();
        /// <summary>
        /// Single epf instance used for every hardware call; image_file_name is set on it by a
        /// click handler before each worker run.
        /// </summary>
        epFunction epf = new epFunction();
        /// <summary>
        /// Block-selection dialog kept for the form's lifetime; its flash_block_area after
        /// ShowDialog decides whether an update goes ahead and is passed unchanged to the flash
        /// call.
        /// </summary>
        FlashBlockConfirmForm fbc = new FlashBlockConfirmForm();

        private const bool DEFAULT_ACTION = false;
        public const int WM_USER = 0x400;
        /// <summary>
        /// Message ids handed to epf with the form; DefWndProc turns messages with these ids into
        /// percentages on the backup and update bars.
        /// </summary>
        private const int WM_BIOS_SAVE_TO_FILE = WM_USER + 4;
        private const int WM_SAVE_BIN_FILE_AS_FLASH_ROM = WM_USER + 5;
        private Thread flash_thread;
        private string g_current_ap_path = "";
        /// <summary>
        /// False while the worker runs an operation; FormClosing and the Exit button refuse to
        /// close until ThreadProc sets it back.
        /// </summary>
        private bool g_exit_is_ok = true;
        /// <summary>
        /// Busy flags set by the click handlers before the worker starts and cleared by ThreadProc
        /// afterwards; a click while its flag is set only shows a warning.
        /// </summary>
        private bool g_load_prog_and_save_2_file;
        private bool g_save_bin_file_as_flash_rom;
        /// <summary>
        /// Vendor code read by GetBiosInformation: 0x0001 presets the block dialog, and 0x0000
        /// permits a forced flash when loading the image returns code 2.
        /// </summary>
        private uint gBIOSVendor;
        public BiosFlashForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs on flash_thread. Each branch disables the other operation's button, runs its
        /// operation, re-enables the button and clears its flag, so the matching click handler
        /// accepts a new request afterwards.
        /// </summary>
        public void ThreadProc()
        {
            if (g_load_prog_and_save_2_file)
            {
                g_exit_is_ok = false;  
                // Disables the other operation's button so a flash cannot start while the backup
                // runs. The worker's changes to the controls are made on the window's thread.
                Invoke(new MethodInvoker(delegate { SaveBinFileAsFlashRombutton.Enabled = false; }));
                LoadProgAndSave2File();
                Invoke(new MethodInvoker(delegate { SaveBinFileAsFlashRombutton.Enabled = true; }));
                g_load_prog_and_save_2_file = false;
            }
            if (g_save_bin_file_as_flash_rom)
            {             
                Invoke(new MethodInvoker(delegate { LoadProgAndSave2Filebutton.Enabled = false; }));
                // Code 0 flashes at once; code 2 flashes only for vendor 0x0000 after the user
                // confirms; code 1 (cancel) and any other code end the branch without flashing.
                int return_code = LoadFile2BufAndGetFileCheckSum();
                g_exit_is_ok = false;
                if (return_code == 0)
                {
                    SaveBinFileAsFlashRom();
                }
                else if ((return_code == 2) && (gBIOSVendor == 0x0000 ) )
                {
                    if (DialogResult.OK == ShowMessageBox("Do you want force to burning ROM?", "", MessageBoxButtons.OKCancel))
                        SaveBinFileAsFlashRom();
                }
                Invoke(new MethodInvoker(delegate { LoadProgAndSave2Filebutton.Enabled = true; }));
                g_save_bin_file_as_flash_rom = false;
                
            }
            // Set again once the branch is done, which lets the form close and the application
            // exit.
            g_exit_is_ok = true;
            flash_thread.Abort(); // finish thread.
            GC.Collect();
        }
        
        /// <summary>
        /// Shows the dialog modally over this form; the method returns true however the dialog was
        /// closed.
        /// </summary>
        private bool GetPassword()
        {
            pwd_form.ShowDialog(this);
            return true;
        }

        private void on_press_ClearMsgBoxbutton_button()
        {
            this.listBoxHistoryRecord.Items.Clear();
        }

        /// <summary>
        /// Runs on the worker: resets and shows the backup bar, runs the backup through epf while
        /// its progress arrives as WM_BIOS_SAVE_TO_FILE, then logs the outcome and hides the bar
        /// again. A false result covers both cancellation and failure, which share one log line.
        /// </summary>
        private bool LoadProgAndSave2File()
        {
            AddListBoxItemAndScrollDown("Backup BIOS...");  
            Invoke(new MethodInvoker(delegate
            {
                this.LoadAndSave2FileprogressBar.Value = 0;
                this.LoadAndSave2FileProgress_label.Text = "0%";
                this.LoadAndSave2FileProgress_label.Visible = true;
            }));
           
            bool result = false;
            if (result = epf.on_press_LoadProgAndSave2File_button(1, WM_BIOS_SAVE_TO_FILE, this))
            {
                AddListBoxItemAndScrollDown("Backup BIOS is successful.");
                ShowMessageBox("Backup BIOS is successful.", "", MessageBoxButtons.OK);
            }
            else
            {
                AddListBoxItemAndScrollDown("Cancel or Backup BIOS is fail!!");
            }
            Invoke(new MethodInvoker(delegate
            {
                this.LoadAndSave2FileProgress_label.Visible = false;
                this.LoadAndSave2FileprogressBar.Value = 0;
            }));
            
            return result;
        }
        
        /// <summary>
        /// Fills the four BIOS labels and gBIOSVendor from epf. On failure only a message box
        /// appears; the labels and vendor still take whatever the call left in the variables,
        /// starting from empty strings and 0.
        /// </summary>
        private void GetBiosInformation()
        {
            uint pbios_vendor = 0;
            string pBuildDate = "";
            string prom_type = "";
            string prom_id = "";
            string pbios_version = "";
            if (!epf.on_press_GetBiosInformation_button(2, ref pbios_vendor, ref pBuildDate, ref prom_type, ref  prom_id, ref pbios_version))
            {
                MessageBox.Show(this, "Fail to get BIOS Build Date, ROM Type and ROM ID!!"); 
            }
            this.gBIOSVendor = pbios_vendor;
            this.ROMTypetextBox.Text = prom_type;
            this.ROMIDtextBox.Text = prom_id;
            this.BIOSVersiontextBox.Text = pbios_version;
            this.BuildDatetextBox.Text = pBuildDate;
        }

        /// <summary>
        /// Loads the chosen image through epf and logs by code: 0 is success with the checksum, 1
        /// is cancellation, anything else is failure. The code is returned unchanged so ThreadProc
        /// can decide whether to flash.
        /// </summary>
        private int LoadFile2BufAndGetFileCheckSum()
        {
            uint pbinary_file_checksum = 0;
            AddListBoxItemAndScrollDown("BIOS's binary file is loading now...");         
            int return_code = epf.on_press_LoadFile2BufAndGetFileCheckSum_button(1, ref pbinary_file_checksum, this);

            if ( return_code == 0 )
            { 
                // Hex without a prefix: a checksum of 0x3A4B5F is logged as 3a4b5f.
                AddListBoxItemAndScrollDown("BIOS's binary file is OK; file check sum :"+Convert.ToString((long) pbinary_file_checksum, 16));
            }
            else if (return_code == 1)
            {
                AddListBoxItemAndScrollDown("Cancellation!!");
            }
            else
            {
                AddListBoxItemAndScrollDown("Binary file is loading fail!!");
            }
            
            return return_code;
        }
        
        /// <summary>
        /// Returns 0 with file_name set when a file is chosen, 1 on cancel, 2 after an exception
        /// and 3 when the chosen file's folder does not exist; file_name is already overwritten in
        /// that last case. Callers stop on any nonzero code. The dialog opens in the executable's
        /// folder.
        /// </summary>
        private int OpenAFile(ref string file_name, string filter)
        {
            int return_code = 0;

            try
            {
                OpenFileDialog Dlg = new OpenFileDialog();
                Dlg.InitialDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                Dlg.Filter = filter;
                Dlg.FilterIndex = 1;
                Dlg.RestoreDirectory = true;

                if (Dlg.ShowDialog(this) == DialogResult.OK)
                {
                    return_code = 0;
                    file_name = Dlg.FileName;
                    string file_path = Path.GetDirectoryName(file_name);
                    if (!Directory.Exists(file_path))
                    {
                        MessageBox.Show( "Directory is incorrect!!");
                        return_code = 3;
                    }
                }
                else
                {
                    return_code = 1; // Cancel button is pressed or can not open this dialog.  
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show( ex.ToString(), "An error occurred!");
                return_code = 2;
            }
            return return_code;
        }

        /// <summary>
        /// Same return codes and behaviour as OpenAFile, but with a save dialog for the backup
        /// target.
        /// </summary>
        private int SaveAFile(ref string file_name, string filter)
        {
            int return_code = 0;

            try
            {
                SaveFileDialog Dlg = new SaveFileDialog();
                Dlg.InitialDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                Dlg.Filter = filter;
                Dlg.FilterIndex = 1;
                Dlg.RestoreDirectory = true;

                if (Dlg.ShowDialog(this) == DialogResult.OK)
                {
                    return_code = 0;
                    file_name = Dlg.FileName;
                    string file_path = Path.GetDirectoryName(file_name);
                    if (!Directory.Exists(file_path))
                    {
                        MessageBox.Show("Directory is incorrect!!");
                        return_code = 3;
                    }
                }
                else
                {
                    return_code = 1; // Cancel button is pressed or can not open this dialog.  
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "An error occurred!");
                return_code = 2;
            }
            return return_code;
        }

        /// <summary>
        /// Passes the assembly's four-part version string to the About dialog.
        /// </summary>
        private void UpdateVersionInfo()
        {
            Assembly assy = System.Reflection.Assembly.GetAssembly(GetType());
            AssemblyName an = assy.GetName();
            pwd_form.g_biosflash_version = an.Version.ToString();       
        }
        /// <summary>
        /// Stores the executable's folder without a trailing separator, the platform's own. For
        /// example, "C:\Tools\BiosFlash.exe" gives "C:\Tools".
        /// </summary>
        private void GetCurrentAPLocation()
        {
            int separator_index = System.Reflection.Assembly.GetExecutingAssembly().Location.LastIndexOf(Path.DirectorySeparatorChar);
            g_current_ap_path = System.Reflection.Assembly.GetExecutingAssembly().Location.Substring(0, separator_index);
        }
        
        /// <summary>
        /// Clears the sample history lines and the 25% preview that the designer gives the update
        /// bar, so both bars start at 0% with their labels hidden.
        /// </summary>
        private void UIInitialize()
        {
            listBoxHistoryRecord.Items.Clear();
            this.SaveFileAsFlashRomProgress_label.Visible = LoadAndSave2FileProgress_label.Visible = false;
            this.SaveAsFlashRomprogressBar.Value = LoadAndSave2FileprogressBar.Value = 0;
            this.SaveFileAsFlashRomProgress_label.Text = LoadAndSave2FileProgress_label.Text = "0%";
        }
       
        /// <summary>
        /// Order matters: the API must open first, since GetBiosInformation queries it; if opening
        /// fails, the application exits before any other step runs.
        /// </summary>
        private void BiosFlashForm_Load(object sender, EventArgs e)
        {
            if (!epf.on_press_InitializeOpen_button(1))
            {
                MessageBox.Show(this, "Initial API is fail!!");
                Application.Exit();
                return;
            }          
            GetCurrentAPLocation();
            GetBiosInformation();
            UpdateVersionInfo();
            UIInitialize();             
        }

        /// <summary>
        /// Opens the API again; unlike at load, the result is not checked here.
        /// </summary>
        private void InitializeOpenbutton_Click(object sender, EventArgs e)
        {
            epf.on_press_InitializeOpen_button(1);
        }

        private void InitializeClosebutton_Click(object sender, EventArgs e)
        {
            if (!epf.on_press_InitializeClose_button(1))
            {
                MessageBox.Show(this, "API can not be closed!!");
            }
        }

        /// <summary>
        /// Picks an image, stores its name in epf, asks which flash blocks to write and only then
        /// starts the worker. Leaving the file dialog, selecting no block (0) or cancelling the
        /// block dialog (-1) returns without flashing.
        /// </summary>
        private void SaveBinFileAsFlashRombutton_Click(object sender, EventArgs e)
        {
            if (!g_save_bin_file_as_flash_rom)
            {
                string filename = "";
                string ffilter = "All Binary files (*.bin)|*.bin|All files (*.*)|*.*";        
                if ( OpenAFile(ref filename,ffilter) != 0 )
                {
                    return ;
                }
                // The name goes to epf as UTF-16 bytes, two per character, in a buffer 100 bytes
                // longer whose tail stays zero: C:\a.bin gives 16 bytes in a 116-byte array.
                UnicodeEncoding ue = new UnicodeEncoding();
                Byte[] temp_byte = ue.GetBytes(filename);
                this.epf.image_file_name = new byte[(temp_byte.Length + 100)];
                for (int i = 0; i < temp_byte.Length; i++)
                    this.epf.image_file_name[i] = temp_byte[i];
				// For vendor 0x0001 the block dialog opens with every visible block checked and
				// its default button disabled.
				if (this.gBIOSVendor == 0x0001)
                {
					fbc.CheckAllVisableBlocks();
					fbc.DisableDefaultButton();
                }
                fbc.ShowDialog(this);
                if (fbc.flash_block_area == 0x00000000)
                {
                    MessageBox.Show("No anyone flash area has been selected!!");
                    return;
                }
                if (fbc.flash_block_area == -1)  // In case of clicking Cancel button 
                {
                    return;
                }

                // The flag must be set before the thread starts, since ThreadProc reads it to
                // choose the operation.
                g_save_bin_file_as_flash_rom = true;
                /* Start the thread to enable Processbar */
                flash_thread = new Thread(new ThreadStart(ThreadProc));
                flash_thread.Start();
            }
            else
            {
                MessageBox.Show(this, "Warning!! It is flashing now, please wait...");
            }
        }
        
        /// <summary>
        /// Runs on the worker after the image has loaded: resets the update bar, flashes the blocks
        /// chosen in fbc while progress arrives as WM_SAVE_BIN_FILE_AS_FLASH_ROM, and on success
        /// offers in turn to load BIOS defaults and to reboot. Each offer is independent, and a
        /// failure in either is only reported.
        /// </summary>
        private bool SaveBinFileAsFlashRom()
        {
            AddListBoxItemAndScrollDown("BIOS is Updating now...");
            Invoke(new MethodInvoker(delegate
            {
                this.SaveAsFlashRomprogressBar.Value = 0;
                this.SaveFileAsFlashRomProgress_label.Text = "0%";
                this.SaveFileAsFlashRomProgress_label.Visible = true;
            }));
            bool result = false;
            if (result = epf.on_press_SaveBinFileAsFlashRom_button(1, WM_SAVE_BIN_FILE_AS_FLASH_ROM, this, fbc.flash_block_area))
            {
                AddListBoxItemAndScrollDown("Updating BIOS is OK.");  
                ShowMessageBox("Updating BIOS is OK.", "", MessageBoxButtons.OK);
                if (result)
                {
                    if (DialogResult.OK == ShowMessageBox("Do you want to load BIOS default?", "Default Setting", MessageBoxButtons.OKCancel))
                    {
                        if (!epf.on_press_LoadCMOSDefault())
                            ShowMessageBox("Load BIOS default is fail!!", "", MessageBoxButtons.OK);
                    }

                    if (DialogResult.OK == ShowMessageBox("If you want bring update BIOS into effect right now, you must reboot OS, Do you want to do this?", "Reboot OS", MessageBoxButtons.OKCancel))
                    {
                        if (!epf.on_Reboot_OS())
                            ShowMessageBox("Reboot OS is fail!!", "", MessageBoxButtons.OK);
                    }
                }
            }
            else
            {
                AddListBoxItemAndScrollDown("Updating BIOS is fail!!"); 
                ShowMessageBox("Updating BIOS is fail!!", "", MessageBoxButtons.OK);
            }
            Invoke(new MethodInvoker(delegate
            {
                this.SaveFileAsFlashRomProgress_label.Visible = false;
                this.SaveAsFlashRomprogressBar.Value = 0;
            }));
            
            return result;
        }
        
        /// <summary>
        /// Turns epf's progress messages into WParam as a percentage of LParam, capped at the bar's
        /// maximum: 3 of 8 gives 37.5, truncated to 37%. Other messages go to the base handler.
        /// This runs on the window's thread, so the controls are changed directly.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            int value = 0;
            switch (m.Msg)
            {
                case WM_BIOS_SAVE_TO_FILE:
                    value = (int)(((long)m.WParam * 100.0) / (long)m.LParam);
                    if (value > LoadAndSave2FileprogressBar.Maximum)
                    {
                        value = LoadAndSave2FileprogressBar.Maximum;
                    }
                    this.LoadAndSave2FileProgress_label.Text = Convert.ToString(value) + "%";
                    // Refresh paints the new percentage at once instead of waiting for a later
                    // paint.
                    LoadAndSave2FileProgress_label.Refresh();
                    LoadAndSave2FileprogressBar.Value = value;
                    break;
                case WM_SAVE_BIN_FILE_AS_FLASH_ROM:
                    value = (int)(((long)m.WParam * 100.0) / (long)m.LParam);
                    if (value > SaveAsFlashRomprogressBar.Maximum)
                    {
                        value = SaveAsFlashRomprogressBar.Maximum;
                    }
                    this.SaveFileAsFlashRomProgress_label.Text = Convert.ToString(value) + "%";
                    this.SaveFileAsFlashRomProgress_label.Refresh();
                    SaveAsFlashRomprogressBar.Value = value;                 
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Loads the image without flashing, on the window's thread rather than the worker.
        /// </summary>
        private void LoadFile2BufAndGetFileCheckSumbutton_Click(object sender, EventArgs e)
        {
            LoadFile2BufAndGetFileCheckSum();
        }

        /// <summary>
        /// Backup counterpart of the update click: picks the target file, stores its name in epf
        /// the same way and starts the worker with the backup flag set.
        /// </summary>
        private void LoadProgAndSave2Filebutton_Click(object sender, EventArgs e)
        {
            if (!g_load_prog_and_save_2_file)
            {
                string filename = "";
                string ffilter = "All Binary files (*.bin)|*.bin|All files (*.*)|*.*";
                if (SaveAFile(ref filename, ffilter) != 0)
                {
                    return;
                }
                UnicodeEncoding ue = new UnicodeEncoding();
                Byte[] temp_byte = ue.GetBytes(filename);
                this.epf.image_file_name = new byte[(temp_byte.Length + 100)];
                for (int i = 0; i < temp_byte.Length; i++)
                    this.epf.image_file_name[i] = temp_byte[i];

                g_load_prog_and_save_2_file = true;
                /* Start the thread to enable Processbar */
                flash_thread = new Thread(new ThreadStart(ThreadProc));
                flash_thread.Start();
            }
            else
            {
                MessageBox.Show(this, "Warning!! It is backuping Flash ROM now, please wait...");
            }
        }

        private void ClearMsgBoxbutton_Click(object sender, EventArgs e)
        {
            on_press_ClearMsgBoxbutton_button();
        }

        private void BiosFlashForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused, as Exit is, while a backup or flash is in progress; otherwise the
            // API opened in BiosFlashForm_Load is closed when the form closes.
            if (!g_exit_is_ok)
            {
                MessageBox.Show(this, "Warning!!, You can not close this application now!!");
                e.Cancel = true;
                return;
            }
            epf.on_press_InitializeClose_button(1);
        }
        private void AddListBoxItemAndScrollDown(string item)
        {
            // The worker thread hands the item to the window's thread: under Mono, scrolling the
            // list from another thread waits for an X event that the window's thread takes.
            if (listBoxHistoryRecord.InvokeRequired)
            {
                listBoxHistoryRecord.Invoke(new Action<string>(AddListBoxItemAndScrollDown), item);
                return;
            }
            listBoxHistoryRecord.Items.Add(item);
            // Selecting the newest item scrolls the list down to it.
            listBoxHistoryRecord.SelectedIndex = (listBoxHistoryRecord.Items.Count - 1);
        }
        private DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons)
        {
            // The worker thread's message boxes are shown on the window's thread too: under Mono,
            // two threads painting at once crash the program or hang it in X.
            if (InvokeRequired)
            {
                // The calling thread waits until the box closes and gets its result back through
                // Invoke.
                return (DialogResult)Invoke(new Func<string, string, MessageBoxButtons, DialogResult>(ShowMessageBox), text, caption, buttons);
            }
            return MessageBox.Show(this, text, caption, buttons);
        }

        private void Exitbutton_Click(object sender, EventArgs e)
        {
            if (!g_exit_is_ok)
            {
                MessageBox.Show(this, "Warning!!, You can not close this application now!!");
                return;
            }
            // A running worker is aborted before the application exits.
            if (flash_thread != null && flash_thread.IsAlive)
            {
                flash_thread.Abort();
            }
            /* Close */
            Application.Exit();
        }

        /// <summary>
        /// Control that paints only its text: the transparent extended style and the empty
        /// background handler leave the parent's pixels showing behind it.
        /// </summary>
        public class TransparentLabel : Control
        {
            public TransparentLabel()
            {
                this.TabStop = false;
            }
            protected override CreateParams CreateParams
            {
                get
                {
                    CreateParams cp = base.CreateParams;
                    cp.ExStyle |= 0x20; // enable transparency.
                    return cp;
                }
            }
            protected override void OnPaintBackground(PaintEventArgs e)
            {
            }
            protected override void OnPaint(PaintEventArgs e)
            {
                using (SolidBrush brush = new SolidBrush(ForeColor))
                {
                    // Text is drawn one pixel left of the control's edge in the current fore
                    // colour.
                    e.Graphics.DrawString(Text, Font, brush, -1, 0);
                }
            }    
        }
        private void Help_button_Click(object sender, EventArgs e)
        {
            GetPassword();
        }

        private void labelROMIDtext_Click(object sender, EventArgs e)
        {

        }
    }
}
