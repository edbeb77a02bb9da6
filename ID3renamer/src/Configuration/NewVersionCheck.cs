using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.IO;

namespace ID3renamer.Configuration
{
    public class NewVersionCheck
    {
        /// <summary>
        /// Local version string, sent in the request query and compared against the server's
        /// version; it must hold three numeric parts the version pattern can match, or the
        /// comparison throws.
        /// </summary>
        private string _versionOfID3renamer;

        public NewVersionCheck(string versionOfID3renamer)
        {
            _versionOfID3renamer = versionOfID3renamer;
        }

        /// <summary>
        /// Expects a reply whose first line is the literal marker "renamer", whose second line is
        /// the server version and whose remaining lines are handed back through result, so a reply
        /// of n lines yields n-2 entries. Any other first line, a reply too short to index, or an
        /// unparsable version all end as Error with result null.
        /// </summary>
        public NewVersionCheckResult Check(out string[] result)
        {
            try
            {
                string[] message = PerformRequest();

                if (message[0] == "renamer")
                {
                    result = new string[message.Length - 2];

                    for (int i = 0; i < message.Length - 2; i++)
                        result[i] = message[i + 2];

                    // A positive value means the server's version is higher: server 1.3.0 against
                    // local 1.2.5 gives 10300 > 10205, so the local copy is reported older.
                    int comparing = CompareVersionNumbers(message[1], _versionOfID3renamer);

                    if (comparing > 0)
                        return NewVersionCheckResult.LocalVersionOlder;
                    if (comparing < 0)
                        return NewVersionCheckResult.LocalVersionNewer;

                    return NewVersionCheckResult.SameVersions;
                }
                else
                {
                    result = null;
                    return NewVersionCheckResult.Error;
                }
            }
            catch
            {
                result = null;
                return NewVersionCheckResult.Error;
            }
        }

        private string[] PerformRequest()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(String.Format("http://version.updates.example/?program=renamer&ver={0}", _versionOfID3renamer));
            // Timeout is in milliseconds, so the request gives up after 20 seconds.
            request.Timeout = 20000;
            request.Method = "GET";

            List<string> result = new List<string>();
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response != null)
                    {
                        using (StreamReader readStream = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        {
                            string info;
                            while ((info = readStream.ReadLine()) != null)
                            {
                                result.Add(info);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception; Check catches this
                // wrapper without inspecting it.
                throw new NewVersionCheckProblemException("Some problem.", ex);
            }

            return result.ToArray();
        }

        private int CompareVersionNumbers(string version1, string version2)
        {
            Regex regex = new Regex(@"(\d*)\.(\d*).(\d*)");
            Match m1 = regex.Match(version1);
            Match m2 = regex.Match(version2);
            if (!m1.Success || !m2.Success)
            {
                throw new ArgumentException();
            }

            // Folds the three parts into one number as major*10000 + minor*100 + patch, so 2.4.13
            // becomes 20413; the ordering holds while minor and patch stay below 100, and a part
            // with no digits makes int.Parse throw.
            int v1 = (int.Parse(m1.Groups[1].Value) * 10000) + (int.Parse(m1.Groups[2].Value) * 100) + int.Parse(m1.Groups[3].Value);
            int v2 = (int.Parse(m2.Groups[1].Value) * 10000) + (int.Parse(m2.Groups[2].Value) * 100) + int.Parse(m2.Groups[3].Value);

            return v1.CompareTo(v2);
        }
    }

    /// <summary>
    /// Wraps any failure of the version request; in this code it is thrown only by PerformRequest
    /// and always caught by Check.
    /// </summary>
    [Serializable]
    public class NewVersionCheckProblemException : Exception
    {
        //
        // For guidelines regarding the creation of new exception types, see
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpgenref/html/cpconerrorraisinghandlingguidelines.asp
        // and
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dncscol/html/csharp07192001.asp
        //

        public NewVersionCheckProblemException()
        {
        }

        public NewVersionCheckProblemException(string message) : base(message)
        {
        }

        public NewVersionCheckProblemException(string message, Exception inner) : base(message, inner)
        {
        }

        protected NewVersionCheckProblemException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
