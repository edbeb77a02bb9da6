/*
 * Reads both tag formats of a music file, then scans its audio frames to work out play time in
 * whole seconds. ReadFromFile calls the ID3v1 and ID3v2 readers, resets the frame counters, and
 * runs ReadMP3File. ReadMP3File skips past the ID3v2 tag, slides a 4-byte window until a header
 * passes IsValidFrame, then hops from header to header summing bitrates. The header helpers read
 * single bits through BitFromByte, where position 1 is the most significant bit. The counters are
 * reset on every read, so one instance can be reused for many files, and Duration reflects only
 * the last one read.
 */
using System;
using System.IO;

namespace ID3renamer.TagClasses
{
    public class MP3File
    {
        ID3v1 _v1;
        ID3v2 _v2;

        /// <summary>
        /// Byte offsets of the first frame header and of the end of the scanned audio. The end is
        /// first set to the file end minus any ID3v1 trailer, then narrowed to where the last
        /// header was read.
        /// </summary>
        long _MP3FileStart;
        long _MP3FileEnd;
        /// <summary>
        /// Sum of per-frame bitrates in kbps and the number of frames counted, used together to get
        /// the average bitrate.
        /// </summary>
        int _bitRateSum;
        int _framesCount;
        int _sampleRate;
        /// <summary>
        /// Play time in seconds; it stays 0 when no frame is found or reading fails.
        /// </summary>
        long _duration = 0;

        public long Duration
        {
            get { return _duration; }
        }

        public MP3File()
        {
            _v1 = new ID3v1();
            _v2 = new ID3v2();
            ResetData();
        }

        private void ResetData()
        {
            _MP3FileStart = 0;
            _MP3FileEnd = 0;
            _bitRateSum = 0;
            _framesCount = 0;
            _duration = 0;
        }

        public bool ReadFromFile(string fileName)
        {
            bool result = true;
            // The &= operator evaluates its right side every time, so all three readers run even
            // when an earlier one fails, and any single failure yields false.
            result &= _v1.ReadFromFile(fileName);
            result &= _v2.ReadFromFile(fileName);
            // Clears counters left from a previous file before the frame scan adds to them.
            ResetData();
            result &= ReadMP3File(fileName);
            return result;
        }

        public ID3v1 ID3v1
        {
            get { return _v1; }
        }

        public ID3v2 ID3v2
        {
            get { return _v2; }
        }

        bool ReadMP3File(string fileName)
        {
            try
            {
                byte[] frameHeader = new byte[4];

                using (Stream sReader = new BufferedStream(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read), 16384))
                {
                    #region find the first frame
                    // Starts at the first byte after the ID3v2 tag when one exists, otherwise at
                    // offset 0.
                    sReader.Seek(_v2.Exists ? _v2.TagSize : 0, SeekOrigin.Begin);
                    sReader.Read(frameHeader, 0, frameHeader.Length);
                    while (!IsValidFrame(frameHeader))
                    {
                        // Drops the oldest byte and appends the next one, so the window advances
                        // one byte at a time; reaching the end of the stream without a match gives
                        // false.
                        shiftArray(frameHeader);
                        int nextByte = sReader.ReadByte();
                        if (nextByte < 0) return false;
                        frameHeader[frameHeader.Length - 1] = (byte)nextByte;
                    }

                    _MP3FileStart = sReader.Position - frameHeader.Length;
                    // Excludes the fixed 128-byte ID3v1 trailer from the audio region.
                    _MP3FileEnd = sReader.Length - (_v1.Exists ? 128 : 0);

                    #endregion

                    #region read and count frame
                    // Stops once a further 4-byte header would run past the audio end.
                    while (!(sReader.Position + frameHeader.Length > _MP3FileEnd))
                    {

                        _bitRateSum += GetBitRate(frameHeader);
                        _framesCount++;
                        _sampleRate = GetSampleRate(frameHeader);

                        // Frame length in bytes from bitrate, sample rate and padding. For 128
                        // kbps at 44100 Hz without padding, 144*128*1000/44100 is 417 after
                        // integer division, or 418 with padding.
                        int frameSize = 144 * GetBitRate(frameHeader) * 1000 / _sampleRate + (GetPadding(frameHeader) ? 1 : 0);
                        // The header was already consumed, so the seek skips only the remaining
                        // frame bytes to land on the next header.
                        sReader.Seek(frameSize - frameHeader.Length, SeekOrigin.Current);
                        sReader.Read(frameHeader, 0, frameHeader.Length);

                        if (!IsValidFrame(frameHeader))
                        {
                            break;
                        }
                    }
                    #endregion

                    // Moves the end back to the start of the last header read, which was either
                    // invalid or never counted.
                    _MP3FileEnd = sReader.Position - frameHeader.Length;

                    // Bytes times 8, divided by the average kbps and then by 1000, gives seconds.
                    // For example, 4,000,000 bytes at an average of 128 gives 32,000,000/128 =
                    // 250,000, then 250.
                    _duration = 8L * (_MP3FileEnd - _MP3FileStart) / (_bitRateSum / _framesCount) / 1000L;
                }

                return true;
            }
            catch (System.Exception)
            {
                // Any exception from opening, seeking or the arithmetic lands here and makes the
                // result false.
                return false;
            }
        }

