/*
 * Defines the exceptions used during renaming. RenameFolderException and
 * CreateDirectoryDuringRenameException derive from RenameException, so one catch of
 * RenameException handles all three. SomeBlankFieldException derives directly from Exception and
 * is not caught that way. Each class offers the standard constructor set, including a protected
 * serialization constructor that goes with the Serializable attribute.
 */
using System;
using System.Runtime.Serialization;

namespace ID3renamer.Renaming
{
    [Serializable]
    public class RenameException : Exception
    {
        public RenameException() : base() { }
        public RenameException(string message) : base(message) { }
        public RenameException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Lets the runtime rebuild the exception from serialized data; the derived classes chain
        /// to it.
        /// </summary>
        protected RenameException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class RenameFolderException : RenameException
    {
        public RenameFolderException() : base() { }
        public RenameFolderException(string message) : base(message) { }
        public RenameFolderException(string message, Exception inner) : base(message, inner) { }
        protected RenameFolderException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class CreateDirectoryDuringRenameException : RenameException
    {
        public CreateDirectoryDuringRenameException() : base() { }
        public CreateDirectoryDuringRenameException(string message) : base(message) { }
        public CreateDirectoryDuringRenameException(string message, Exception inner) : base(message, inner) { }
        protected CreateDirectoryDuringRenameException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Not a RenameException, so handlers for rename failures must catch it separately.
    /// </summary>
    [Serializable]
    public class SomeBlankFieldException : Exception
    {
        public SomeBlankFieldException() : base() { }
        public SomeBlankFieldException(string message) : base(message) { }
        public SomeBlankFieldException(string message, Exception inner) : base(message, inner) { }
        protected SomeBlankFieldException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
