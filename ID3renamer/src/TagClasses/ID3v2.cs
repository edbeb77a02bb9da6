using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace ID3renamer.TagClasses
{
    public class ID3v2
    {
        private const int MaxTagSizeForSaving = 4096;   //max id3v2 tag size when saving
        private const string ID3v2ID = "ID3";           //id3v2 tag ID
        private const byte Version2_2 = 2;              //id3v2.2 tag ID
        private const byte Version2_3 = 3;              //id3v2.3 tag ID
        private const byte Version2_4 = 4;              //id3v2.4 tag ID

        private const byte ISO88591Encoding = 0;        //frame encoding ISO-8859-1 (Latin1)
        private const byte UTF16Encoding = 1;           //frame encoding UTF-16
        private const byte DefaultEncoding = 0;         //default frame encoding

        private TagInfo2 _tagInfo;      //structure that holds id3v2 tag data

        //frames dictionary (implements Dictionary class)
        private FramesDictionary _frames;

        //id3v2.2 to id3v2.3 frame conversion dictionary
        private readonly Dictionary<string, string> _frames2to3 = new Dictionary<string, string>(62);
        //id3v2.4 to id3v2.3 frame conversion dictionary
        private readonly Dictionary<string, string> _frames4to3 = new Dictionary<string, string>(6);

        public ID3v2()
        {
            _tagInfo = new TagInfo2();
            _frames = new FramesDictionary();
            FillConversionFrames();
            ResetData();
        }

        public bool ReadFromFile(string fileName)
        {
            //read file
            ResetData();
            bool result = ReadHeader(fileName, _tagInfo);
            if ((result == true) && (_tagInfo.Exists == true))
            {
                switch (_tagInfo.Version)
                {
                    case Version2_2:
                        if (_tagInfo.TagSize > 0)
                            ReadFrames2(fileName);
                        break;
                    case Version2_3:
                    case Version2_4:
                        if (_tagInfo.TagSize > 0)
                            ReadFrames34(fileName);
                        break;
                }
            }
            return result;
        }

        public bool SaveToFile(string fileName)
        {
            bool needRewrite;
            List<byte> headerByte = new List<byte>();
            TagInfo2 currentTagInfo = new TagInfo2();
            ReadHeader(fileName, currentTagInfo);
            PrepareDataForWriting(currentTagInfo, headerByte, out needRewrite);

            bool saved;

            if (needRewrite == true)
            {   //rebuild whole file
                saved = RebuildFile(fileName, headerByte.ToArray());
            }
            else
            {   //just replace id3v2 tag space
                saved = ReplaceTag(fileName, headerByte.ToArray());
            }
            if (saved == true)
            {   //save global tag info just after save
                _tagInfo.TagSize = headerByte.Count;
                _tagInfo.Flags = 0x00;
                _tagInfo.Exists = true;
                _tagInfo.ID = ID3v2ID;
                _tagInfo.Version = Version2_3;
                _tagInfo.Revision = 0x00;
            }
            return saved;
        }

        private void PrepareDataForWriting(TagInfo2 tagInfo, List<byte> headerByte, out bool needRewrite)
        {
            //first executed method when saving to file
            int currentPaddingSize;

            //how many bytes are needed
            int neededSize = 10;    //header size is 10 bytes
            foreach (Frame frame in _frames.Values)
            {
                neededSize += frame.FrameData.BinaryContent.Length;
                neededSize += 11;   //frame header and flags 11 bytes
            }

            //test if we need to correct padding
            needRewrite = ((tagInfo.Exists == false) || (tagInfo.TagSize < neededSize)) || (MaxTagSizeForSaving < tagInfo.TagSize);
            currentPaddingSize = ((needRewrite == true) ? MaxTagSizeForSaving : tagInfo.TagSize) - neededSize;

            //fix if negative
            if (currentPaddingSize > 0)
            {
                neededSize += currentPaddingSize;
            }

            //Add ID;
            headerByte.AddRange(Encoding.ASCII.GetBytes(ID3v2ID));

            //Add Version number
            headerByte.AddRange(new byte[] { Version2_3, 0x00 });

            //Add Flags
            headerByte.Add(DefaultEncoding);

            //Add Tag Size
            headerByte.AddRange(WriteInt28(neededSize - 10));  //-10 because we want TagSize without id3v2 header size

            //add frames, all we have in dictionary
            foreach (Frame frame in _frames.Values)
            {
                //Add current Frame ID
                headerByte.AddRange(Encoding.ASCII.GetBytes(frame.FrameHeader.ID));

                //Add frame size
                //ID3v2.4 uses sync-safe INT32 numbers, ID3v2.2 and v2.3 use normal INT24 numbers
                headerByte.AddRange(WriteInt32(frame.FrameData.BinaryContent.Length + 1));

                //Add Frame Flags
                //only throw away all flags
                headerByte.AddRange(new byte[] { 0x00, 0x00 });

                //Add Frame content
                headerByte.Add(this.GetFrameEncodingNumber(frame.FrameEncoding));
                headerByte.AddRange(frame.FrameData.BinaryContent);
            }

            //add padding size
            headerByte.AddRange(new byte[currentPaddingSize > 0 ? currentPaddingSize : 0]);
        }

        private void SetTagItem(byte[] header, byte[] data)
        {
            //insert frame id and frame data to frames dictionary
            //take care, because frame IDs differ in different ID3v2 versions, but they have same meaning
            Frame frame = new Frame();

            frame.FrameEncoding = GetFrameEncoding(data[0]);

            switch (_tagInfo.Version)
            {
                case Version2_2:
                    //version id3v2.2
                    //frames ID's are 3 bytes, so we need convert them in 4 byte IDs
                    //that are used in id3v2.3 or id3v2.4
                    if (_frames2to3.ContainsKey(Encoding.ASCII.GetString(new byte[] {header[0], header[1], header[2]})))
                    {   //frame from version 2.2 is same with some 2.3 frame
                        frame.FrameHeader.ID = _frames2to3[Encoding.ASCII.GetString(new byte[] {header[0], header[1], header[2]})];
                    }
                    else
                    {   //frame from version 2.2 is unknown, however don't skip it
                        frame.FrameHeader.ID = Encoding.ASCII.GetString(new byte[] { header[0], header[1], header[2] });
                    }
                    
                    frame.FrameData.BinaryContent = new byte[data.Length - 1];
                    Array.Copy(data, 1, frame.FrameData.BinaryContent, 0, data.Length - 1);
                    break;
                case Version2_3:
                    //version 2.3
                    frame.FrameHeader.ID = Encoding.ASCII.GetString(new byte[] { header[0], header[1], header[2], header[3] });
                    frame.FrameData.BinaryContent = new byte[data.Length - 1];
                    Array.Copy(data, 1, frame.FrameData.BinaryContent, 0, data.Length - 1);
                    frame.FrameHeader.StatusFlags = header[8];
                    frame.FrameHeader.FormatFlags = header[9];
                    break;
                
                case Version2_4:
                    //version id3v2.4
                    if (_frames4to3.ContainsKey(Encoding.ASCII.GetString(new byte[] {header[0], header[1], header[2], header[3]})))
                    {   //frame from version 2.4 is same with some 2.3 frame
                        frame.FrameHeader.ID = _frames4to3[Encoding.ASCII.GetString(new byte[] {header[0], header[1], header[2], header[3]})];
                    }
                    else
                    {   //frame from version 2.4 is unknown, however don't skip it
                        frame.FrameHeader.ID = Encoding.ASCII.GetString(new byte[] {header[0], header[1], header[2], header[3]});
                    }
                    frame.FrameData.BinaryContent = new byte[data.Length - 1];
                    Array.Copy(data, 1, frame.FrameData.BinaryContent, 0, data.Length - 1);
                    frame.FrameHeader.StatusFlags = header[8];
                    frame.FrameHeader.FormatFlags = header[9];
                    break;
            }

            if (!_frames.ContainsKey(frame.FrameHeader.ID))
            {
                _frames.Add(frame.FrameHeader.ID, frame);
            }
            else
            {   //some broken tags have multiple equal frame IDs
                _frames[frame.FrameHeader.ID] = frame;                
            }
            
        }

        private Encoding GetFrameEncoding(byte frameEncoding)
        {
            switch (frameEncoding)
            {
                case ISO88591Encoding:
                    return Encoding.GetEncoding("ISO-8859-1");    //latin1
                case UTF16Encoding:
                    return Encoding.GetEncoding("UTF-16");
                case 0x02:
                    return Encoding.GetEncoding("UTF-16BE");
                case 0x03:
                    return Encoding.UTF8;
                default:
                    return Encoding.GetEncoding("ISO-8859-1");    //latin1, error in frame fencoding flag
            }
        }
        private byte GetFrameEncodingNumber(Encoding frameEncoding)
        {   //needed because we can't find the actual encoding byte value back from compare in Encodind and can't use switch
            if (frameEncoding == Encoding.UTF8)
                return 0x03;
            if (frameEncoding == Encoding.GetEncoding("UTF-16BE"))
                return 0x02;
            if (frameEncoding == Encoding.GetEncoding("UTF-16"))
                return UTF16Encoding;

            return ISO88591Encoding;   //latin1 as default
        }

        private void ReadFrames2(string fileName)
        {
            //read id3v2.2 frames
            using (Stream file = new BufferedStream(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read), 16384))
            {
                //skip id3v2 header
                file.Seek(10, SeekOrigin.Begin);
                byte[] tagHeaderByte = new byte[6];
                //read until all frames are read but at lest for tag size - can be also file.Position < _tagInfo.TagHeaderSize
                while ((file.Position < _tagInfo.TagSize) && (file.Position < file.Length))
                {
                    file.Read(tagHeaderByte, 0, 6);
                    //only upper case letters have meaning
                    if (!char.IsLetter(Encoding.ASCII.GetChars(tagHeaderByte)[0]))
                    {   //this is over frames list beginning
                        break;
                    }

                    //Frame size
                    //ID3v2.4 uses sync-safe INT32 numbers, ID3v2.2 and v2.3 use normal INT24 numbers
                    int frameSize = tagHeaderByte[3] << 16 | tagHeaderByte[4] << 8 | tagHeaderByte[5];
                    if (frameSize == 0)
                    {   //empty frame has no encoding byte, skip it
                        continue;
                    }
                    if (frameSize > file.Length - file.Position)
                    {   //frame size runs past the end of file
                        break;
                    }
                    byte[] frameContent = new byte[frameSize];
                    //read content
                    file.Read(frameContent, 0, frameSize);
                    //set content
                    SetTagItem(tagHeaderByte, frameContent);
                }
            }
        }

        private int ReadInt28(byte[] buffer)
        {
            if (
                ((buffer[0] & 0x80) != 0) ||
                ((buffer[1] & 0x80) != 0) ||
                ((buffer[2] & 0x80) != 0) ||
                ((buffer[3] & 0x80) != 0))
                throw new ID3v2SyncSafeException("Found invalid sync safe integer");

            return buffer[0] << 21 | buffer[1] << 14 | buffer[2] << 7 | buffer[3];
        }

        private byte[] WriteInt28(int n)
        {
            byte[] _Result = new byte[4];

            //0x7F == 01111111
            _Result[3] = (byte)(n & 0x7F);  //mask 127 decimal
            n = n >> 7;
            _Result[2] = (byte)(n & 0x7F);
            n = n >> 7;
            _Result[1] = (byte)(n & 0x7F);
            n = n >> 7;
            _Result[0] = (byte)(n & 0x7F);

            return _Result;
        }

        private int ReadInt32(byte[] buffer)
        {
            return buffer[0] << 24 | buffer[1] << 16 | buffer[2] << 8 | buffer[3];
        }

        private byte[] WriteInt32(int n)
        {
            byte[] _Result = new byte[4];

            _Result[3] = (byte)(n & 0xFF);  //mask 255 decimal
            n = n >> 8;
            _Result[2] = (byte)(n & 0xFF);
            n = n >> 8;
            _Result[1] = (byte)(n & 0xFF);
            n = n >> 8;
            _Result[0] = (byte)(n & 0xFF);

            return _Result;
        }

        private void ReadFrames34(string fileName)
        {
            //read id3v2.3 and id3v2.4 frames
            byte[] tagHeaderByte = new byte[10];
            using (Stream file = new BufferedStream(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read), 16384))
            {
                //skip id3v2 header
                file.Seek(10, SeekOrigin.Begin);
                //skip extended header and padding data after header
                //until the first letter of a frame ID is found
                byte[] firstByte = new byte[1];
                do
                {   //search for next start of frame
                    firstByte[0] = (byte)file.ReadByte();
                } while (!char.IsLetter(Encoding.ASCII.GetChars(firstByte)[0]) && (file.Position < file.Length));
                file.Seek(-1, SeekOrigin.Current);

                //read until all frames are read but at lest for tag size - can be also file.Position < _tagInfo.TagHeaderSize
                while ((file.Position < _tagInfo.TagSize) && (file.Position < file.Length))
                {
                    file.Read(tagHeaderByte, 0, 10);
                    //only upper case letters have meaning
                    if (!char.IsLetter(Encoding.ASCII.GetChars(tagHeaderByte)[0]))
                    {   //this is over frames list beginning
                        break;
                    }

                    int frameSize;
                    //Frame size
                    //ID3v2.4 uses sync-safe INT32 numbers, ID3v2.2 and v2.3 use normal INT24 numbers
                    switch (_tagInfo.Version)
                    {
                        case Version2_3:
                            frameSize = ReadInt32(new byte[] {tagHeaderByte[4], tagHeaderByte[5], tagHeaderByte[6], tagHeaderByte[7]});
                            break;
                        case Version2_4:
                            try
                            {
                                frameSize = ReadInt28(new byte[] { tagHeaderByte[4], tagHeaderByte[5], tagHeaderByte[6], tagHeaderByte[7] });
                            }
                            catch (ID3v2SyncSafeException)
                            {   //found a zero byte indicating frame with invalid frame size
                                continue;
                            }
                            break;
                        default:
                            frameSize = ReadInt32(new byte[] { tagHeaderByte[4], tagHeaderByte[5], tagHeaderByte[6], tagHeaderByte[7] });
                            break;
                    }

                    if (frameSize == 0)
                    {   //empty frame has no encoding byte, skip it
                        continue;
                    }
                    if ((frameSize < 0) || (frameSize > file.Length - file.Position))
                    {   //frame size runs past the end of file
                        break;
                    }

                    byte[] frameContent = new byte[frameSize];
                    //read content
                    file.Read(frameContent, 0, frameSize);
                    //set content
                    SetTagItem(tagHeaderByte, frameContent);
                }
            }
        }

        private int GetTagSize(byte[] bytes, TagInfo2 header)
        {
            int result = ReadInt28(bytes);
            result = result + 10;   //add header size
            //add ID3v2 extended header
            if ((header.Version == Version2_4) && ((header.Flags & 0x10) != 0))
            {
                result = result + 10;   //4 byte extended header size + 6 bytes of extended header
            }
            return result;
        }

        private bool ReadHeader(string fileName, TagInfo2 header)
        {
            bool success = false;

            try
            {
                byte[] headerByte = new byte[10];
                long fileLength;

                using (
                    Stream file =
                        new BufferedStream(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read), 16384)
                )
                {
                    //get header/tag data
                    //if read something try to parse
                    success = (file.Read(headerByte, 0, 10) == 10);
                    fileLength = file.Length;
                }
                if (success)
                {
                    //Convert ID
                    header.ID = Encoding.ASCII.GetString(new byte[]{headerByte[0], headerByte[1], headerByte[2]});

                    header.Version = headerByte[3];
                    header.Revision = headerByte[4];
                    //test if tag is written correctly
                    //if TagHeader.Version is 0xff and TagHeader.Revision is ff id3v2 has been erased
                    //do not search for tag because we want just to replace all of it, that is the main purpose of this lib
                    header.Exists =
                        (header.ID == ID3v2ID) && (header.Version < byte.MaxValue) && (header.Revision < byte.MaxValue)
                        && (headerByte[6] < 0x80) && (headerByte[7] < 0x80) && (headerByte[8] < 0x80) && (headerByte[9] < 0x80);

                    if (header.Exists)
                    {
                        //Read flags
                        header.Flags = headerByte[5];

                        //set tag size 
                        int tagSize = GetTagSize(
                            new byte[] {headerByte[6], headerByte[7], headerByte[8], headerByte[9]}, header);
                        header.TagSize = (tagSize > fileLength) ? 0 : tagSize;
                    }
                }
            }
            catch (Exception)
            {   //Permission denied
                //broken tag with padding smaller than 4 bytes
                return false;
            }
            return success;
        }

        private void ResetData()
        {
            this._tagInfo.ID = "";
            this._tagInfo.Version = 0;
            this._tagInfo.Revision = 0;
            this._tagInfo.Flags = 0;
            this._tagInfo.TagSize = 0;
            this._tagInfo.Exists = false;

            _frames.Clear();
        }

        private bool ReplaceTag(string fileName, byte[] tagData)
        {
            //when replacing tag space, do this:
            try
            {
                //open file and just write, same as courier on stamp
                using (Stream outFile = new BufferedStream(new FileStream(fileName, FileMode.Open, FileAccess.Write, FileShare.Write), 16384))
                {
                    //stamp tag at beginning of file
                    outFile.Seek(0, SeekOrigin.Begin);
                    outFile.Write(tagData, 0, tagData.Length);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private bool RebuildFile(string fileName, byte[] tagData)
        {
            string tempFileName = fileName + "~";

            //when rebuilding whole file do this:
            try
            {
                TagInfo2 oldTagInfo = new TagInfo2();
                ReadHeader(fileName, oldTagInfo);

                using (Stream inFile = new BufferedStream(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read), 16384))
                {
                    //open output file
                    using (Stream outFile = new BufferedStream(new FileStream(tempFileName, FileMode.CreateNew, FileAccess.Write, FileShare.Write), 16384))
                    {
                        //stamp new tag at output file beginning
                        outFile.Write(tagData, 0, tagData.Length);
                        //skip top tag in input file
                        if (oldTagInfo.Exists)
                        {
                            inFile.Seek(oldTagInfo.TagSize, SeekOrigin.Begin);
                        }
                        //declare blocksize
                        const int block = 1024 * 1024;
                        //declare buffer
                        byte[] buffer = new byte[block];
                        int bytesRead;
                        //copy input file into output file
                        while ((bytesRead = inFile.Read(buffer, 0, block)) != 0)
                        {
                            outFile.Write(buffer, 0, bytesRead);
                        }
                    }
                }
                File.Delete(fileName);
                File.Move(tempFileName, fileName);
                return true;
            }
            catch
            {
                //once the original is deleted, the temp file is the only copy: keep it
                if (File.Exists(tempFileName) && File.Exists(fileName))
                    File.Delete(tempFileName);
                return false;
            }
        }

        public bool RemoveFromFile(string fileName)
        {
            //write empty byte array to recreate the file without the tag space
            if (RebuildFile(fileName, new byte[0]))
            {
                ResetData();
                return true;
            }
            return false;
        }

        //simple ID3v2 properties for usage, doesn't have all the implemented frames
        public bool Exists
        {
            get { return _tagInfo.Exists; }
        }

        public int TagSize
        {
            get { return _tagInfo.TagSize; }
        }

        public string Title
        {
            get
            {   //TIT2
                return _frames.GetTextValueOrEmpty("TIT2");
            }
            set
            {
                _frames.InsertTextValue("TIT2", value, GetFrameEncoding(DefaultEncoding));
            }
        }

        public string Artist
        {
            get
            {   //TPE1
                return _frames.GetTextValueOrEmpty("TPE1");
            }
            set
            {
                _frames.InsertTextValue("TPE1", value, GetFrameEncoding(DefaultEncoding));
            }
        }

        public string Album
        {
            get
            {   //TALB
                return _frames.GetTextValueOrEmpty("TALB");
            }
            set
            {
                _frames.InsertTextValue("TALB", value, GetFrameEncoding(DefaultEncoding));
            }
        }

        public string Track
        {
            get
            {   //TRCK
                return _frames.GetTextValueOrEmpty("TRCK");
            }
            set
            {
                _frames.InsertTextValue("TRCK", value, GetFrameEncoding(DefaultEncoding));
            }
        }

        public string Year
        {
            get
            {   //TYER
                return _frames.GetTextValueOrEmpty("TYER");
            }
            set
            {
                _frames.InsertTextValue("TYER", value, GetFrameEncoding(DefaultEncoding));
            }
        }

        public string Genre
        {
            get
            {   //TCON
                Match genre = Regex.Match(_frames.GetTextValueOrEmpty("TCON"), @"(\(\d+\))*(.*)", RegexOptions.Compiled);
                return genre.Groups[2].Value;
            }
            set
            {
                _frames.InsertTextValue("TCON", value, GetFrameEncoding(DefaultEncoding));
            }
        }

        public string Comment
        {
            get
            {   //COMM: 3 raw bytes of language, then a description ended by a zero character, then the text
                string comment = _frames.GetTextValueOrEmpty("COMM", 3);
                return comment.Substring(comment.IndexOf('\0') + 1).TrimStart('\0', '\uFEFF');
            }
            set
            {
                _frames.InsertTextValue("COMM", value, GetFrameEncoding(DefaultEncoding));
                //add 4th byte in COMM frame empty or Default descriptor else WinPenPack Info 3.04 can't read the COMM frame 
                //TagLib# v1.0 denie this, but I think that opening byte with value 0x00 is the best way to preserve compatibility with all ID3v2 editors
                if (GetFrameEncodingNumber(_frames["COMM"].FrameEncoding) == ISO88591Encoding)
                {
                    _frames.InsertTextValue("COMM", "eng\0"+value, GetFrameEncoding(DefaultEncoding));   
                }
                else
                {   //language stays 3 raw bytes; the empty description and the text are each encoded, with a byte-order mark in UTF-16
                    byte[] text = _frames["COMM"].FrameData.BinaryContent;   //value, as encoded above
                    _frames.InsertTextValue("COMM", "\0", GetFrameEncoding(DefaultEncoding));
                    List<byte> content = new List<byte>(Encoding.ASCII.GetBytes("eng"));
                    content.AddRange(_frames["COMM"].FrameData.BinaryContent);
                    content.AddRange(text);
                    _frames["COMM"].FrameData.BinaryContent = content.ToArray();
                }
            }
        }

        public string Composer
        {
            get
            {   //TCOM
                return _frames.GetTextValueOrEmpty("TCOM");
            }
            set
            {
                _frames.InsertTextValue("TCOM", value, GetFrameEncoding(DefaultEncoding));
            }
        }

        public string Encoder
        {
            get
            {   //TENC
                return _frames.GetTextValueOrEmpty("TENC");
            }
            set
            {
                _frames.InsertTextValue("TENC", value, GetFrameEncoding(DefaultEncoding));
            }
        }

        public string Copyright
        {
            get
            {   //TCOP
                return _frames.GetTextValueOrEmpty("TCOP");
            }
            set
            {
                _frames.InsertTextValue("TCOP", value, GetFrameEncoding(DefaultEncoding));
            }
        }

        public string Language
        {
            get
            {   //TLAN
                return _frames.GetTextValueOrEmpty("TLAN");
            }
            set
            {
                _frames.InsertTextValue("TLAN", value, GetFrameEncoding(DefaultEncoding));
            }
        }

        public string Link
        {
            get
            {   //WXXX
                return _frames.GetTextValueOrEmpty("WXXX");
            }
            set
            {
                _frames.InsertTextValue("WXXX", value, GetFrameEncoding(DefaultEncoding));
            }
        }

        public string DiscNumber
        {
            get
            {   //TPOS
                return _frames.GetTextValueOrEmpty("TPOS");
            }
            set
            {
                _frames.InsertTextValue("TPOS", value, GetFrameEncoding(DefaultEncoding));
            }
        }

        private void FillConversionFrames()
        {
            //2.2=>2.3
            _frames2to3.Add("BUF", "RBUF");
            _frames2to3.Add("CNT", "PCNT");
            _frames2to3.Add("COM", "COMM");
            _frames2to3.Add("CRA", "AENC");
            _frames2to3.Add("ETC", "ETCO");
            _frames2to3.Add("EQU", "EQUA");
            _frames2to3.Add("GEO", "GEOB");
            _frames2to3.Add("IPL", "IPLS");
            _frames2to3.Add("LNK", "LINK");
            _frames2to3.Add("MCI", "MCDI");
            _frames2to3.Add("MLL", "MLLT");
            _frames2to3.Add("PIC", "APIC");
            _frames2to3.Add("POP", "POPM");
            _frames2to3.Add("REV", "RVRB");
            _frames2to3.Add("RVA", "RVAD");
            _frames2to3.Add("SLT", "SYLT");
            _frames2to3.Add("STC", "SYTC");
            _frames2to3.Add("TAL", "TALB");
            _frames2to3.Add("TBP", "TBPM");
            _frames2to3.Add("TCM", "TCOM");
            _frames2to3.Add("TCO", "TCON");
            _frames2to3.Add("TCR", "TCOP");
            _frames2to3.Add("TDA", "TDAT");
            _frames2to3.Add("TDY", "TDLY");
            _frames2to3.Add("TEN", "TENC");
            _frames2to3.Add("TFT", "TFLT");
            _frames2to3.Add("TIM", "TIME");
            _frames2to3.Add("TKE", "TKEY");
            _frames2to3.Add("TLA", "TLAN");
            _frames2to3.Add("TLE", "TLEN");
            _frames2to3.Add("TMT", "TMED");
            _frames2to3.Add("TOA", "TOPE");
            _frames2to3.Add("TOF", "TOFN");
            _frames2to3.Add("TOL", "TOLY");
            _frames2to3.Add("TOR", "TORY");
            _frames2to3.Add("TOT", "TOAL");
            _frames2to3.Add("TP1", "TPE1");
            _frames2to3.Add("TP2", "TPE2");
            _frames2to3.Add("TP3", "TPE3");
            _frames2to3.Add("TP4", "TPE4");
            _frames2to3.Add("TPA", "TPOS");
            _frames2to3.Add("TPB", "TPUB");
            _frames2to3.Add("TRC", "TSRC");
            _frames2to3.Add("TRD", "TRDA");
            _frames2to3.Add("TRK", "TRCK");
            _frames2to3.Add("TSI", "TSIZ");
            _frames2to3.Add("TSS", "TSSE");
            _frames2to3.Add("TT1", "TIT1");
            _frames2to3.Add("TT2", "TIT2");
            _frames2to3.Add("TT3", "TIT3");
            _frames2to3.Add("TXT", "TEXT");
            _frames2to3.Add("TXX", "TXXX");
            _frames2to3.Add("TYE", "TYER");
            _frames2to3.Add("UFI", "UFID");
            _frames2to3.Add("ULT", "USLT");
            _frames2to3.Add("WAF", "WOAF");
            _frames2to3.Add("WAR", "WOAR");
            _frames2to3.Add("WAS", "WOAS");
            _frames2to3.Add("WCM", "WCOM");
            _frames2to3.Add("WCP", "WCOP");
            _frames2to3.Add("WPB", "WPUB");
            _frames2to3.Add("WXX", "WXXX");

            //4=>3
            _frames4to3.Add("EQU2", "EQUA");
            _frames4to3.Add("TMCL", "IPLS");
            _frames4to3.Add("TIPL", "IPLS");
            _frames4to3.Add("RVA2", "RVAD");
            _frames4to3.Add("TDOR", "TORY");
            _frames4to3.Add("TDRC", "TRDA");
        }
    }

    class TagInfo2
    {   //tag info, holds all els
        public string ID;
        public byte Version;
        public byte Revision;
        public byte Flags;
        public int TagSize;
        public bool Exists;
    }

    class Frame
    {
        private _FrameHeader _frameHeader;
        private _FrameData _frameData;
        private Encoding _encoding;

        public _FrameHeader FrameHeader
        {
            get { return _frameHeader; }
        }

        public _FrameData FrameData
        {
            get { return _frameData; }
        }

        public Encoding FrameEncoding
        {
            get { return _encoding; }
            set { _encoding = value; }
        }

        public Frame()
        {
            _frameHeader = new _FrameHeader();
            _frameData = new _FrameData();
        }

        //frame consist of frame header and frame data
        public class _FrameHeader
        {
            public string ID;
            public byte StatusFlags;
            public byte FormatFlags;
        }

        //frame data
        public class _FrameData
        {
            public byte[] BinaryContent;
        }
    }

    class FramesDictionary : Dictionary<string, Frame>
    {
        public string GetTextValueOrEmpty(string key, int start = 0)
        {
            if (ContainsKey(key))
            {
                Frame frame = this[key];
                byte[] content = frame.FrameData.BinaryContent;
                if (content.Length < start)
                    return String.Empty;
                //UTF-16 text starts with a byte-order mark, which tells the byte order and is not part of the text
                Encoding encoding = frame.FrameEncoding;
                if ((encoding.CodePage == 1200) && (content.Length >= start + 2) && (content[start] == 0xFE) && (content[start + 1] == 0xFF))
                    encoding = Encoding.BigEndianUnicode;
                return encoding.GetString(content, start, content.Length - start).TrimEnd('\0').TrimStart('\uFEFF');
            }
            return String.Empty;
        }

        public void InsertTextValue(string id, string value, Encoding defaultEncodingForNew)
        {
            if (!ContainsKey(id))
            {   //insert frame if it doesn't exists
                AddNonexistingFrame(id, defaultEncodingForNew);
            }
            InsertFrameContent(id, value);
        }

        private void AddNonexistingFrame(string id, Encoding encoding)
        {
            Frame frame = new Frame();

            frame.FrameHeader.ID = id;
            frame.FrameEncoding = encoding;
            Add(frame.FrameHeader.ID, frame);
        }

        private void InsertFrameContent(string id, string value)
        {
            byte[] encodingBytes = this[id].FrameEncoding.GetBytes(value);
            //only UTF-16 (encoding 0x01) text carries a byte-order mark; UTF-16BE and UTF-8 have none
            byte[] preambleBytes = (this[id].FrameEncoding.CodePage == 1200) ? this[id].FrameEncoding.GetPreamble() : new byte[0];
            this[id].FrameData.BinaryContent = new byte[encodingBytes.Length + preambleBytes.Length];
            preambleBytes.CopyTo(this[id].FrameData.BinaryContent, 0);
            encodingBytes.CopyTo(this[id].FrameData.BinaryContent, preambleBytes.Length);
        }
    }
}
