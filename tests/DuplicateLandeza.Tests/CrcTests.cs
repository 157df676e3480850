/*
 * Checks that CRCCheck gives the standard CRC-32 of a file. The string "123456789" must give its
 * known check value. A 70000-byte file must give the CRC that a zip stores for the same bytes,
 * read back through an "archive:entry" path. GetStrCRC must give that value as eight uppercase hex
 * digits.
 */
using System.IO;
using Xunit;

namespace DuplicateLandeza.Tests
{
    public class CrcTests
    {
        [Fact]
        public void FileCrcIsTheCrc32ThatAZipArchiveStores()
        {
            string folder = TestSupport.NewFolder();
            string check = Path.Combine(folder, "check.txt");
            File.WriteAllText(check, "123456789");
            Assert.Equal(0xCBF43926u, CRCCheck.GetFastCRC(check));

            // Longer than one 64 KiB block of ByteBuffer.
            byte[] data = new byte[70000];
            // Seed 1 keeps these bytes the same on every run.
            new System.Random(1).NextBytes(data);
            string file = Path.Combine(folder, "data.bin");
            File.WriteAllBytes(file, data);
            string zip = TestSupport.Zip(Path.Combine(folder, "a.zip"), file, "sub/data.bin");

            uint crc = CRCCheck.GetFastCRC(file);
            Assert.Equal(crc, CRCCheck.GetZIPEntryCRC(zip + ":sub/data.bin"));
            Assert.Equal(crc.ToString("X8"), CRCCheck.GetStrCRC(file));
        }
    }
}
