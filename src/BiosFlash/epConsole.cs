/*
 * Wraps epFunction calls behind console entry points, and four of them run their work on a new
 * thread and wait for it. Each of the four ...button_console(string) methods checks its busy flag
 * and prepares its input: a UTF-16 file name in epf.image_file_name, the flash mode, or
 * g_secure_string. It then sets one request flag, starts ThreadProc and joins it. ThreadProc
 * clears each set flag, raises the matching busy flag around the on_press_..._console call, and
 * lowers it afterwards. Most of those calls reach epf only while g_platform_ok, which the
 * constructor sets from the open call.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace BiosFlash
{
    class epConsole
    {
        Thread flash_thread;
        /// <summary>
        /// Busy flags, one per threaded operation, true only while ThreadProc runs that operation;
        /// while one is set, its entry point prints a warning instead of starting again.
        /// </summary>
        bool g_flash_start = false;
        bool g_flash_load = false;
        bool g_set_flash_string_start = false;
        bool g_get_flash_string_start = false;

        // 1: use thread to run flash function.
        byte g_load_prog_and_save_2_file_flag = 0;
        /// <summary>
        /// ThreadProc clears each request flag before running its operation, so a request is
        /// carried out once.
        /// </summary>
        byte g_save_bin_file_as_flash_rom_flag = 0;
        byte g_save_secure_string_as_flash_rom_flag = 0;
        byte g_load_secure_string_from_flash_rom_flag = 0;

        // 1:force flash
        // 2:flash with boot block.
        int g_flash_mode = 0;

        enum FlashBlock : int 
        {
            boot = 0,
            dmi_escd = 1,
            main = 2
        };
        /// <summary>
        /// Checks the request flags in a fixed order (backup, write, secure-string read,
        /// secure-string write) and runs each one that is set. Since every entry point sets one
        /// flag and then joins, a run normally handles one request.
        /// </summary>
        public void ThreadProc()
        {
            if (g_load_prog_and_save_2_file_flag == 1) 
            {
                g_flash_load = true;
                g_load_prog_and_save_2_file_flag = 0;
                on_press_LoadProgAndSave2File_button_console();
                g_flash_load = false;
            }
            if (g_save_bin_file_as_flash_rom_flag == 1)
            {
                g_flash_start = true;
                g_save_bin_file_as_flash_rom_flag = 0;
                // The load-and-checksum call sits left of ||, so it always runs first, even in
                // force mode. The write then goes ahead when it returns 0, or in mode 1 whatever
                // it returns: a result of 3 skips the write in mode 0 but not in mode 1.
                if((0 == LoadFile2BufAndGetFileCheckSum_console())||((g_flash_mode == 1)))
                {
                    on_press_SaveBinFileAsFlashRom_button_console();
                }
                g_flash_start = false;
            }
            if (g_load_secure_string_from_flash_rom_flag == 1)
            {
                g_get_flash_string_start = true;
                g_load_secure_string_from_flash_rom_flag = 0;
                on_press_GetSecureString_button_console();
                g_get_flash_string_start = false;
            }
            if (g_save_secure_string_as_flash_rom_flag == 1)
            {
                g_set_flash_string_start = true;
                g_save_secure_string_as_flash_rom_flag = 0;
                on_press_SetSecureString_button_console();
                g_set_flash_string_start = false;
            }

            flash_thread.Abort();
            GC.Collect();

        }
        private int LoadFile2BufAndGetFileCheckSum_console()
        {
            return on_press_LoadFile2BufAndGetFileCheckSum_button_console();
        }

        private epFunction epf = new epFunction();
        /// <summary>
        /// Set by the constructor from the open call; while false, the wrappers that test it skip
        /// their epf call.
        /// </summary>
        private bool g_platform_ok = true;

        /// <summary>
        /// Shared by entry point and worker: SetSecureStringbutton_console stores the text to write
        /// here, and the read path has epf fill it by reference before printing it.
        /// </summary>
        private string g_secure_string = "";

        /// <summary>
        /// Opens through epf at construction, so callers must end with
        /// on_press_InitializeClose_button_console, as Main does.
        /// </summary>
        public epConsole()
        {
            on_press_InitializeOpen_button_console();
        }
        private void on_press_InitializeOpen_button_console()
        {
            if (!epf.on_press_InitializeOpen_button(2))
            {
                g_platform_ok = false;
                return;
            }
            g_platform_ok = true;
        }

        public void on_press_InitializeClose_button_console()
        {
            epf.on_press_InitializeClose_button(2);
        }
        public void on_press_GetBiosInformation_button_console()
        { 
            uint bios_vendor = 0;
            string build_date = "";
            string flash_rom_type = "";
            string flash_rom_id = "";
            string bios_version = "";
            epf.on_press_GetBiosInformation_button(2, ref bios_vendor, ref build_date, ref flash_rom_type, ref flash_rom_id, ref bios_version);
        }
        public void on_press_GetBiosBlockInfo_button_console()
        { 
            uint support_type = 0, start_addr = 0, boot_size = 0, boot_addr = 0;
            uint main_size = 0, escd_size = 0, escd_addr = 0;
            uint dmi_size = 0, dmi_addr = 0, check_sum = 0;

            epf.on_press_GetBiosBlockInfo_button(1, ref support_type, ref start_addr, ref boot_size, ref boot_addr,
                                                    ref main_size, ref escd_size, ref escd_addr,
                                                    ref dmi_size, ref dmi_addr, ref check_sum);
        }

        public void on_press_SetBiosBlockInfo_button_console()
        {
            if (g_platform_ok)
            {
                epf.on_press_SetBiosBlockInfo_button(2);
            }
        }

        public void on_press_GetSecureString_button_console()
        {
            if (g_platform_ok)
            {
                epf.on_press_GetSecureString_button(2, 0, ref g_secure_string);
                Console.WriteLine(g_secure_string);
            }            
        }
        public void on_press_SetSecureString_button_console()
        {
            if (g_platform_ok)
            {
                epf.on_press_SetSecureString_button(2, 0,g_secure_string, null);
            }
        }
        public void on_press_SaveBinFileAsFlashRom_button_console()
        {
            if (g_platform_ok)
            {
                int flash_mode = 0;
                // The main block (4) is always written, and the boot block (1) too in mode 2.
                flash_mode |= 4;
                // Worked values: mode 2 sends 5 (4|1), while modes 0 and 1 both send 4; force mode
                // has already taken effect in ThreadProc.
                if (g_flash_mode == 2)
                {
                    flash_mode |= 1;
                }
                epf.on_press_SaveBinFileAsFlashRom_button(2, 0, null, flash_mode);
                
            }
        }
        public void on_press_VerifyBinFileAndFlashRom_button_console()
        {
            if (g_platform_ok)
            {
                epf.on_press_VerifyBinFileAndFlashRom_button(2, 0, null);
            }
        }
        public void on_press_SaveFileBootBlockAsFlashRom_button_console()
        {
            if (g_platform_ok)
            {
                epf.on_press_SaveFileBootBlockAsFlashRom_button(2, 0);
            }
        }
        public void on_press_SaveFileMainBlockAsFlashRom_button_console()
        {
            if (g_platform_ok)
            {
                epf.on_press_SaveFileMainBlockAsFlashRom_button(2, 0);
            }
        }
        public void on_press_SaveFileESCDBlockAsFlashRom_button_console()
        {
            if (g_platform_ok)
            {
                epf.on_press_SaveFileESCDBlockAsFlashRom_button(2, 0);
            }
        }
        public void on_press_SaveFileDMIBlockAsFlashRom_button_console()
        {
            if (g_platform_ok)
            {
                epf.on_press_SaveFileDMIBlockAsFlashRom_button(2, 0);
            }
        }
        public void on_press_EraseBiosFlashRom_button_console()
        {
            if (g_platform_ok)
            {
                epf.on_press_EraseBiosFlashRom_button(2);
            }
        }
        /// <summary>
        /// Returns epf's result, or 0 when the platform did not open. ThreadProc reads 0 as
        /// success, and the write it then calls skips epf on the same flag.
        /// </summary>
        public int on_press_LoadFile2BufAndGetFileCheckSum_button_console()
        {
            uint chk_sum = 0;
            int return_value = 0;
            if (g_platform_ok)
            {
                 return_value = epf.on_press_LoadFile2BufAndGetFileCheckSum_button(2, ref chk_sum, null);                    
            }
            return return_value;
        }

        public void on_press_LoadProgAndSave2File_button_console()
        { 
            if (g_platform_ok)
            {
                epf.on_press_LoadProgAndSave2File_button(2,0,null);
            }
        }
        /// <summary>
        /// Runs a backup to the named file synchronously. The path is stored as UTF-16
        /// (little-endian, no byte-order mark) in epf.image_file_name, followed by 100 zero bytes,
        /// and ThreadProc runs on a new thread that is joined before returning.
        /// </summary>
        public void LoadProgAndSave2Filebutton_console(string str)
        {
            if(!g_flash_load)
            {
                this.g_load_prog_and_save_2_file_flag = 1;
                // Each backslash is doubled before encoding: "C:\a.bin" becomes "C:\\a.bin", 9
                // characters or 18 bytes, stored in a 118-byte array whose tail stays zero.
                string str2 = str.Replace("\\", "\\\\");
                UnicodeEncoding utf16 = new UnicodeEncoding();
                byte[] utf16Bytes = utf16.GetBytes(str2);
                epf.image_file_name = new byte[utf16Bytes.Length + 100];
                for (int i = 0; i < utf16Bytes.Length; i++) epf.image_file_name[i] = utf16Bytes[i];

                flash_thread = new Thread(new ThreadStart(ThreadProc));
                flash_thread.Start();
                flash_thread.Join();
            }
            else
            {
                Console.WriteLine("Warning!! Now is backuping Flash ROM, please wait...");
            }
        }
        /// <summary>
        /// Handles the file name as LoadProgAndSave2Filebutton_console does; flash_mode is 0
        /// normal, 1 force or 2 with boot block, as Program passes it.
        /// </summary>
        public void SaveBinFileAsFlashRombutton_console(string str, int flash_mode)
        {
            if (!g_flash_start)
            {
                this.g_save_bin_file_as_flash_rom_flag = 1;
                string str2 = str.Replace("\\", "\\\\");
                UnicodeEncoding utf16 = new UnicodeEncoding();
                byte[] utf16Bytes = utf16.GetBytes(str2);
                epf.image_file_name = new byte[utf16Bytes.Length + 100];
                for (int i = 0; i < utf16Bytes.Length; i++) epf.image_file_name[i] = utf16Bytes[i];

                // Stored before the thread starts because ThreadProc and
                // on_press_SaveBinFileAsFlashRom_button_console read it from the field.
                this.g_flash_mode = flash_mode;
                flash_thread = new Thread(new ThreadStart(ThreadProc));
                flash_thread.Start();
                flash_thread.Join();                
            }
            else
            {
                Console.WriteLine("Warning!! Now is flashing, please wait...");
            }

            
        }
        /// <summary>
        /// Starts a read whose result on_press_GetSecureString_button_console prints to the
        /// console.
        /// </summary>
        public void GetSecureStringbutton_console(string str)
        {
            if (!g_get_flash_string_start)
            {
                this.g_load_secure_string_from_flash_rom_flag = 1;
                flash_thread = new Thread(new ThreadStart(ThreadProc));
                flash_thread.Start();
                flash_thread.Join();
                
            }
            else
            {
                Console.WriteLine("Warning!! Now is writing flash, please wait...");
            }
        }
        public void SetSecureStringbutton_console(string str)
        {
            if (!g_set_flash_string_start)
            {

                // Text without a colon is ignored, and the flag is set only after this check, so
                // no later run of ThreadProc performs this write.
                if (str.IndexOf(":") == -1)
                {
                    return;
                }
                this.g_save_secure_string_as_flash_rom_flag = 1;
                // Only the part before the first colon is kept: "ABC:123" stores "ABC", and ":123"
                // stores an empty string.
                string[] secure_datas = str.Split(':');
                this.g_secure_string = secure_datas[0];
                flash_thread = new Thread(new ThreadStart(ThreadProc));
                flash_thread.Start();
                flash_thread.Join();
            }
            else
            {
                Console.WriteLine("Warning!! Now is reading flash, please wait...");
            }
        }
    }
}
