/*
 * Checks that TraceFile writes nothing while disabled and, once enabled, adds one line per Enter
 * or Leave to trace.log, ending in a tab and the call's kind and name.
 */
using System;
using System.IO;
using FontEXPRO;
using Xunit;

namespace Tests
{
    public class TraceFileTests
    {
        [Fact]
        public void TraceWritesEnterAndLeaveOnlyWhileEnabled()
        {
            string before = Environment.CurrentDirectory;
            // trace.log is a relative path, so the current directory is moved to Home and put back
            // in finally; Enabled is reset there too.
            Environment.CurrentDirectory = Ui.Home;
            try
            {
                Ui.Reset();
                TraceFile.Instance.Enter("Off");
                Assert.False(File.Exists("trace.log"));

                TraceFile.Instance.Enabled = true;
                // Enter goes through Utility.Singleton<TraceFile>.Instance and Leave through
                // TraceFile.Instance, yet both lines must reach the same file.
                Utility.Singleton<TraceFile>.Instance.Enter("Work");
                TraceFile.Instance.Leave("Work");
                string[] lines = File.ReadAllLines("trace.log");
                Assert.Equal(2, lines.Length);
                Assert.EndsWith("\tEnter: Work", lines[0]);
                Assert.EndsWith("\tLeave: Work", lines[1]);
            }
            finally
            {
                TraceFile.Instance.Enabled = false;
                Environment.CurrentDirectory = before;
            }
        }
    }
}
