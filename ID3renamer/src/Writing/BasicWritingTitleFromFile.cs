/*
 * Fills tags like BasicWriting but takes each file's title from a text file, one line per file in
 * processing order. FillTag1 and FillTag2 let the base fill the tag first and then overwrite
 * Title.
 */
using System;
using System.Collections.Generic;
using ID3renamer.ProcessingDialog;
using ID3renamer.TagClasses;
using System.IO;

namespace ID3renamer.Writing
{
    class BasicWritingTitleFromFile : BasicWriting
    {
        private List<String> _titles;

        /// <summary>
        /// Creates a new instance of this class
        /// </summary>
        public BasicWritingTitleFromFile(IProcessingDialog dialog, string Directory, bool SubDirectories, TagsUsage Tags, bool Confirmations, bool IgnoreErrors,
            FieldsTextsAndUsage TextsAndUsage, string FilePath)
            : base(dialog, Directory, SubDirectories, Tags, Confirmations, IgnoreErrors, TextsAndUsage)
        {
            _titles = new List<string>();

            // The whole list is loaded in the constructor, so an unreadable list file fails
            // construction before any MP3 is touched. Blank lines stay as blank titles.
            using (StreamReader reader = File.OpenText(FilePath))
            {
                string s;
                while ((s = reader.ReadLine()) != null)
                {
                    _titles.Add(s);
                }
            }
        }

        /// <summary>
        /// Fill ID3v1 tag and set its title from the loaded titles
        /// </summary>
        protected override void FillTag1(MP3File FileInfo, int loopCounter)
        {
            base.FillTag1(FileInfo, loopCounter);

            if (_titles.Count > loopCounter - 1)
            {
                FileInfo.ID3v1.Title = _titles[loopCounter-1];
            }
            else
            {
                FileInfo.ID3v1.Title = "";
            }
        }

        /// <summary>
        /// Fill ID3v2 tag and set its title from the loaded titles
        /// </summary>
        protected override void FillTag2(MP3File FileInfo, int loopCounter)
        {
            base.FillTag2(FileInfo, loopCounter);

            if (_titles.Count > loopCounter - 1)
            {
                FileInfo.ID3v2.Title = _titles[loopCounter - 1];
            }
            else
            {
                FileInfo.ID3v2.Title = "";
            }
        }
    }
}
