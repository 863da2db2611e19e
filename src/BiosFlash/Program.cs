/*
 * Runs the flash tool either from the command line or as a window. With arguments, Main builds an
 * epConsole, turns each "*" into a space, and lets PaserCommand pair one switch with its value.
 * CheckSecondParameter then calls the matching epConsole method, and Main closes the epConsole
 * whether or not parsing succeeded. Without arguments Main shows SerialKeyForm, unless IsRunning
 * finds a second process named BiosFlash, in which case it just returns.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace BiosFlash
{
    static class Program
    {
        /// <summary>
        /// Returns true only when at least two processes with different Ids share the name,
        /// compared in lower case. The caller counts as one of them, so a lone instance gets false.
        /// For each name match it reads the process list again to look for the other one.
        /// </summary>
        public static bool IsRunning(string processname) {
            
            //取得所有进行中的进程
            Process[] process = Process.GetProcesses();
            processname = processname.ToLower();
            foreach (Process p in process) {
	                string pname = LowerNameOf(p);
	                if (pname == processname) {
                        //判断是否有相同的进程名称
                        Process[] Process2 = Process.GetProcesses();
                        foreach (Process p2 in Process2)
                        {
                            string pname2 = LowerNameOf(p2);
                            // The Id test stops a process from matching itself: with one BiosFlash
                            // running, p and p2 are the same process and nothing is found.
                            if (pname2 == processname && p.Id != p2.Id)
                            {
                                return true;
                            }
                        }
                        
	                }
            }
            return false;
        }

        /// <summary>
        /// The process's name in lower case, or "" for one that ended before its name was read
        /// (Mono reads a name only when it is first asked for), which matches no program.
        /// </summary>
        private static string LowerNameOf(Process p)
        {
            try
            {
                return p.ProcessName.ToLower();
            }
            catch (InvalidOperationException)
            {
                return "";
            }
        }
        
        [STAThread]
        static void Main(string[] args)
        {
            
            if ((args != null)&&(args.Length > 0))
            {
                // The constructor already runs the open step, so the close call below is reached
                // on every path of this branch, a failed parse included.
                epConsole ep_console = new epConsole();


                for (int i = 0; i < args.Length; i++)
                {
                    // Lets a path with spaces be passed as one token, e.g. "C:\My*Bios.bin"
                    // becomes "C:\My Bios.bin" before parsing.
                    args[i] = args[i].Replace("*", " ");
                }



                if (!PaserCommand(args, ep_console))
                {
                    MessageBox.Show("Unknown parameter!!");
                }
                ep_console.on_press_InitializeClose_button_console();

            }
            else
            {
                // A second copy started without arguments exits silently instead of opening
                // another window.
                if (IsRunning("BiosFlash"))
                {
                    
                }
                else
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new SerialKeyForm());//栽入了序列号模块
                }

            }


        }


        enum Operations
        {
            none = 0,
            read_flash,
            write_flash,
            force_write_flash,
            write_flash_with_boot,
            read_secure_string,
            write_secure_string,
        }
        /// <summary>
        /// Dispatches a pending switch with its value; the three write switches differ only in the
        /// mode passed (0 normal, 1 force, 2 with boot block). Returns false only for none, a value
        /// with no switch before it.
        /// </summary>
        private static bool CheckSecondParameter(Operations ops, string str, epConsole epc)
        {
            switch (ops)
            {
                case Operations.read_flash:
                    epc.LoadProgAndSave2Filebutton_console(str);
                    break;
                case Operations.write_flash:
                    epc.SaveBinFileAsFlashRombutton_console(str, 0);
                    break;
                case Operations.force_write_flash:
                    epc.SaveBinFileAsFlashRombutton_console(str, 1);
                    break;
                case Operations.write_flash_with_boot:
                    epc.SaveBinFileAsFlashRombutton_console(str, 2);
                    break;
                case Operations.read_secure_string:
                    epc.GetSecureStringbutton_console(str);
                    break;
                case Operations.write_secure_string:
                    epc.SetSecureStringbutton_console(str);
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Needs exactly two arguments, so one call runs at most one operation. ["-w", "bios.bin"]
        /// sets write_flash, dispatches SaveBinFileAsFlashRombutton_console("bios.bin", 0), resets
        /// to none and returns true. ["bios.bin", "-w"] fails at once because no switch is pending,
        /// and ["-r", "-w"] ends with write_flash pending and returns false having run nothing.
        /// </summary>
        private static bool PaserCommand(string[] args,epConsole epc)
        {
            if (args.Length == 2)
            {
                Operations ops = Operations.none;


                foreach(string str in args)
                {
                    switch (str)
                    {
                        case "-r":
                            ops = Operations.read_flash;
                            break;
                        case "-w":
                            ops = Operations.write_flash;
                            break;
                        case "-fw":
                            ops = Operations.force_write_flash;
                            break;
                        case "-wb":
                            ops = Operations.write_flash_with_boot;
                            break;
                        case "-sr":
                            ops = Operations.read_secure_string;
                            break;
                        case "-sw":
                            ops = Operations.write_secure_string;
                            break;
                        default:
                            // Any string that is not a listed switch is taken as the value, so a
                            // value spelled like a switch, e.g. "-r", cannot be passed.
                            if (!CheckSecondParameter(ops, str, epc))
                                return false;
                            ops = Operations.none;
                            break;
                    }
                }

                // A switch left without its value ran nothing.
                return (ops == Operations.none);
                
            
            }

            return false;
        }
    }
}
