/*
 * Defines the exceptions raised when writing a tag to a file fails. Separate subclasses for ID3v1
 * and ID3v2 let a handler catch one tag version alone, or both through the common
 * WritingTagException base.
 */
using System;

namespace ID3renamer.Writing
{
    [Serializable]
    public class WritingTagException : Exception
    {
        //
        // For guidelines regarding the creation of new exception types, see
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpgenref/html/cpconerrorraisinghandlingguidelines.asp
        // and
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dncscol/html/csharp07192001.asp
        //

        public WritingTagException()
        {
        }

        public WritingTagException(string message) : base(message)
        {
        }

        public WritingTagException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Serialization constructor that the Serializable attribute relies on to rebuild the
        /// exception from SerializationInfo, for example when it crosses an application domain;
        /// both subclasses chain to it.
        /// </summary>
        protected WritingTagException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }


    /// <summary>
    /// Signals an ID3v1 write failure; TagRemove throws it when removing an ID3v1 tag reports
    /// failure, passing only a message.
    /// </summary>
    [Serializable]
    public class WritingTag1Exception : WritingTagException
    {
        public WritingTag1Exception()
        {
        }

        public WritingTag1Exception(string message) : base(message)
        {
        }

        public WritingTag1Exception(string message, Exception inner) : base(message, inner)
        {
        }

        protected WritingTag1Exception(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// ID3v2 counterpart of WritingTag1Exception; TagRemove catches both through their shared
    /// WritingTagException base and shows the same error text for either.
    /// </summary>
    [Serializable]
    public class WritingTag2Exception : WritingTagException
    {
        public WritingTag2Exception()
        {
        }

        public WritingTag2Exception(string message) : base(message)
        {
        }

        public WritingTag2Exception(string message, Exception inner) : base(message, inner)
        {
        }

        protected WritingTag2Exception(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
