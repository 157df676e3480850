/*
 * Reads ID3 tags from an MP3 file and returns the file's bytes with those tags cut off. A caller
 * sets FileLocation, then calls ID3v2 and ID3v1, and each of them reopens the file. ID3v2 records
 * whether a leading tag exists and where it ends, and ID3v1 stores the trailing 128-byte block
 * that HasID3V1 inspects. GetAudioData reads that stored state, so both readers must run before
 * it.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace DuplicateLandeza
{
    class Audio
    {
        public Audio() { }

        internal class MP3
        {
            private string pFileLocation;
            /// <summary>
            /// Maps the four-character frame ids of version 3 and later to the labels that the
            /// switch in ID3v2 matches; any other id becomes "v2-tag-" plus the id and is not kept.
            /// </summary>
            private Hashtable TagMap;
            /// <summary>
            /// Byte offset where the audio starts after the ID3v2 tag. Only ID3v2 sets it, and only
            /// when it finds the marker; otherwise it keeps its earlier value, 0 on a new instance.
            /// </summary>
            private int pHeaderLength;
            private Boolean pIsID3V2;
            /// <summary>
            /// Filled by ID3v1. Until then its TagHeader is null, and HasID3V1 throws when it
            /// decodes it.
            /// </summary>
            private ID3Tag pID3TagV1;
            private ID3Tagv2 pIDV3Tag2;

            internal int FileHeaderLength
            {
                get
                {
                    return pHeaderLength;
                }
            }

            internal Boolean HasID3V1
            {
                get
                {
                    if (System.Text.Encoding.ASCII.GetString(pID3TagV1.TagHeader).ToUpper() == "TAG")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            internal Boolean HasID3V2
            {
                get
                {
                    return pIsID3V2;
                }
            }

            internal string FileLocation
            {
                set
                {
                    pFileLocation = value;
                }
            }

            internal MP3()
            {
                TagMap = new Hashtable();

                TagMap.Add("TIT2", "v2-song-title");
                TagMap.Add("TALB", "v2-album");
                TagMap.Add("TPE1", "v2-artist");
            }

            internal ID3Tag ID3v1()
            {
                using (FileStream fs = new FileStream(pFileLocation, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        // ReadBytes stops at the end of the stream, so although the whole file
                        // length is requested, the array holds only the last 128 bytes. A file
                        // shorter than 128 bytes gives a negative position, and setting it throws.
                        br.BaseStream.Position = fs.Length - 128;
                        return ID3BytesToID3Struct(br.ReadBytes(int.Parse(fs.Length.ToString())));
                    }
                }
            }

            private ID3Tag ID3BytesToID3Struct(byte[] bRawID3)
            {
                // Pins the array so its address stays fixed while Marshal copies it into ID3Tag,
                // whose fields add up to 3+30+30+30+4+30+1 = 128 bytes, the length that ID3v1
                // reads.
                GCHandle handle = GCHandle.Alloc(bRawID3, GCHandleType.Pinned);
                ID3Tag theStruct = (ID3Tag)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(ID3Tag));
                handle.Free();
                pID3TagV1 = theStruct;
                return pID3TagV1;

            }

            /// <summary>
            /// Also sets pIsID3V2 and pHeaderLength for GetAudioData. Once the marker is found, a
            /// field with no matching frame stays null, and a later frame with the same id replaces
            /// an earlier one.
            /// </summary>
            internal ID3Tagv2 ID3v2()
            {
                ID3Tagv2 RetTag;

                RetTag = new ID3Tagv2();
                long idPosition = 0;

                byte[] tagHeader = new byte[6];
                // The stream is also closed when a frame throws, such as a non-numeric TLEN.
                using FileStream fs = new FileStream(pFileLocation, FileMode.Open, FileAccess.Read);
                fs.Read(tagHeader, 0, 6); // read the first 6 bytes of the file

                if ((((char)tagHeader[0]).ToString() + ((char)tagHeader[1]).ToString() + ((char)tagHeader[2]).ToString()) == "ID3")
                {
                    // ID3 marker found
                    pIsID3V2 = true;
                    int majorVersion = tagHeader[3];
                    // Frame ids and size fields take 4 bytes from version 3 on and 3 bytes below
                    // it, where frames also have no flag bytes, so a version-3 frame header is
                    // 4+4+2 = 10 bytes and a version-2 one is 3+3 = 6.
                    int offset = (majorVersion > 2 ? 4 : 3);
                    int flagLength = (majorVersion > 2 ? 2 : 0);
                    bool hasExtendedHeader = false;
                    // the flag byte contains "isUnsynchronised", "hasExtendedHeader" and "experimental" bits
                    if ((byte)((tagHeader[5] << 1)) > 0x7F) // hasExtendedHeader
                    {
                        // The shift moves bit 0x40 to the top of the byte: flags 0x40 give 0x80,
                        // which is above 0x7F, while 0x80 alone gives 0x00.
                        hasExtendedHeader = true;
                    }
                    fs.Read(tagHeader, 0, 4); // read the 'Data Length' byte
                    int tagLength = GetLength(tagHeader);

                    // Has an extended header
                    if (hasExtendedHeader)
                    {
                        // Extended Header Length (don't need this if not reading the data)
                        fs.Read(tagHeader, 0, 4);
                        // The code treats the stored size as counting the 4 bytes just read, so it
                        // subtracts 4. The rest is skipped after being clamped to between 0 and
                        // the bytes left in the file.
                        int extHeaderPadding = GetLength(tagHeader) - 4;
                        long extRemaining = fs.Length - fs.Position;
                        if (extHeaderPadding < 0)
                        {
                            extHeaderPadding = 0;
                        }
                        if (extHeaderPadding > extRemaining)
                        {
                            extHeaderPadding = (int)extRemaining;
                        }
                        tagHeader = new byte[extHeaderPadding];
                        fs.Read(tagHeader, 0, extHeaderPadding);
                    }

                    long remaining = fs.Length - fs.Position;
                    if (tagLength > remaining)
                    {
                        // A stated size that runs past the end of the file is cut to what remains:
                        // 5,000 stated with 3,000 left reads 3,000.
                        tagLength = (int)Math.Max(0, remaining);
                    }
                    tagHeader = new byte[tagLength];
                    fs.Read(tagHeader, 0, tagLength);
                    idPosition = fs.Position;

                    // The stream now sits at the first audio byte: a 2,048-byte tag with no
                    // extended header gives 10 + 2,048 = 2,058.
                    pHeaderLength = int.Parse(idPosition.ToString());
                    int position = 0;

                    byte[] tagText = new byte[offset];
                    byte[] tagSize = new byte[offset];
                    int size = 0;

                    do
                    {
                        // The 10-byte minimum also applies to version 2, whose frame headers take
                        // 6 bytes. Zero padding reads as a size of zero, and that ends the
                        // do-while at its condition.
                        if (position + 10 > tagLength)
                        {
                            break; // we've found the padding
                        }
                        string TagTitle = "";
                        string TagContent = "";

                        // tag Name
                        System.Array.Copy(tagHeader, position, tagText, 0, offset);
                        position += offset;

                        // tag size
                        System.Array.Copy(tagHeader, position, tagSize, 0, offset);
                        position += offset;

                        // Flags
                        // %abc00000 %ijk00000: compression, encryption and grouping identity
                        if (flagLength > 0)
                        {
                            int ident = 0;
                            // The second flag byte holds compression 0x80, encryption 0x40 and
                            // grouping 0x20. ident counts the extra bytes skipped after the 2 flag
                            // bytes, so a compressed, grouped frame skips 2+4+1 = 7. The 10-byte
                            // check above keeps position + 1 inside the body.
                            if (tagHeader[position + 1] > 0x7F) // 'compressed'
                            {
                                ident = ident + 4;
                                TagContent = TagContent + "compressed; ";
                            }
                            if ((byte)(tagHeader[position + 1] << 1) > 0x7F) // 'encrypted'
                            {
                                ident++;
                                TagContent = TagContent + "encrypted; ";
                            }
                            if ((byte)(tagHeader[position + 1] << 2) > 0x7F) // 'grouping identity'
                            {
                                ident++;
                            }

                            position += 2 + ident;
                        }

                        // Frame sizes are plain big-endian, not syncsafe, so 00 00 01 02 gives
                        // 258. A first byte of 0x80 or more in a 4-byte size wraps int to a
                        // negative value, which the check below rejects.
                        size = 0;
                        // now calculate the size of the tag
                        for (int i = offset - 1; i >= 0; i--)
                        {
                            int max = 1;
                            for (int j = i; j < offset - 1; j++)
                            {
                                max *= 256;
                            }
                            size += tagSize[i] * max;
                        }

                        // Stops at a size that runs past the loaded data, so the copy stays in
                        // range; no frames after that one are read.
                        if (size < 0 || position > tagHeader.Length || size > tagHeader.Length - position)
                        {
                            break; // error in parsing the ID3v2 tag - no more tags can be extracted
                        }
                        byte[] value = new byte[size];
                        System.Array.Copy(tagHeader, position, value, 0, size);
                        position += size;

                        TagTitle = System.Text.Encoding.ASCII.GetString(tagText);
                        // Ids outside TagMap, which include every three-character version-2 id,
                        // reach the default case and fill nothing.
                        if (size > 0 && TagTitle.Length > 0)
                        {
                            TagContent = TransformV2Tag(TagTitle, value);
                            TagTitle = TagMap.Contains(TagTitle) ? (string)TagMap[TagTitle] : "v2-tag-" + TagTitle;

                            switch (TagTitle)
                            {
                                case "v2-song-title":
                                    RetTag.Title = TagContent;
                                    break;
                                case "v2-album":
                                    RetTag.Album = TagContent;
                                    break;
                                case "v2-artist":
                                    RetTag.Artist = TagContent;
                                    break;
                                default:
                                    break;
                            }
                        }
                    } while (size > 0);
                }
                else
                {
                    // No ID3 marker.  Return a blank tag.
                    pIsID3V2 = false;
                    // Gets empty strings here, whereas the path that finds the marker leaves
                    // unmatched fields null.
                    RetTag.Artist = string.Empty;
                    RetTag.Album = string.Empty;
                    RetTag.Title = string.Empty;
                }
                fs.Close();
                pIDV3Tag2 = RetTag;
                return pIDV3Tag2;
            }


            /// <summary>
            /// Decodes every frame except APIC as ASCII, so bytes above 0x7F become '?'. A leading
            /// zero encoding byte becomes a space at the final replace and is trimmed away.
            /// </summary>
            private string TransformV2Tag(string tagName, byte[] tagContentArray)
            {
                string ret = "";
                if (tagName != "APIC")
                {
                    ret = System.Text.Encoding.ASCII.GetString(tagContentArray);
                }
                // TLEN must hold milliseconds as digits; otherwise int.Parse throws and the
                // exception leaves ID3v2. Integer division drops the fraction, so "225999" counts
                // as 225 seconds.
                if (tagName == "TLEN")
                {
                    ret = ret.Replace('\0', ' ').Trim();
                    int num = int.Parse(ret);
                    ret = "";
                    num /= 1000; // millisecs
                    int hrs;
                    // Hours are shown from 3600 s on, so exactly 3600 s gives "1:00:00", and
                    // exactly 60 s gives "01:00".
                    if (num >= (60 * 60 * 1))
                    {
                        hrs = (int)Math.Floor(((double)num / (60 * 60)));
                        ret = ret + hrs.ToString();
                        num = num - (hrs * (60 * 60));
                        ret = ret + ":";
                    }

                    // Hours are not padded, but minutes and seconds are padded to two digits. For
                    // 3,725 s, 1 hour leaves 125, then 2 minutes leave 5, which gives "1:02:05";
                    // 225 s gives "03:45" and 45 s gives "00:45".
                    if (num >= 60)
                    {
                        string tNo;
                        int mins = (int)Math.Floor(((double)num / 60));
                        tNo = mins.ToString();
                        if (tNo.Length == 1) tNo = "0" + tNo;
                        ret = ret + tNo;
                        num = num - (mins * 60);
                        ret = ret + ":";
                    }
                    else
                    {
                        ret = ret + "00:";
                    }

                    {
                        string tNo = num.ToString();
                        if (tNo.Length == 1) tNo = "0" + tNo;
                        ret = ret + tNo;
                    }
                }
                // Picture data is never returned as text. The result is "empty" only when no bytes
                // follow the third zero byte after "image/". A mime text without "image/" in the
                // first 40 bytes is not counted, and the count stops at the end of the frame.
                if (tagName == "APIC")
                {
                    byte[] header = new byte[40];
                    System.Array.Copy(tagContentArray, header, Math.Min(40, tagContentArray.Length));
                    string head = System.Text.Encoding.ASCII.GetString(header);
                    int start = 0;
                    // ASCII maps one byte to one character, so an index in head is also a byte
                    // index. In a 20-byte frame whose third zero byte sits at index 19, pos ends
                    // at 20 and the result is "empty".
                    int pos = head.IndexOf("image/");
                    while (start < 3 && pos >= 0 && pos < tagContentArray.Length)
                    {
                        if (tagContentArray[pos] == 0)
                        {
                            start++;
                        }
                        pos++;
                    }
                    head = head.Remove(0, head.IndexOf("image/") + 6);
                    string img = head.Substring(0, Math.Max(0, head.IndexOf('\0')));
                    if (tagContentArray.Length - pos > 0)
                    {
                    }
                    else
                    {
                        ret = "empty";
                    }
                }
                // Nulls become spaces before the trim, so terminators and padding at either end
                // vanish while inner nulls stay as spaces.
                ret = ret.Replace('\0', ' ').Trim();
                return ret;
            }

            /// <summary>
            /// Decodes a 4-byte syncsafe size. The byte casts split each byte across two 8-bit
            /// slots, and the sum equals b0&lt;&lt;21 + b1&lt;&lt;14 + b2&lt;&lt;7 + b3, so 00 00
            /// 02 01 gives 257.
            /// </summary>
            private int GetLength(byte[] ba)
            {
                int n = ba[3] + ((byte)(ba[2] << 7));
                n += ((byte)(ba[2] >> 1) + ((byte)(ba[1] << 6))) * 0x100;
                n += ((byte)(ba[1] >> 2) + ((byte)(ba[0] << 5))) * 0x10000;
                n += ((byte)(ba[0] >> 3)) * 0x1000000;
                return n;
            }

            /// <summary>
            /// Cuts the ID3v2 tag and the trailing 128-byte block, each only when present, and
            /// returns null on any exception, for example when ID3v1 was not called or the file
            /// length does not fit in an int.
            /// </summary>
            internal byte[] GetAudioData()
            {
                try
                {
                    using (FileStream fs = new FileStream(pFileLocation, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        int start = 0;
                        int end = 0;
                        if (HasID3V2)
                        {
                            if (HasID3V1)
                            {
                                start = pHeaderLength;
                                end = int.Parse(fs.Length.ToString()) - 128;
                            }
                            else
                            {
                                start = pHeaderLength;
                                end = int.Parse(fs.Length.ToString());
                            }

                        }
                        else
                        {
                            if (HasID3V1)
                            {
                                start = 0;
                                end = int.Parse(fs.Length.ToString()) - 128;
                            }
                            else
                            {
                                start = 0;
                                end = int.Parse(fs.Length.ToString());
                            }
                        }
                        // A 5,000,000-byte file with a 2,058-byte header and a trailing tag gives
                        // start 2,058 and end 4,999,872, so 4,997,814 bytes are read.
                        byte[] buf = new byte[end - start];
                        fs.Position = start;
                        fs.Read(buf, 0, end - start);
                        return buf;
                    }
                }
                catch (Exception)
                {
                    return null;
                }
            }

            /// <summary>
            /// Sequential layout keeps the fields in their declared order for marshalling: header,
            /// title, artist, album, year, comment, genre.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            internal struct ID3Tag
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
                internal byte[] TagHeader;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
                internal byte[] Title;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
                internal byte[] Artist;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
                internal byte[] Album;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
                private byte[] bYear;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
                private byte[] bComment;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
                private byte[] bGenres;
            }

            internal struct ID3Tagv2
            {
                internal string Title;
                internal string Album;
                internal string Artist;
            }

            [Flags]
            private enum ID3v2Flags
            {
                Unsynchronisation = 0x80,
                ExtendedHeader = 0x40,
                Expremential = 0x20
            }
        }
    }
}
