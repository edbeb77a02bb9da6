/*
 * Builds the discid, query and read command strings for a CD track database and sends them over
 * HTTP. Each command template holds %name% placeholders that the public builders fill by text
 * replacement. Every template ends with the hello and proto parameters from BaseOfCommand.
 * FreeDBRequest posts a command to the server's cddb.cgi through PostData. It accepts the reply
 * only when the first line starts with a status digit other than 3, 4 or 5.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace ID3renamer.Writing.Features.FreeDB
{
    public class FreeDBClass
    {
        /// <summary>
        /// Host name placed into the request URL; the version goes into the hello parameter.
        /// </summary>
        string _server;
        string _applicationVersion;

        public FreeDBClass(string server, string applicationVersion)
        {
            _server = server;
            _applicationVersion = applicationVersion;
        }

        /// <summary>
        /// Reports "3.0.0" as the version.
        /// </summary>
        public FreeDBClass(string server) : this(server, "3.0.0")
        {
            
        }

        /// <summary>
        /// The placeholders are replaced by DiscId, CddbQuery and CddbRead.
        /// </summary>
        string cmd_CddbQuery()
        {
            return string.Format("cmd=cddb+query+%discid%+%ntrks%+%offn%+%nsecs%&{0}", BaseOfCommand());
        }
        string cmd_CddbRead()
        {
            return string.Format("cmd=cddb+read+%categ%+%discid%&{0}", BaseOfCommand());
        }
        string cmd_DiscId()
        {
            return string.Format("cmd=discid+%ntrks%+%offn%+%nsecs%&{0}", BaseOfCommand());
        }

        string BaseOfCommand()
        {
            return string.Format("hello=renamer+tagtool.example+ID3_renamer+v{0}&proto=6", _applicationVersion);
        }

        public string DiscId(int numberOfTracks, int[] offsets, int lengthInSeconds)
        {
            StringBuilder requestBuilder = new StringBuilder(cmd_DiscId());
            requestBuilder.Replace("%ntrks%", numberOfTracks.ToString());
            StringBuilder offsetsBuilder = new StringBuilder();
            foreach (int offset in offsets) offsetsBuilder.Append("+" + offset.ToString());
            // Offsets {150, 18000} build "+150+18000", and Substring(1) drops the leading plus to
            // give "150+18000". An empty array makes Substring(1) throw
            // ArgumentOutOfRangeException.
            requestBuilder.Replace("%offn%", offsetsBuilder.ToString().Substring(1));
            requestBuilder.Replace("%nsecs%", lengthInSeconds.ToString());
            return requestBuilder.ToString();
        }
        public string CddbQuery(string discID, int numberOfTracks, int[] offsets, int lengthInSeconds)
        {
            StringBuilder requestBuilder = new StringBuilder(cmd_CddbQuery());
            requestBuilder.Replace("%discid%", discID);
            requestBuilder.Replace("%ntrks%", numberOfTracks.ToString());
            StringBuilder offsetsBuilder = new StringBuilder();
            foreach (int offset in offsets) offsetsBuilder.Append("+" + offset.ToString());
            requestBuilder.Replace("%offn%", offsetsBuilder.ToString().Substring(1));
            requestBuilder.Replace("%nsecs%", lengthInSeconds.ToString());
            return requestBuilder.ToString();
        }

        public string CddbRead(string category, string discID)
        {
            StringBuilder requestBuilder = new StringBuilder(cmd_CddbRead());
            requestBuilder.Replace("%categ%", category);
            requestBuilder.Replace("%discid%", discID);
            return requestBuilder.ToString();
        }

        /// <summary>
        /// Rounds up: 1.0 gives 176400/2352 = 75, and 2.5 gives 187.5, rounded up to 188.
        /// </summary>
        public static long Length2Frames(double length)
        {
            return (long)Math.Ceiling(length * 44100 * 4 / 2352);
        }

        string[] PostData(string data)
        {
            // A fresh request is made on each call with a 20-second timeout, and the body is the
            // command encoded as ASCII.
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(string.Format("http://{0}/~cddb/cddb.cgi", _server));
            req.ContentType = "application/octet-stream";
            req.Timeout = 20000;
            req.Method = "POST";
            byte[] postBytes = Encoding.ASCII.GetBytes(data);
            req.ContentLength = postBytes.Length;
            List<string> responseLines = new List<string>();

            try
            {
                using (Stream postStrem = req.GetRequestStream())
                {
                    postStrem.Write(postBytes, 0, postBytes.Length);
                }

                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                {
                    if (res != null)
                    {
                        using (StreamReader sr = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
                        {
                            string line;
                            // Reads the reply as UTF-8, one line at a time.
                            while ((line = sr.ReadLine()) != null)
                            {
                                responseLines.Add(line);
                            }
                        }
                    }
                }
            }
            catch (WebException)
            {

            }
            // A WebException from sending or reading is swallowed, so this returns the lines read
            // before it, often none; other exception types propagate.
            return responseLines.ToArray();
        }

        public bool FreeDBRequest(string data, out string[] response)
        {
            string[] lines = PostData(data);
            // An empty reply or an empty first line counts as failure and gives a null response.
            if (lines.Length > 0 && lines[0] != null && lines[0] != string.Empty)
            {
                // Only the first character is checked; a first line starting with 2, such as "200
                // ...", returns true with every line of the reply.
                if (lines[0][0] == '4' || lines[0][0] == '5' || lines[0][0] == '3') 
                {
                    response = null;
                    return false;
                }
                response = lines;
                return true;
            }
            else
            {
                response = null;
                return false;
            }
        }
    }
}
