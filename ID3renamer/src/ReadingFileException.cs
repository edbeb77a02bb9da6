/*
 * Defines the exceptions raised while reading a file's tags: ReadingFileException when a file
 * cannot be read, TagNotFoundException when none of the tag versions in use is present. Both
 * live in the root namespace, so the writing, renaming, special and FreeDB jobs all see them.
 */
using System;
using System.Runtime.Serialization;

namespace ID3renamer
{
    [Serializable]
    public class ReadingFileException : Exception
    {
        public ReadingFileException() : base() { }
        public ReadingFileException(string message) : base(message) { }
        public ReadingFileException(string message, Exception inner) : base(message, inner) { }
        protected ReadingFileException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class TagNotFoundException : Exception
    {
        public TagNotFoundException() : base() { }
        public TagNotFoundException(string message) : base(message) { }
        public TagNotFoundException(string message, Exception inner) : base(message, inner) { }
        protected TagNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
