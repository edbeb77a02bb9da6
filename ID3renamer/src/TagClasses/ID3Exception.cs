/*
 * Defines the exception hierarchy for tag handling: ID3Exception at the root, ID3v1Exception and
 * ID3v2Exception for the two tag versions, and ID3v2SyncSafeException beneath ID3v2Exception. A
 * handler for a base type also catches every type derived from it. Catching ID3v2Exception
 * therefore covers ID3v2SyncSafeException, and catching ID3Exception covers all four.
 */
using System;

namespace ID3renamer.TagClasses
{
    [Serializable]
    public class ID3Exception : Exception
    {
        //
        // For guidelines regarding the creation of new exception types, see
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpgenref/html/cpconerrorraisinghandlingguidelines.asp
        // and
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dncscol/html/csharp07192001.asp
        //

        public ID3Exception()
        {
        }

        public ID3Exception(string message) : base(message)
        {
        }

        public ID3Exception(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Serialization constructor that the Serializable attribute relies on to rebuild the
        /// exception from SerializationInfo; every derived type chains to it.
        /// </summary>
        protected ID3Exception(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }


    //Tag1 exception
    [Serializable]
    public class ID3v1Exception : ID3Exception
    {
        /// <summary>
        /// ID3v1Exception derives from ID3Exception and adds no members; its constructors pass the
        /// message and inner exception straight to the base.
        /// </summary>
        public ID3v1Exception()
        {
        }

        public ID3v1Exception(string message) : base(message)
        {
        }

        public ID3v1Exception(string message, Exception inner) : base(message, inner)
        {
        }

        protected ID3v1Exception(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    //Tag2 exception
    [Serializable]
    public class ID3v2Exception : ID3Exception
    {
        /// <summary>
        /// ID3v2Exception mirrors ID3v1Exception for the second tag version and is itself the base
        /// of ID3v2SyncSafeException.
        /// </summary>
        public ID3v2Exception()
        {
        }

        public ID3v2Exception(string message) : base(message)
        {
        }

        public ID3v2Exception(string message, Exception inner) : base(message, inner)
        {
        }

        protected ID3v2Exception(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }


    [Serializable]
    public class ID3v2SyncSafeException : ID3v2Exception
    {
        //
        // For guidelines regarding the creation of new exception types, see
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpgenref/html/cpconerrorraisinghandlingguidelines.asp
        // and
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dncscol/html/csharp07192001.asp
        //

        public ID3v2SyncSafeException()
        {
        }

        /// <summary>
        /// Being the deepest type, it is the only one here that a catch clause can single out
        /// without also taking the other ID3v2 errors.
        /// </summary>
        public ID3v2SyncSafeException(string message) : base(message)
        {
        }

        public ID3v2SyncSafeException(string message, Exception inner) : base(message, inner)
        {
        }

        protected ID3v2SyncSafeException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
