/*
 * Wraps the functions exported by BiosFlash.dll. They read BIOS and flash ROM details, read and
 * write secure ID strings, load an image file and write it to the flash ROM whole or by block,
 * verify, erase, back up, reboot and load CMOS defaults. Each public method makes one native call.
 * Strings travel through pinned byte buffers, and results reach ref parameters only when the call
 * succeeds. Methods that need a window look up the top-level window titled "BIOS Flash" and pass
 * its handle, with the caller's message ID, to the native call. excution_mode 1 reports through
 * message boxes, 2 (in some methods any value but 1) through the console.
 */
using System.Text;
using System.Windows.Forms;
using System;
using System.Runtime.InteropServices;

namespace BiosFlash
{
    class epFunction
    {
        private const string password_str = "";
        /// <summary>
        /// The file path for the two load methods, pinned and passed as is. Nothing appends a
        /// terminator, so the bytes arrive exactly as stored; a null array pins to a null pointer.
        /// </summary>
        public byte[] image_file_name;
        /// <summary>
        /// Every import returns a Win32 BOOL, which the default marshaling maps to bool. Pointer
        /// parameters point at memory the native code reads or fills, so callers pin managed
        /// buffers or take addresses of locals.
        /// </summary>
        [DllImport("BiosFlash.dll")]
        public static extern unsafe bool EPF_InitializeOpen(byte* extend_info1);
        [DllImport("BiosFlash.dll")]
        public static extern bool EPF_InitializeClose();
        [DllImport("BiosFlash.dll")]
        public static extern unsafe bool EPF_GetBiosInformation(uint* BIOSVendor, byte* build_date_buf, byte* flash_rom_type_buf, byte* flash_rom_id_buf, byte* bios_ver_buf);
        [DllImport("BiosFlash.dll")]
        public static extern unsafe bool EPF_GetBiosBlockInfo(uint* support_type, uint* start_addr, uint* boot_size, uint* boot_addr, uint* main_size, uint* escd_size, uint* escd_addr, uint* dmi_size, uint* dmi_addr, uint* check_sum);
        [DllImport("BiosFlash.dll")]
        public static extern bool EPF_SetBiosBlockInfo(byte no_lock);
        [DllImport("BiosFlash.dll")]
        public static extern unsafe bool EPF_GetCustomerIDData(byte* secure_string, IntPtr save_bios_hWnd, int msgID);
        [DllImport("BiosFlash.dll")]
        public static extern unsafe bool EPF_SetCustomerIDData(byte* secure_string, IntPtr save_bios_hWnd, int msgID);
        [DllImport("BiosFlash.dll")]
        public static extern bool EPF_ProbeFlashRomSecureSupported(IntPtr save_bios_hWnd, int msgID);
        [DllImport("BiosFlash.dll")]
        public static extern bool EPF_CheckSecureBoardIDIsExist(IntPtr save_bios_hWnd, int msgID);
        [DllImport("BiosFlash.dll")]
        public static extern unsafe bool EPF_SetSecureVendorIDData(byte* secure_string, IntPtr save_bios_hWnd, int msgID);
        [DllImport("BiosFlash.dll")]
        public static extern bool EPF_SetSecureBoardIDData(IntPtr save_bios_hWnd, int msgID);
        [DllImport("BiosFlash.dll")]
        public static extern unsafe bool EPF_GetSecureVendorIDData(byte* secure_string, IntPtr save_bios_hWnd, int msgID);
        [DllImport("BiosFlash.dll")]
        public static extern unsafe bool EPF_GetSecureBoardIDData(byte* secure_string, IntPtr save_bios_hWnd, int msgID);
        [DllImport("BiosFlash.dll")]
        public static extern unsafe bool EPF_CheckSecureID(int* chk_result, byte* secure_string, IntPtr save_bios_hWnd, int msgID);
        [DllImport("BiosFlash.dll")]
        public static extern bool EPF_SaveBinFileAsFlashRom(IntPtr save_bios_hWnd, int msgID, int flash_area);
        [DllImport("BiosFlash.dll")]
        public static extern bool EPF_SaveBinFileAsFlashRomBlock(byte type, IntPtr save_bios_hWnd, int msgID);
        [DllImport("BiosFlash.dll")]
        public static extern bool EPF_EraseBiosFlashRom();
        [DllImport("BiosFlash.dll")]
        public static extern bool EPF_VerifyBinFileAndFlashRom(IntPtr verify_bios_hWnd, int msgID);
        [DllImport("BiosFlash.dll")]
        public static extern unsafe bool EPF_LoadFile2BufAndGetFileCheckSum(byte* file_path, uint* file_check_sum);
        [DllImport("BiosFlash.dll")]
        public static extern unsafe bool EPF_LoadProgAndSave2File(byte* file_path, IntPtr load_bios_hWnd, int msgID);
        [DllImport("BiosFlash.dll")]
        public static extern bool EPF_RebootOS();
        [DllImport("BiosFlash.dll")]
        public static extern bool EPF_LoadCMOSDefault();
        [DllImport("BiosFlash.dll")]
        public static extern unsafe bool EPF_IsValidSN(byte* product_name, byte* serial_number);
        /// <summary>
        /// With a null class name the lookup matches by window title alone and returns IntPtr.Zero
        /// when no top-level window has that title.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Passes a null pointer for the extra information argument. Only mode 2 reports a failure;
        /// mode 1 gets just the false result.
        /// </summary>
        public unsafe bool on_press_InitializeOpen_button(int excution_mode)
        {
            if (!EPF_InitializeOpen(null))
            {
                if (excution_mode == 2)
                {
                    Console.WriteLine("Initialize API is fail!!");
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Mirrors on_press_InitializeOpen_button: only mode 2 logs a failure, and the native
        /// result is returned as is.
        /// </summary>
        public bool on_press_InitializeClose_button(int excution_mode)
        {
            if (!EPF_InitializeClose())
            {
                if (excution_mode == 2)
                {
                    Console.WriteLine("API can not be closed!!");
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Collects vendor, build date, ROM type, ROM ID and version in one call. The four text
        /// values come back through 256-byte buffers that BufferToString decodes.
        /// </summary>
        public unsafe bool on_press_GetBiosInformation_button(int excution_mode, ref uint bios_vendor, ref string build_date, ref string flash_rom_type, ref string flash_rom_id, ref string bios_version)
        {
            // Written by the native call through its address; only read after a successful call.
            uint vendor;
            byte[] build_date_buf = new byte[256];
            byte[] flash_rom_type_buf = new byte[256];
            byte[] flash_rom_id_buf = new byte[256];
            byte[] bios_ver_buf = new byte[256];
            bool result = false;
            // The buffers are pinned while the native call fills them. The ref parameters are
            // assigned only after it succeeds, as in on_press_GetBiosBlockInfo_button.
            fixed (byte* date = build_date_buf, rom_type = flash_rom_type_buf, rom_id = flash_rom_id_buf, ver = bios_ver_buf)
            {
                result = EPF_GetBiosInformation(&vendor, date, rom_type, rom_id, ver);
            }
            if (!result)
            {
                if (excution_mode == 2)
                {
                    Console.WriteLine("Fail to get BIOS infomation!!");
                }
                return false;
            }
            // On failure none of the ref arguments are touched, so the caller keeps whatever
            // values it passed in.
            bios_vendor = vendor;
            build_date = BufferToString(build_date_buf);
            flash_rom_type = BufferToString(flash_rom_type_buf);
            flash_rom_id = BufferToString(flash_rom_id_buf);
            bios_version = BufferToString(bios_ver_buf);
            return true;
        }

        /// <summary>
        /// Decodes a native string buffer up to its first zero byte, with the same
        /// Encoding.Default that on_press_CheckSeriallNumber_button encodes with.
        /// </summary>
        private static string BufferToString(byte[] buffer)
        {
            // For a buffer holding "1.02" then a zero, IndexOf returns 4 and four bytes are
            // decoded. With no zero byte, IndexOf returns -1 and the whole buffer is decoded.
            int length = Array.IndexOf(buffer, (byte)0);
            return Encoding.Default.GetString(buffer, 0, length < 0 ? buffer.Length : length);
        }

        /// <summary>
        /// The ten locals are filled by one native call and copied to the ref parameters only when
        /// it succeeds. Returns false with the arguments unchanged otherwise.
        /// </summary>
        public unsafe bool on_press_GetBiosBlockInfo_button(int excution_mode, ref uint support_type, ref uint start_addr, ref uint boot_size, ref uint boot_addr, ref uint main_size, ref uint escd_size, ref uint escd_addr, ref uint dmi_size, ref uint dmi_addr, ref uint check_sum)
        {
            uint type;
            uint start;
            uint boot_len;
            uint boot_start;
            uint main_len;
            uint escd_len;
            uint escd_start;
            uint dmi_len;
            uint dmi_start;
            uint sum;
            if (!EPF_GetBiosBlockInfo(&type, &start, &boot_len, &boot_start, &main_len, &escd_len, &escd_start, &dmi_len, &dmi_start, &sum))
            {
                if (excution_mode == 2)
                {
                    Console.WriteLine("Fail to get BIOS Block infomation!!");
                }
                return false;
            }
            support_type = type;
            start_addr = start;
            boot_size = boot_len;
            boot_addr = boot_start;
            main_size = main_len;
            escd_size = escd_len;
            escd_addr = escd_start;
            dmi_size = dmi_len;
            dmi_addr = dmi_start;
            check_sum = sum;
            return true;
        }

        public bool on_press_SetBiosBlockInfo_button(int excution_mode)
        {
            // Always 0 here, so this method never passes any other value to EPF_SetBiosBlockInfo.
            byte no_lock = 0;
            if (!EPF_SetBiosBlockInfo(no_lock))
            {
                if (excution_mode == 2)
                {
                    Console.WriteLine("Fail to set BIOS Block infomation!!");
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends no string, only the window handle and message ID, to EPF_SetSecureBoardIDData. In
        /// mode 1 a missing window aborts; in other modes IntPtr.Zero is passed on to the native
        /// call.
        /// </summary>
        public bool on_press_SetMACString_button(int excution_mode, int win_message, IWin32Window my_owner)
        {
            IntPtr hWnd = FindWindow(null, "BIOS Flash");
            if (excution_mode == 1 && hWnd.Equals(IntPtr.Zero))
            {
                MessageBox.Show(my_owner, "Receive windows was not found!!");
                return false;
            }
            if (!EPF_SetSecureBoardIDData(hWnd, win_message))
            {
                if (excution_mode == 2)
                {
                    Console.WriteLine("Set secure string is fail.!!");
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// In mode 1 a missing window aborts before any buffer is allocated. The message box has no
        /// owner, unlike the setter.
        /// </summary>
        public unsafe bool on_press_GetSecureString_button(int excution_mode, int win_message, ref string secure_string)
        {
            IntPtr hWnd = FindWindow(null, "BIOS Flash");
            if (excution_mode == 1 && hWnd.Equals(IntPtr.Zero))
            {
                MessageBox.Show("Receive windows was not found!!");
                return false;
            }
            // 256 bytes; BufferToString keeps everything up to the first zero byte, or all 256
            // bytes if there is none.
            byte[] secure_buf = new byte[256];
            bool result = false;
            fixed (byte* secure = secure_buf)
            {
                result = EPF_GetSecureVendorIDData(secure, hWnd, win_message);
            }
            if (!result)
            {
                if (excution_mode == 2)
                {
                    Console.WriteLine("Get secure string is fail.!!");
                }
                return false;
            }
            // secure_string is changed only on success; on failure the caller's value stays.
            secure_string = BufferToString(secure_buf);
            return true;
        }

        public unsafe bool on_press_SetSecureString_button(int excution_mode, int win_message, string secure_string, IWin32Window my_owner)
        {
            IntPtr hWnd = FindWindow(null, "BIOS Flash");
            if (excution_mode == 1 && hWnd.Equals(IntPtr.Zero))
            {
                MessageBox.Show(my_owner, "Receive windows was not found!!");
                return false;
            }
            // The string goes to the native call NUL-terminated, in the same Encoding.Default.
            byte[] secure_buf = Encoding.Default.GetBytes(secure_string + "\0");
            bool result = false;
            fixed (byte* secure = secure_buf)
            {
                result = EPF_SetSecureVendorIDData(secure, hWnd, win_message);
            }
            // Only mode 2 logs a failure; mode 1 gets just the false return, with no message box.
            if (!result && excution_mode == 2)
            {
                Console.WriteLine("Set secure string is fail.!!");
            }
            return result;
        }

        /// <summary>
        /// Unlike the mode-driven methods, a missing window aborts in every case. The native result
        /// is returned unchanged and no failure is reported.
        /// </summary>
        public bool on_press_ProbeFlashRomSecureSupported_button(int win_message)
        {
            IntPtr hWnd = FindWindow(null, "BIOS Flash");
            if (hWnd.Equals(IntPtr.Zero))
            {
                MessageBox.Show("Receive windows was not found!!");
                return false;
            }
            return EPF_ProbeFlashRomSecureSupported(hWnd, win_message);
        }

        /// <summary>
        /// Same pattern as the probe: always needs the window, shows nothing on a false native
        /// result.
        /// </summary>
        public bool on_press_CheckSecureMACIsExist_button(int win_message)
        {
            IntPtr hWnd = FindWindow(null, "BIOS Flash");
            if (hWnd.Equals(IntPtr.Zero))
            {
                MessageBox.Show("Receive windows was not found!!");
                return false;
            }
            return EPF_CheckSecureBoardIDIsExist(hWnd, win_message);
        }

        /// <summary>
        /// flash_area goes unchanged to both attempts. For example, a failure, 500 ms pause and
        /// then a success leaves attempt at 1 and returns true with no message.
        /// </summary>
        public bool on_press_SaveBinFileAsFlashRom_button(int excution_mode, int win_message, IWin32Window my_owner, int flash_area)
        {
            bool result = false;
            IntPtr hWnd = FindWindow(null, "BIOS Flash");
            if (excution_mode == 1 && hWnd.Equals(IntPtr.Zero))
            {
                MessageBox.Show(my_owner, "Receive windows was not found!!");
                return false;
            }
            int attempt = 0;
            int attempts = 2;
            // At most two attempts are made, with a 500 ms pause after each failure, including the
            // last one. A success breaks out while attempt is below attempts, so attempt equals
            // attempts (2) only when both attempts failed.
            for (attempt = 0; attempt < attempts; attempt++)
            {
                result = EPF_SaveBinFileAsFlashRom(hWnd, win_message, flash_area);
                if (result)
                {
                    break;
                }
                System.Threading.Thread.Sleep(500);
            }
            // Only mode 2 logs the double failure; mode 1 relies on the returned false.
            if (attempt == attempts && excution_mode == 2)
            {
                Console.WriteLine("BIOS Updating is fail!!");
            }
            return result;
        }

        /// <summary>
        /// A verification failure is reported in every mode: a message box with an owner in mode 1,
        /// the console for any other value.
        /// </summary>
        public bool on_press_VerifyBinFileAndFlashRom_button(int excution_mode, int win_message, IWin32Window my_owner)
        {
            bool result = false;
            IntPtr hWnd = FindWindow(null, "BIOS Flash");
            if (excution_mode == 1 && hWnd.Equals(IntPtr.Zero))
            {
                MessageBox.Show(my_owner, "Receive windows was not found!!");
                return false;
            }
            // The assignment keeps the native result for the return as well as for the test.
            if (!(result = EPF_VerifyBinFileAndFlashRom(hWnd, win_message)))
            {
                if (excution_mode == 1)
                {
                    MessageBox.Show(my_owner, "Verification is fail!!");
                }
                else
                {
                    Console.WriteLine("Verification is fail!!");
                }
            }
            return result;
        }

        /// <summary>
        /// Writes only block type 1, the BOOT block named in the messages. Like the three block
        /// methods after it, it returns nothing, so success or failure reaches the caller only as a
        /// message. A missing window aborts in every mode and is reported as a message box in mode
        /// 1 and on the console otherwise.
        /// </summary>
        public void on_press_SaveFileBootBlockAsFlashRom_button(int excution_mode, int win_message)
        {
            // Block type 1 here, 2 for MAIN, 3 for ESCD and 4 for DMI; the four methods differ
            // only in this byte and their message text.
            byte type = 1;
            IntPtr hWnd = FindWindow(null, "BIOS Flash");
            if (!hWnd.Equals(IntPtr.Zero))
            {
                if (EPF_SaveBinFileAsFlashRomBlock(type, hWnd, win_message))
                {
                    if (excution_mode == 1)
                    {
                        MessageBox.Show("Save binary file as a BOOT block flash ROM is OK.");
                    }
                    else
                    {
                        Console.WriteLine("Save binary file as a BOOT block flash ROM is OK.");
                    }
                }
                else if (excution_mode == 1)
                {
                    MessageBox.Show("Save binary file as a BOOT block flash ROM is fail!!");
                }
                else
                {
                    Console.WriteLine("Save binary file as a BOOT block flash ROM is fail!!");
                }
            }
            else if (excution_mode == 1)
            {
                MessageBox.Show("Receive windows was not found!!");
            }
            else
            {
                Console.WriteLine("Receive windows was not found!!");
            }
        }

        public void on_press_SaveFileMainBlockAsFlashRom_button(int excution_mode, int win_message)
        {
            // Same flow as the BOOT block method, with type 2 for the MAIN block.
            byte type = 2;
            IntPtr hWnd = FindWindow(null, "BIOS Flash");
            if (!hWnd.Equals(IntPtr.Zero))
            {
                if (EPF_SaveBinFileAsFlashRomBlock(type, hWnd, win_message))
                {
                    if (excution_mode == 1)
                    {
                        MessageBox.Show("Save binary file as a MAIN block flash ROM is OK.");
                    }
                    else
                    {
                        Console.WriteLine("Save binary file as a MAIN block flash ROM is OK.");
                    }
                }
                else if (excution_mode == 1)
                {
                    MessageBox.Show("Save binary file as a MAIN block flash ROM is fail!!");
                }
                else
                {
                    Console.WriteLine("Save binary file as a MAIN block flash ROM is fail!!");
                }
            }
            else if (excution_mode == 1)
            {
                MessageBox.Show("Receive windows was not found!!");
            }
            else
            {
                Console.WriteLine("Receive windows was not found!!");
            }
        }

        public void on_press_SaveFileESCDBlockAsFlashRom_button(int excution_mode, int win_message)
        {
            // Same flow as the BOOT block method, with type 3 for the ESCD block.
            byte type = 3;
            IntPtr hWnd = FindWindow(null, "BIOS Flash");
            if (!hWnd.Equals(IntPtr.Zero))
            {
                if (EPF_SaveBinFileAsFlashRomBlock(type, hWnd, win_message))
                {
                    if (excution_mode == 1)
                    {
                        MessageBox.Show("Save binary file as a ESCD block flash ROM is OK.");
                    }
                    else
                    {
                        Console.WriteLine("Save binary file as a ESCD block flash ROM is OK.");
                    }
                }
                else if (excution_mode == 1)
                {
                    MessageBox.Show("Save binary file as a ESCD block flash ROM is fail!!");
                }
                else
                {
                    Console.WriteLine("Save binary file as a ESCD block flash ROM is fail!!");
                }
            }
            else if (excution_mode == 1)
            {
                MessageBox.Show("Receive windows was not found!!");
            }
            else
            {
                Console.WriteLine("Receive windows was not found!!");
            }
        }

        public void on_press_SaveFileDMIBlockAsFlashRom_button(int excution_mode, int win_message)
        {
            // Same flow as the BOOT block method, with type 4 for the DMI block.
            byte type = 4;
            IntPtr hWnd = FindWindow(null, "BIOS Flash");
            if (!hWnd.Equals(IntPtr.Zero))
            {
                if (EPF_SaveBinFileAsFlashRomBlock(type, hWnd, win_message))
                {
                    if (excution_mode == 1)
                    {
                        MessageBox.Show("Save binary file as a DMI block flash ROM is OK.");
                    }
                    else
                    {
                        Console.WriteLine("Save binary file as a DMI block flash ROM is OK.");
                    }
                }
                else if (excution_mode == 1)
                {
                    MessageBox.Show("Save binary file as a DMI block flash ROM is fail!!");
                }
                else
                {
                    Console.WriteLine("Save binary file as a DMI block flash ROM is fail!!");
                }
            }
            else if (excution_mode == 1)
            {
                MessageBox.Show("Receive windows was not found!!");
            }
            else
            {
                Console.WriteLine("Receive windows was not found!!");
            }
        }

        /// <summary>
        /// Needs no window handle, so the erase runs even when no "BIOS Flash" window exists. The
        /// outcome is only reported, never returned: a message box in mode 1, the console
        /// otherwise.
        /// </summary>
        public void on_press_EraseBiosFlashRom_button(int excution_mode)
        {
            if (EPF_EraseBiosFlashRom())
            {
                if (excution_mode == 1)
                {
                    MessageBox.Show("EraseBiosFlashRom is successful.");
                }
                else
                {
                    Console.WriteLine("EraseBiosFlashRom is successful.");
                }
            }
            else if (excution_mode == 1)
            {
                MessageBox.Show("EraseBiosFlashRom is fail.");
            }
            else
            {
                Console.WriteLine("EraseBiosFlashRom is fail.");
            }
        }

        /// <summary>
        /// Loads the image named by image_file_name into the driver. Returns 0 and the file check
        /// sum when the image check passes, and 2 when it fails.
        /// </summary>
        public unsafe int on_press_LoadFile2BufAndGetFileCheckSum_button(int excution_mode, ref uint file_check_sum, IWin32Window my_owner)
        {
            // Filled by the native call through its address and copied to file_check_sum only on
            // success; on failure the caller's value stays.
            uint check_sum;
            bool result = false;
            // Pins image_file_name for the call only. A null or empty array gives a null pointer
            // here.
            fixed (byte* file_path = image_file_name)
            {
                result = EPF_LoadFile2BufAndGetFileCheckSum(file_path, &check_sum);
            }
            if (!result)
            {
                // Mode 1 shows nothing on failure; the caller sees only the return code 2.
                if (excution_mode == 2)
                {
                    Console.WriteLine("Binary file is loading fail!!");
                }
                return 2;
            }
            file_check_sum = check_sum;
            return 0;
        }

        /// <summary>
        /// Writes through the path in image_file_name, as the load above reads through it.
        /// </summary>
        public unsafe bool on_press_LoadProgAndSave2File_button(int excution_mode, int win_message, IWin32Window my_owner)
        {
            bool result = false;
            IntPtr hWnd = FindWindow(null, "BIOS Flash");
            // In mode 1 a missing window aborts, as in the save to the flash ROM.
            if (excution_mode == 1 && hWnd.Equals(IntPtr.Zero))
            {
                MessageBox.Show(my_owner, "Receive windows was not found!!");
                return false;
            }
            // The same pinning as the load above applies: a null or empty image_file_name reaches
            // the native call as a null pointer.
            fixed (byte* file_path = image_file_name)
            {
                result = EPF_LoadProgAndSave2File(file_path, hWnd, win_message);
            }
            // As in the other mode-driven methods, only mode 2 logs the failure and the native
            // result is returned.
            if (!result && excution_mode == 2)
            {
                Console.WriteLine("Backup BIOS is fail!!");
            }
            return result;
        }

        /// <summary>
        /// Pass-through with no message in any case; the caller decides how to report the result.
        /// </summary>
        public bool on_Reboot_OS()
        {
            return EPF_RebootOS();
        }

        /// <summary>
        /// Pass-through like on_Reboot_OS; the bool comes straight from the native call.
        /// </summary>
        public bool on_press_LoadCMOSDefault()
        {
            return EPF_LoadCMOSDefault();
        }

        /// <summary>
        /// Takes no mode, so it reports nothing and returns the native answer. Both strings are
        /// encoded with Encoding.Default, matching the decoding in BufferToString.
        /// </summary>
        public unsafe bool on_press_CheckSeriallNumber_button(string serial_number)
        {
            bool result = false;
            // A null serial_number makes GetBytes throw ArgumentNullException before any native
            // call; an empty one gives an empty array, which fixed pins to a null pointer.
            byte[] bytes = Encoding.Default.GetBytes(serial_number);
            // The first argument to EPF_IsValidSN is this fixed text, so only the serial number
            // varies between calls.
            string s = "BiosF";
            byte[] productBytes = Encoding.Default.GetBytes(s);
            // Both arrays stay pinned together for the single call, so neither can move while the
            // native code reads them.
            fixed (byte* productName = productBytes)
            {
                fixed (byte* serialNumber = bytes)
                {
                    result = EPF_IsValidSN(productName, serialNumber);
                }
            }
            return result;
        }
    }
}
