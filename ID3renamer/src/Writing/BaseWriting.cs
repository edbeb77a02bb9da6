/*
 * Shared write step for tag jobs. It holds the folder, subfolder scope, tag-version flags and the
 * confirmation and error options, all set once at construction. PerformWrite saves the tags
 * already filled into an MP3File back to one file. A failed save becomes a WritingTag2Exception or
 * WritingTag1Exception, which the subclass's loop handles per file.
 */
using System;
using System.IO;
using ID3renamer.ProcessingDialog;
using ID3renamer.TagClasses;

namespace ID3renamer.Writing
{
    public abstract class BaseWriting : BaseWorkingThread
    {
        protected string _directory;
        protected bool _subDirectories;
        protected TagsUsage _tags;
        protected bool _confirmations;
        protected bool _ignoreErrors;

        protected BaseWriting(IProcessingDialog dialog, string Directory, bool SubDirectories, TagsUsage Tags, bool Confirmations, bool IgnoreErrors)
            : base(dialog)
        {
            _directory = Directory;
            _subDirectories = SubDirectories;
            _tags = Tags;
            _confirmations = Confirmations;
            _ignoreErrors = IgnoreErrors;
        }

        protected void PerformWrite(string fileName, MP3File fileInfo)
        {
            if (_confirmations)
            {
                // When confirmations are on, a Cancel answer skips the file quietly: nothing is
                // written and no exception is raised.
                bool result = MessageBoxes.QuestionBox(String.Format("Would you like to write tag(s) into {0} ?", Path.GetFileName(fileName)));
                if (result)
                    DoWriteEx(fileName, fileInfo);
            }
            else
            {
                DoWriteEx(fileName, fileInfo);
            }
        }
        void DoWriteEx(string fileName, MP3File fileInfo)
        {
            
            // The version 2 tag is saved first, so if that save fails the thrown exception also
            // stops the version 1 save for that file.
            if ((_tags & TagsUsage.ID3v2) != 0)
                if(!fileInfo.ID3v2.SaveToFile(fileName))
                    throw new WritingTag2Exception("Could not write tag2 to the file.");

            if ((_tags & TagsUsage.ID3v1) != 0)
                if (!fileInfo.ID3v1.SaveToFile(fileName))
                    throw new WritingTag1Exception("Could not write tag1 to the file.");
        }
    }
}
