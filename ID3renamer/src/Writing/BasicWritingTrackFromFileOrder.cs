/*
 * A tag writer that keeps all of the base class's tag filling and then overwrites the track number
 * with the file's position in the processing loop. Tracks are therefore numbered by file order,
 * whatever track tag the file already had.
 */
namespace ID3renamer.Writing
{
    /// <summary>
    /// Basic writing that uses track number generated from file order (loopCounter)
    /// </summary>
    class BasicWritingTrackFromFileOrder : BasicWriting
    {
        public BasicWritingTrackFromFileOrder(ID3renamer.ProcessingDialog.IProcessingDialog dialog, string Directory, bool SubDirectories,
            TagsUsage Tags, bool Confirmations, bool IgnoreErrors,
            FieldsTextsAndUsage TextsAndUsage)
            : base(dialog, Directory, SubDirectories,
            Tags, Confirmations, IgnoreErrors,
            TextsAndUsage)
        {
        }

        /// <summary>
        /// Added track because of track order
        /// </summary>
        /// <param name="FileInfo"></param>
        /// <param name="loopCounter"></param>
        protected override void FillTag1(TagClasses.MP3File FileInfo, int loopCounter)
        {
            base.FillTag1(FileInfo, loopCounter);
            // Runs after the base fill so this value wins. The ID3v1 track field is a byte, so the
            // counter is cast down.
            FileInfo.ID3v1.Track = (byte)loopCounter;
        }

        /// <summary>
        /// Added track because of track order
        /// </summary>
        /// <param name="FileInfo"></param>
        /// <param name="loopCounter"></param>
        protected override void FillTag2(TagClasses.MP3File FileInfo, int loopCounter)
        {
            base.FillTag2(FileInfo, loopCounter);
            // ID3v2 takes the counter as unpadded text, so 7 becomes "7".
            FileInfo.ID3v2.Track = loopCounter.ToString();
        }
    }
}
