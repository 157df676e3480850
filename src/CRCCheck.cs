/*
 * Computes checksums of whole files, of the first entry in a ZIP archive and of byte arrays, and
 * reads the CRC that an archive stores for a named entry. GetStrCRC, GetFastCRC and
 * GetFastCRCWithText open their source, wrap it in a ByteBuffer read in 65536-byte blocks, and
 * fold every value it yields into a running CRC that starts from Crc.CRC_SEED.
 */
using System;
using System.IO;

namespace DuplicateLandeza 
{
    /// <summary>
    /// Summary description for CRCCheck.
    /// </summary>
    internal class CRCCheck  
    {

        private const int blockSize = 65536;

        private static uint CalcCRC(uint crcValue, ByteBuffer bytes)
        {
            for (;;)
            {
                // A value of -1 ends the loop, so a source that yields -1 at once leaves the seed
                // unchanged.
                long nextByte = bytes.getULong();
                if (nextByte == -1)
                {
                    break;
                }
                crcValue = Crc.getCRC(crcValue, nextByte);
            }
            return crcValue;
        }

        /// <summary>
        /// The FileStream and Stream overloads differ only in argument type; both wrap the source
        /// in a blockSize buffer and pass it to the ByteBuffer overload.
        /// </summary>
        private static uint CalcCRC(uint crcValue, FileStream file)
        {
            ByteBuffer bb = new ByteBuffer(file, blockSize);
            return CalcCRC(crcValue, bb);
        }

        private static uint CalcCRC(uint crcValue, Stream stream)
        {
            ByteBuffer bb = new ByteBuffer(stream, blockSize);
            return CalcCRC(crcValue, bb);
        }

        internal static String GetStrCRC(String fileName)  
        {
            // A missing file gives null rather than an exception, but errors while opening or
            // reading still propagate.
            if (!File.Exists(fileName)) return null;

            uint val;
            using (FileStream fs = File.OpenRead(fileName))
            {
                val = CalcCRC(Crc.CRC_SEED, fs);
            }
            // The result is formatted as eight zero-padded uppercase hex digits, so a CRC of
            // 0x1A2B gives "00001A2B".
            return val.ToString("X8");
        }

        internal static uint GetFastCRC(String fileName)  
        {

            uint valFast;
            // Unlike GetStrCRC there is no existence check, so a missing file makes File.OpenRead
            // throw.
            using (FileStream fs = File.OpenRead(fileName))
            {
                valFast = CalcCRC(Crc.CRC_SEED, fs);
            }


            return valFast;
        }

        internal static uint GetFastCRCWithText(String fileName)
        {

            uint valFast;

            using (ICSharpCode.SharpZipLib.Zip.ZipFile zf = new ICSharpCode.SharpZipLib.Zip.ZipFile(fileName))
            {
                // Only the entry at index 0 is read, and its decompressed contents are checksummed
                // whatever other entries the archive holds.
                using (Stream strm = zf.GetInputStream(0))
                {
                    valFast = CalcCRC(Crc.CRC_SEED, strm);
                }
            }


            return valFast;
        }

        /// <summary>
        /// The MD5 of the data as 32 lowercase hex digits.
        /// </summary>
        internal static string GetMD5(byte[] data)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                // ComputeHash gives 16 bytes, which BitConverter renders as dash-separated
                // uppercase pairs; removing the dashes and lowering the case yields the 32 digits.
                return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToLower();
            }
        }

        /// <summary>
        /// The CRC that an archive stores for one entry. The key is the archive's path, a colon
        /// and the entry's name, as the scanners store it.
        /// </summary>
        internal static uint GetZIPEntryCRC(String zipEntryKey)
        {
            // Splitting at the last colon keeps a drive-letter colon in the archive path, so
            // "C:\a.zip:b.txt" opens "C:\a.zip" and looks up "b.txt".
            int colon = zipEntryKey.LastIndexOf(':');
            using (ICSharpCode.SharpZipLib.Zip.ZipFile zf = new ICSharpCode.SharpZipLib.Zip.ZipFile(zipEntryKey.Substring(0, colon)))
            {
                // The value is the one recorded in the archive for the entry, so no data is
                // decompressed; ZipEntry.Crc is a long, cast to uint so it compares with CalcCRC
                // results.
                return (uint)zf.GetEntry(zipEntryKey.Substring(colon + 1)).Crc;
            }
        }
    }
}
