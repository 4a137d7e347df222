/*
 * Writes an info message and an exception through Logger, each tagged with a fresh GUID, then
 * reads the log file back and checks both texts appear, so output from earlier runs cannot satisfy
 * the assertions.
 */
using System;
using System.IO;
using IXVEVO.SCCM.Asset.Log;
using Xunit;

namespace IXVEVO.SCCM.Asset.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void MessageAndExceptionReachTheLogFile()
        {
            string token = Guid.NewGuid().ToString();

            Logger.I("Formatted {0}", token);
            Logger.E(new InvalidOperationException("Failure " + token));

            // SccmPlugin.log4net names the file relative to the running program's folder.
            string logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SccmPlugin.log");
            // FileShare.ReadWrite lets the test open the file while the logger may still hold it
            // open for writing.
            using (var reader = new StreamReader(new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                string log = reader.ReadToEnd();
                Assert.Contains("INFO  Formatted " + token, log);
                Assert.Contains("System.InvalidOperationException: Failure " + token, log);
            }
        }
    }
}