        bool GetPadding(byte[] frameHeader)
        {
            // Tests mask 2 in the third header byte.
            return BitFromByte(frameHeader[2], 7);
        }

        int GetSampleRate(byte[] frameHeader)
        {
            // Takes bits 2 and 3 of the third header byte; value 3 falls to 0, and IsValidFrame
            // already rejects that value.
            switch ((frameHeader[2] >> 2) & 3)
            {
                case 0:
                    return 44100;
                case 1:
                    return 48000;
                case 2:
                    return 32000;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Moves every byte one place left; the last slot keeps its old value until the caller
        /// overwrites it.
        /// </summary>
        void shiftArray(byte[] frameHeader)
        {
            for (int i = 1; i < frameHeader.Length; i++)
            {
                frameHeader[i - 1] = frameHeader[i];
            }
        }

        bool IsValidFrame(byte[] frameHeader)
        {
            // Requires the first 11 bits to be set. The top four bits of the third byte (the bitrate
            // index) must be neither all set nor all clear, since a free-format index 0 gives no
            // frame size to step by, and that byte's masks 8 and 4 must not both be set.
            return (   BitFromByte(frameHeader[0], 1) 
                    && BitFromByte(frameHeader[0], 2) 
                    && BitFromByte(frameHeader[0], 3) 
                    && BitFromByte(frameHeader[0], 4) 
                    && BitFromByte(frameHeader[0], 5) 
                    && BitFromByte(frameHeader[0], 6) 
                    && BitFromByte(frameHeader[0], 7) 
                    && BitFromByte(frameHeader[0], 8) 
                    && BitFromByte(frameHeader[1], 1) 
                    && BitFromByte(frameHeader[1], 2) 
                    && BitFromByte(frameHeader[1], 3) )
                    //11 bits

                    && ( !BitFromByte(frameHeader[2], 1)
                         || !BitFromByte(frameHeader[2], 2) 
                         || !BitFromByte(frameHeader[2], 3) 
                         || !BitFromByte(frameHeader[2], 4) ) //not 1111
                    && ( BitFromByte(frameHeader[2], 1)
                         || BitFromByte(frameHeader[2], 2)
                         || BitFromByte(frameHeader[2], 3)
                         || BitFromByte(frameHeader[2], 4) ) //not 0000
                    && ( !BitFromByte(frameHeader[2], 5) 
                         || !BitFromByte(frameHeader[2], 6) ); //not 11
        }

        /// <summary>
        /// Position 1 tests mask 128 and position 8 tests mask 1; any other position throws.
        /// </summary>
        bool BitFromByte(byte b, byte position)
        {
            switch (position)
            {
                case 1: return (b & 128) != 0;
                case 2: return (b & 64) != 0;
                case 3: return (b & 32) != 0;
                case 4: return (b & 16) != 0;
                case 5: return (b & 8) != 0;
                case 6: return (b & 4) != 0;
                case 7: return (b & 2) != 0;
                case 8: return (b & 1) != 0;
            }
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// based on: http://wiki.multimedia.cx/index.php?title=ID3v2_samples#MPEG_ADTS
        /// </summary>
        /// <param name="frameHeader"></param>
        /// <returns></returns>
        int GetBitRate(byte[] frameHeader)
        {
            // Uses the top four bits of the third byte as an index; 0 and 15 both return 0.
            switch (frameHeader[2] >> 4)
            {
                case 1: return 32;
                case 2: return 40;
                case 3: return 48;
                case 4: return 56;
                case 5: return 64;
                case 6: return 80;
                case 7: return 96;
                case 8: return 112;
                case 9: return 128;
                case 10: return 160;
                case 11: return 192;
                case 12: return 224;
                case 13: return 256;
                case 14: return 320;
                default: return 0;
            }
        }
    }
}
