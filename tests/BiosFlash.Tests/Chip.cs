using System;
using System.IO;
using System.Linq;

namespace BiosFlash.Tests
{
    /// <summary>
    /// A chip file for the stand-in driver, erased, in a folder of its own, and the images that the
    /// tests write to it. Main is the chip's first 3/4, DMI/ESCD the next 1/8, boot the last 1/8.
    /// </summary>
    sealed class Chip : IDisposable
    {
        public const int Size = 512 * 1024;
        public const int Boot = 1, DmiEscd = 2, Main = 4;

        public readonly string Folder = Path.Combine(Path.GetTempPath(), "biosflash-" + Guid.NewGuid().ToString("N"));

        public Chip()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllBytes(Rom, Erased(Size));
        }

        public string Rom => Path.Combine(Folder, "chip.rom");

        public byte[] Bytes => File.ReadAllBytes(Rom);

        /// <summary>Writes an image of the given length into the folder and returns its path.</summary>
        public string Image(string name, int length)
        {
            string path = Path.Combine(Folder, name);
            File.WriteAllBytes(path, Pattern(length));
            return path;
        }

        public static byte[] Pattern(int length) => Enumerable.Range(0, length).Select(i => (byte)(i * 7 + 3)).ToArray();

        public static byte[] Erased(int length) => Enumerable.Repeat((byte)0xFF, length).ToArray();

        /// <summary>What an erased chip holds after the blocks in area were written from image.</summary>
        public static byte[] Written(byte[] image, int area)
        {
            byte[] chip = Erased(Size);
            int[] starts = { 0, Size / 4 * 3, Size / 8 * 7, Size };
            int[] blocks = { Main, DmiEscd, Boot };
            for (int i = 0; i < blocks.Length; i++)
            {
                if ((area & blocks[i]) != 0)
                    Array.Copy(image, starts[i], chip, starts[i], Math.Max(0, Math.Min(starts[i + 1], image.Length) - starts[i]));
            }
            return chip;
        }

        public void Dispose() => Directory.Delete(Folder, true);
    }
}
