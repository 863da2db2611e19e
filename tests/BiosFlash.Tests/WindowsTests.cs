/*
 * Drives the real forms as a user would, through Desktop, with each window on its own STA thread,
 * and checks the chip file, the history list and which thread touches the controls. The
 * constructor points BIOSFLASH_ROM at a fresh erased chip, and Dispose clears BIOSFLASH_VENDOR and
 * deletes the chip, so a vendor set by one test does not reach the next. The update tests follow
 * one order: open an image through Open..., answer the Flash Block dialog, answer the
 * end-of-update prompts in FinishUpdate, then wait for the worker thread before reading the chip.
 * Two tests start the program as a separate process, and one calls Program.IsRunning by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BiosFlash.Tests
{
    /// <summary>
    /// The jobs of the windows, tried as a user would under Xvfb with the stand-ins. The main
    /// window is created directly, behind the serial-number check, which the stand-in refuses.
    /// </summary>
    public class WindowsTests : IDisposable
    {
        readonly Chip chip = new Chip();

        public WindowsTests()
        {
            Environment.SetEnvironmentVariable("BIOSFLASH_ROM", chip.Rom);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("BIOSFLASH_VENDOR", null);
            chip.Dispose();
        }

        /// <summary>
        /// Reads the items on the window's thread and returns them as strings in list order.
        /// </summary>
        static string[] History(Desktop desktop) =>
            desktop.Read(() => desktop.Named<ListBox>("listBoxHistoryRecord").Items.Cast<object>().Select(item => item.ToString()).ToArray());

        [Fact]
        public void SerialKeyWindowRefusesAWrongAndAnEmptySerialNumber()
        {
            using (var desktop = new Desktop(() => new SerialKeyForm()))
            {
                // The wrong serial number and the empty one each go through the same refusal.
                foreach (string serial in new[] { "1234-5678-9ABC", "" })
                {
                    desktop.Do(desktop.Window, () => desktop.Named<TextBox>("SerialNumbertextBox").Text = serial);
                    // Press does not wait, because the message box that follows is modal and would
                    // block the call.
                    desktop.Press(desktop.Window, "OK");
                    desktop.Answer("The serial number is wrong!!", "OK");
                    // The form is still visible, so the refusal neither hid it nor opened the main
                    // window.
                    Assert.True(desktop.Read(() => desktop.Window.Visible));
                }
            }
        }

        /// <summary>
        /// With a null class name, FindWindow matches a top-level window by its title alone and
        /// returns zero while none exists.
        /// </summary>
        [DllImport("User32.dll")]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [Fact]
        public void ASecondCopyExitsSilently()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // No switches are given, so the first copy goes on to open its "Serial Number" window.
            var start = new ProcessStartInfo(Path.Combine(folder, "BiosFlash"), Path.Combine(folder, "BiosFlash.exe")) { UseShellExecute = false };
            using (Process first = Process.Start(start))
            {
                try
                {
                    // The first copy is past its own check once its window shows.
                    var wait = Stopwatch.StartNew();
                    // The poll stops after 20 seconds even if no window appeared, and the test
                    // goes on in that case.
                    while (FindWindow(null, "Serial Number") == IntPtr.Zero && wait.Elapsed.TotalSeconds < 20)
                        Thread.Sleep(100);
                    using (Process second = Process.Start(start))
                    {
                        // The second copy has to end by itself with exit code 0 while the first is
                        // still running.
                        Assert.True(second.WaitForExit(20000));
                        Assert.Equal(0, second.ExitCode);
                    }
                    // The first copy still running shows that the second neither replaced nor
                    // ended it.
                    Assert.False(first.HasExited);
                }
                finally
                {
                    // Killing in finally keeps the first copy from outliving a failing assertion.
                    first.Kill();
                }
            }
        }

        [Fact]
        public void TheSingleCopyCheckSkipsProcessesThatEndWhileItReadsTheirNames()
        {
            // IsRunning is public and static and takes a process name; Invoke wraps any exception
            // it throws, so an escape fails the test.
            MethodInfo isRunning = typeof(BiosFlashForm).Assembly.GetType("BiosFlash.Program").GetMethod("IsRunning");
            bool done = false;
            // Starts and reaps short "true" processes without pause, so processes keep appearing
            // and vanishing while IsRunning enumerates them.
            var churn = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                    using (Process shortOne = Process.Start(new ProcessStartInfo("true") { UseShellExecute = false }))
                        shortOne.WaitForExit();
            });
            churn.Start();
            try
            {
                // Each of 300 calls must return false, because no process named "BiosFlash" runs
                // during this test.
                for (int i = 0; i < 300; i++)
                    Assert.False((bool)isRunning.Invoke(null, new object[] { "BiosFlash" }));
            }
            finally
            {
                // The volatile write is seen by the churn loop, which then ends before Join
                // returns.
                Volatile.Write(ref done, true);
                churn.Join();
            }
        }

        [Fact]
        public void MainWindowShowsTheBoardsInformation()
        {
            using (var desktop = new Desktop(() => new BiosFlashForm()))
            {
                string[] shown = new[] { "ROMTypetextBox", "ROMIDtextBox", "BIOSVersiontextBox", "BuildDatetextBox" }
                    .Select(name => desktop.Read(() => desktop.Named<Label>(name).Text)).ToArray();

                // The four labels must show the driver's board, ROM, BIOS version and build date
                // strings exactly as reported.
                Assert.Equal(new[] { "Stand-in board", "Stand-in flash ROM (file)", "V0.00 stand-in", "12/14/2026" }, shown);
                // A freshly opened window has logged nothing.
                Assert.Empty(History(desktop));
            }
        }

        /// <summary>Opens an image through Open... and returns the block dialog.</summary>
        static Form OpenImage(Desktop desktop, string image)
        {
            // The image is chosen by typing its full path into the open dialog; the Flash Block
            // dialog that follows is returned for the caller to answer.
            desktop.Press(desktop.Window, "Open...");
            desktop.ChooseFile(image, "Open");
            return desktop.Dialog("Flash Block");
        }

        /// <summary>
        /// Answers the prompts that end an update, the defaults and the reboot one with button, and
        /// waits for the update to end. The first prompt must run on the window's thread, not on
        /// the worker's: under Mono two threads painting at once crash or hang the program.
        /// </summary>
        static void FinishUpdate(Desktop desktop, string button)
        {
            Form updated = desktop.Dialog("Updating BIOS is OK.");
            Thread shownOn = null;
            // This records the thread that owns the message box; it must equal the main window's
            // thread.
            desktop.Do(updated, () => shownOn = Thread.CurrentThread);
            Assert.Same(desktop.Read(() => Thread.CurrentThread), shownOn);
            desktop.Answer("Updating BIOS is OK.", "OK");
            // The same button answers both the defaults prompt and the reboot prompt, so "Cancel"
            // declines both of them.
            desktop.Answer("Do you want to load BIOS default?", button);
            desktop.Answer("If you want bring update BIOS into effect right now, you must reboot OS, Do you want to do this?", button);
            // The chip and the history are read only after flash_thread has ended.
            desktop.WaitForWork();
        }

        /// <summary>
        /// Notes the thread on which each change that the work makes to the buttons and the progress
        /// labels reaches the window: it must be the window's own, as for the message boxes.
        /// </summary>
        static List<Thread> WatchTheWorksChanges(Desktop desktop)
        {
            // The list is locked on every add, because a handler may run on whichever thread
            // changes the control.
            var threads = new List<Thread>();
            EventHandler note = (sender, e) => { lock (threads) threads.Add(Thread.CurrentThread); };
            // The handlers are attached on the window's thread; the list is returned live and
            // fills during the later work.
            desktop.Do(desktop.Window, () =>
            {
                foreach (string name in new[] { "LoadProgAndSave2Filebutton", "SaveBinFileAsFlashRombutton" })
                    desktop.Named<Button>(name).EnabledChanged += note;
                foreach (string name in new[] { "LoadAndSave2FileProgress_label", "SaveFileAsFlashRomProgress_label" })
                    desktop.Named<Label>(name).VisibleChanged += note;
            });
            return threads;
        }

        [Fact]
        public void UpdateWritesTheChosenBlocksThenOffersDefaultsAndReboot()
        {
            string image = chip.Image("image.bin", Chip.Size);
            using (var desktop = new Desktop(() => new BiosFlashForm()))
            {
                List<Thread> changes = WatchTheWorksChanges(desktop);
                Form blocks = OpenImage(desktop, image);
                // Checking Boot next to the default Main gives area 5.
                desktop.Do(blocks, () => Desktop.Find<CheckBox>(blocks, "Boot Block").Checked = true);
                desktop.Press(blocks, "OK");
                FinishUpdate(desktop, "OK");

                Assert.Equal(Chip.Written(Chip.Pattern(Chip.Size), Chip.Main | Chip.Boot), chip.Bytes);
                // The pattern cycles through all 256 byte values every 256 bytes, so the sum is
                // 2048 × 32640 = 66846720, logged with "x" as "3fc0000".
                long sum = Chip.Pattern(Chip.Size).Sum(b => (long)b);
                Assert.Equal(new[]
                {
                    "BIOS's binary file is loading now...",
                    "BIOS's binary file is OK; file check sum :" + sum.ToString("x"),
                    "BIOS is Updating now...",
                    "Updating BIOS is OK.",
                }, History(desktop));
                Assert.NotEmpty(changes);
                Thread window = desktop.Read(() => Thread.CurrentThread);
                // Every button and label change made by the work reached the window on the
                // window's own thread.
                Assert.All(changes, thread => Assert.Same(window, thread));
            }
        }

        [Fact]
        public void UpdatesInARowFinishOnceTheHistoryMustScroll()
        {
            string image = chip.Image("image.bin", Chip.Size);
            using (var desktop = new Desktop(() => new BiosFlashForm()))
            {
                // Each update logs four lines and the list shows about seven, so it scrolls from the
                // second update on.
                for (int round = 1; round <= 5; round++)
                {
                    // The chip is erased again each round, so each comparison sees only that
                    // round's write.
                    File.WriteAllBytes(chip.Rom, Chip.Erased(Chip.Size));
                    desktop.Press(OpenImage(desktop, image), "OK");
                    FinishUpdate(desktop, "OK");

                    Assert.Equal(Chip.Written(Chip.Pattern(Chip.Size), Chip.Main), chip.Bytes);
                    // The history grows by exactly four lines per round: 4, 8, 12, 16, 20.
                    Assert.Equal(4 * round, History(desktop).Length);
                }
            }
        }

        [Fact]
        public void UpdateStopsWhenNoBlockIsCheckedOrTheDialogIsCancelled()
        {
            string image = chip.Image("image.bin", Chip.Size);
            byte[] before = chip.Bytes;
            using (var desktop = new Desktop(() => new BiosFlashForm()))
            {
                Form blocks = OpenImage(desktop, image);
                // Unchecking the default Main leaves nothing checked, so OK yields area 0.
                desktop.Do(blocks, () => Desktop.Find<CheckBox>(blocks, "Main Block").Checked = false);
                desktop.Press(blocks, "OK");
                desktop.Answer("No anyone flash area has been selected!!", "OK");

                desktop.Press(OpenImage(desktop, image), "Cancel");
                desktop.WaitUntil(() => !blocks.Visible);

                // Neither the empty selection nor Cancel adds a line to the history.
                Assert.Empty(History(desktop));
            }
            // The chip is compared after the window has closed, so no late write can slip past the
            // check.
            Assert.Equal(before, chip.Bytes);
        }

        [Fact]
        public void UpdateOffersToForceAnImageThatFailsTheCheckOnVendorZero()
        {
            // BIOSFLASH_VENDOR is left unset here, and a 1000-byte image gets the force prompt.
            string image = chip.Image("short.bin", 1000);
            using (var desktop = new Desktop(() => new BiosFlashForm()))
            {
                desktop.Press(OpenImage(desktop, image), "OK");
                desktop.Answer("Do you want force to burning ROM?", "OK");
                // Cancel declines the defaults and the reboot prompt; the forced write has already
                // happened by then.
                FinishUpdate(desktop, "Cancel");

                Assert.Contains("Binary file is loading fail!!", History(desktop));
            }
            // Only the image's 1000 bytes reach the chip; the rest of the main block stays 0xFF.
            Assert.Equal(Chip.Written(Chip.Pattern(1000), Chip.Main), chip.Bytes);
        }

        [Fact]
        public void UpdateOnVendorOneChecksEveryBlockAndDisablesDefault()
        {
            Environment.SetEnvironmentVariable("BIOSFLASH_VENDOR", "1");
            using (var desktop = new Desktop(() => new BiosFlashForm()))
            {
                Form blocks = OpenImage(desktop, chip.Image("image.bin", Chip.Size));

                Assert.True(desktop.Read(() => new[] { "Boot Block", "DMI/ESCD Block", "Main Block" }.All(text => Desktop.Find<CheckBox>(blocks, text).Checked)));
                Assert.False(desktop.Read(() => Desktop.Find<Button>(blocks, "Default").Enabled));
                desktop.Press(blocks, "Cancel");
                desktop.WaitUntil(() => !blocks.Visible);
            }
        }

        /// <summary>Shows the block dialog as the main window does, lets pick act on it, and presses button.</summary>
        static int Choose(Desktop desktop, FlashBlockConfirmForm blocks, Action pick, string button)
        {
            var closed = new ManualResetEventSlim();
            // ShowDialog is posted to the window's thread and blocks it there until the dialog
            // closes; closed is set only after it returns.
            desktop.Window.BeginInvoke((Action)(() => { blocks.ShowDialog(desktop.Window); closed.Set(); }));
            desktop.Dialog("Flash Block");
            desktop.Do(blocks, pick);
            desktop.Press(blocks, button);
            Assert.True(closed.Wait(20000));
            // The field is read from the test thread only after the dialog has closed, when OK or
            // FormClosing has finally set it.
            return blocks.flash_block_area;
        }

        [Fact]
        public void BlockDialogGivesTheCheckedBlocksAfterOkAndMinusOneAfterCancel()
        {
            using (var desktop = new Desktop(() => new Form()))
            {
                // One dialog is reused for every Choose call, so each call starts from the checks
                // the previous call left.
                var blocks = desktop.Read(() => new FlashBlockConfirmForm());
                // Returns an action that sets one box; "+" on such actions builds a multicast
                // delegate that runs them in order.
                Action check(string text, bool value) => () => Desktop.Find<CheckBox>(blocks, text).Checked = value;
                Action none = () => { };

                // Untouched, the default is Main alone, 4.
                Assert.Equal(Chip.Main, Choose(desktop, blocks, none, "OK"));
                // Boot + DMI/ESCD without Main gives 1 | 2 = 3.
                Assert.Equal(Chip.Boot | Chip.DmiEscd, Choose(desktop, blocks, check("Boot Block", true) + check("DMI/ESCD Block", true) + check("Main Block", false), "OK"));
                // The checks survive closing with OK, so the same dialog gives 3 again.
                Assert.Equal(Chip.Boot | Chip.DmiEscd, Choose(desktop, blocks, none, "OK"));
                Assert.Equal(0, Choose(desktop, blocks, check("Boot Block", false) + check("DMI/ESCD Block", false), "OK"));
                // Cancel gives -1 through FormClosing, while the boxes keep their checks.
                Assert.Equal(-1, Choose(desktop, blocks, none, "Cancel"));
                // CheckAllVisableBlocks checks all three boxes, 1 | 2 | 4 = 7.
                Assert.Equal(Chip.Boot | Chip.DmiEscd | Chip.Main, Choose(desktop, blocks, blocks.CheckAllVisableBlocks, "OK"));
                // Default goes back to Main alone, 4.
                Assert.Equal(Chip.Main, Choose(desktop, blocks, () => Desktop.Find<Button>(blocks, "Default").PerformClick(), "OK"));
            }
        }

        [Fact]
        public void BackupSavesTheChipIntoTheChosenFileAndClearEmptiesTheHistory()
        {
            // The chip holds the pattern rather than 0xFF, so a backup that copied nothing could
            // not match it.
            File.WriteAllBytes(chip.Rom, Chip.Pattern(Chip.Size));
            string backup = Path.Combine(chip.Folder, "backup.bin");
            using (var desktop = new Desktop(() => new BiosFlashForm()))
            {
                List<Thread> changes = WatchTheWorksChanges(desktop);
                desktop.Press(desktop.Window, "Save...");
                desktop.ChooseFile(backup, "Save");
                desktop.Answer("Backup BIOS is successful.", "OK");
                desktop.WaitForWork();

                Assert.Equal(chip.Bytes, File.ReadAllBytes(backup));
                Assert.Equal(new[] { "Backup BIOS...", "Backup BIOS is successful." }, History(desktop));
                Assert.NotEmpty(changes);
                Thread window = desktop.Read(() => Thread.CurrentThread);
                Assert.All(changes, thread => Assert.Same(window, thread));

                desktop.Press(desktop.Window, "Clear");
                // Clear may take effect only after its click is processed, hence the wait.
                desktop.WaitUntil(() => History(desktop).Length == 0);
            }
        }

        [Fact]
        public void AboutShowsTheProgramsVersion()
        {
            // The About label must carry the assembly version, so the main window has to pass
            // exactly this string as g_biosflash_version.
            string version = typeof(BiosFlashForm).Assembly.GetName().Version.ToString();
            using (var desktop = new Desktop(() => new BiosFlashForm()))
            {
                desktop.Press(desktop.Window, "About...");
                Form about = desktop.Dialog("About");

                Assert.NotNull(desktop.Read(() => Desktop.Find<Label>(about, "Version " + version)));
                desktop.Press(about, "OK");
                desktop.WaitUntil(() => !about.Visible);
            }
        }

        [Fact]
        public void ExitIsRefusedWhileABackupRunsAndClosesTheWindowAfterIt()
        {
            using (var desktop = new Desktop(() => new BiosFlashForm()))
            {
                // Once the driver is open the chip becomes a named pipe, so the backup runs until
                // the test writes the chip's bytes into it.
                File.Delete(chip.Rom);
                // mkfifo replaces the chip with a named pipe; a read from it blocks until some
                // writer supplies data.
                Process.Start("mkfifo", chip.Rom).WaitForExit();
                desktop.Press(desktop.Window, "Save...");
                desktop.ChooseFile(Path.Combine(chip.Folder, "backup.bin"), "Save");
                // The "Backup BIOS..." line shows the worker has started and is now blocked on the
                // pipe.
                desktop.WaitUntil(() => History(desktop).Contains("Backup BIOS..."));

                desktop.Press(desktop.Window, "Exit");
                desktop.Answer("Warning!!, You can not close this application now!!", "OK");
                // Closing the window, as its title bar's close button does, is refused the same way.
                desktop.Window.BeginInvoke((Action)desktop.Window.Close);
                desktop.Answer("Warning!!, You can not close this application now!!", "OK");
                // Neither refusal closed the window, so its thread is still alive.
                Assert.False(desktop.Closed);

                // Writing a full chip's worth of bytes into the pipe lets the blocked backup read
                // finish.
                using (var rom = new FileStream(chip.Rom, FileMode.Open, FileAccess.Write))
                    rom.Write(Chip.Pattern(Chip.Size), 0, Chip.Size);
                desktop.Answer("Backup BIOS is successful.", "OK");
                desktop.WaitForWork();
                // With the worker ended, Exit is no longer refused and the window's thread ends.
                desktop.Press(desktop.Window, "Exit");
                desktop.WaitUntil(() => desktop.Closed);
            }
        }

        [Fact]
        public void ProgressMessagesMoveTheBarsAndStopAtTheirEnd()
        {
            using (var desktop = new Desktop(() => new BiosFlashForm()))
            {
                // DefWndProc is protected, so reflection feeds the messages straight into the
                // form's handling without posting them.
                MethodInfo defWndProc = typeof(BiosFlashForm).GetMethod("DefWndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                Func<int, int, int, string> send = (message, done, total) => desktop.Read(() =>
                {
                    defWndProc.Invoke(desktop.Window, new object[] { Message.Create(desktop.Window.Handle, message, (IntPtr)done, (IntPtr)total) });
                    // Message WM_USER + 4 drives the load and save bar; any other message reads
                    // the flash bar.
                    return message == BiosFlashForm.WM_USER + 4
                        ? desktop.Named<Label>("LoadAndSave2FileProgress_label").Text + " " + desktop.Named<ProgressBar>("LoadAndSave2FileprogressBar").Value
                        : desktop.Named<Label>("SaveFileAsFlashRomProgress_label").Text + " " + desktop.Named<ProgressBar>("SaveAsFlashRomprogressBar").Value;
                });

                // 512 done of 2048 is 25%: the label reads "25%" and the bar is at 25.
                Assert.Equal("25% 25", send(BiosFlashForm.WM_USER + 4, 512, 2048));
                Assert.Equal("25% 25", send(BiosFlashForm.WM_USER + 5, 512, 2048));
                // 4096 of 2048 would be 200%, but both the label and the bar stop at 100.
                Assert.Equal("100% 100", send(BiosFlashForm.WM_USER + 5, 4096, 2048));
            }
        }
    }
}
