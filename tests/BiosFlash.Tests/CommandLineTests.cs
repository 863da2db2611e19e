/*
 * Runs the program's command-line switches end to end and checks the chip file afterwards. Each
 * test gets a fresh erased Chip in its own temp folder, deleted when the test is disposed. Run
 * starts the program in that folder with BIOSFLASH_ROM set to the chip, collects everything it
 * prints and requires exit code 0 within 30 seconds. Two tests also drive epConsole or the private
 * parser inside the test process. Test parallelization is switched off for the whole assembly, so
 * one test's process-wide BIOSFLASH_ROM is not changed by another while it runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BiosFlash.Tests
{
    /// <summary>
    /// The command-line jobs, run as a user runs them: the program started with a switch and a
    /// value, BIOSFLASH_ROM at a chip that the test made.
    /// </summary>
    public class CommandLineTests : IDisposable
    {
        readonly Chip chip = new Chip();

        public void Dispose() => chip.Dispose();

        /// <summary>Starts the program as the README's run command does and returns what it printed.</summary>
        string Run(string option, string value)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // The launcher file "BiosFlash" beside the test assembly is given BiosFlash.exe's
            // path, then the switch, then the value. These are joined with single spaces and no
            // quotes, so the option and value must contain no spaces.
            var start = new ProcessStartInfo(Path.Combine(folder, "BiosFlash"), Path.Combine(folder, "BiosFlash.exe") + " " + option + " " + value)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = chip.Folder,
            };
            // Only the child's copy of the environment changes here; this process's own variable
            // is left as it was.
            start.EnvironmentVariables["BIOSFLASH_ROM"] = chip.Rom;
            using (Process program = Process.Start(start))
            {
                // Reading all output before waiting keeps a full output pipe from stalling the
                // child while the test waits for it to exit.
                string output = program.StandardOutput.ReadToEnd();
                Assert.True(program.WaitForExit(30000));
                Assert.Equal(0, program.ExitCode);
                return output;
            }
        }

        [Fact]
        public void BackupWritesTheChipIntoTheFile()
        {
            string image = chip.Image("image.bin", Chip.Size);
            Run("-w", image);

            // A relative name resolves against the child's working directory, chip.Folder, which
            // is where the assertion reads it.
            Run("-r", "backup.bin");

            Assert.Equal(chip.Bytes, File.ReadAllBytes(Path.Combine(chip.Folder, "backup.bin")));
        }

        [Fact]
        public void WriteWritesTheMainBlockOnly()
        {
            Run("-w", chip.Image("image.bin", Chip.Size));

            // With the Main bit, bytes 0 to 393215 (3/4 of 524288) take the pattern and the last
            // 131072 stay 0xFF.
            Assert.Equal(Chip.Written(Chip.Pattern(Chip.Size), Chip.Main), chip.Bytes);
        }

        [Fact]
        public void WriteRefusesAnImageThatFailsTheCheck()
        {
            byte[] before = chip.Bytes;

            // The program still exits with 0 here, so the refusal shows only in the printed text
            // and in the unchanged chip.
            string output = Run("-w", chip.Image("short.bin", 1000));

            Assert.Contains("Binary file is loading fail!!", output);
            Assert.Equal(before, chip.Bytes);
        }

        [Fact]
        public void ForceWriteWritesAnImageThatFailsTheCheck()
        {
            Run("-fw", chip.Image("short.bin", 1000));

            // Written copies min(393216, 1000) = 1000 bytes, so the first 1000 bytes hold the
            // pattern and the other 523288 stay erased.
            Assert.Equal(Chip.Written(Chip.Pattern(1000), Chip.Main), chip.Bytes);
        }

        [Fact]
        public void WriteWithBootWritesTheMainAndTheBootBlock()
        {
            Run("-wb", chip.Image("image.bin", Chip.Size));

            // Main | Boot = 5: bytes 0 to 393215 and 458752 to 524287 take the pattern, while the
            // DMI/ESCD range between them stays 0xFF.
            Assert.Equal(Chip.Written(Chip.Pattern(Chip.Size), Chip.Main | Chip.Boot), chip.Bytes);
        }

        [Fact]
        public void SecureStringStoresTheTextBeforeTheFirstColon()
        {
            Run("-sw", "abc:def:ghi");

            Assert.Equal("abc", Run("-sr", "x").Trim());
        }

        [Fact]
        public void SecureStringWithoutAColonStoresNothing()
        {
            // "kept" is stored first so that anything the later calls stored would show up as a
            // change.
            Run("-sw", "kept:");

            Run("-sw", "abc");
            // Nor does a later run in the same process, a backup here.
            Environment.SetEnvironmentVariable("BIOSFLASH_ROM", chip.Rom);
            // This console runs inside the test process, so it uses the BIOSFLASH_ROM value set
            // just above, the same chip the child processes use.
            var console = new epConsole();
            console.SetSecureStringbutton_console("abc");
            console.LoadProgAndSave2Filebutton_console(Path.Combine(chip.Folder, "backup.bin"));
            console.on_press_InitializeClose_button_console();

            Assert.Equal("kept", Run("-sr", "x").Trim());
        }

        /// <summary>
        /// Program.Main shows "Unknown parameter!!" in a modal box when the parser refuses, so the
        /// parser is asked directly.
        /// </summary>
        [Theory]
        [InlineData(new object[] { new[] { "-r" } })]
        [InlineData(new object[] { new[] { "backup.bin", "-r" } })]
        [InlineData(new object[] { new[] { "-x", "backup.bin" } })]
        public void UnknownParametersAreRefused(string[] args)
        {
            Environment.SetEnvironmentVariable("BIOSFLASH_ROM", chip.Rom);
            var console = new epConsole();
            // PaserCommand is private and static in Program, so it is found by reflection under
            // that exact name.
            MethodInfo parse = typeof(epConsole).Assembly.GetType("BiosFlash.Program")
                .GetMethod("PaserCommand", BindingFlags.NonPublic | BindingFlags.Static);

            bool accepted = (bool)parse.Invoke(null, new object[] { args, console });
            console.on_press_InitializeClose_button_console();

            Assert.False(accepted);
            // No backup.bin in the folder shows that the refused arguments did not start a backup
            // either.
            Assert.False(File.Exists(Path.Combine(chip.Folder, "backup.bin")));
        }
    }
}
