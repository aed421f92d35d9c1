/*
 * Writes optional call tracing: when Enabled is true, Enter and Leave each append one line to
 * trace.log, and when it is false, which is the default, they do nothing.
 */
using System;
using System.Linq;
using System.IO;

namespace FontEXPRO
{
    /// <summary>
    /// TraceFile
    /// </summary>
    public sealed class TraceFile : Mideria.Utility.Singleton<TraceFile>
    {
        #region public property 
        bool _Enabled = false;
        public bool Enabled 
        {
            get { return _Enabled; }
            set
            {
                _Enabled = value;
            }
        }
        #endregion

        private void Log(string function)
        {
            // The path is relative, so the log lands in the process's current working directory;
            // Append creates the file when it is missing, and the file is opened and closed on
            // every call.
            FileStream   fs = new FileStream("trace.log", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs);
            // Each line is the local time, a tab, then the message, such as "Enter: Load".
            sw.WriteLine(string.Format("{0}\t{1}", DateTime.Now.ToString(), function));
            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// we enter this function
        /// </summary>
        /// <param name="function"></param>
        public void Enter(string function)
        {
            if (Enabled)
            {
                Log(string.Format("Enter: {0}", function));
            }
        }

        /// <summary>
        /// we leave this function
        /// </summary>
        /// <param name="function"></param>
        public void Leave(string function)
        {
            if (Enabled)
            {
                Log(string.Format("Leave: {0}", function));
            }                       
        }
    }
}
