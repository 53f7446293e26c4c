using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace Utility
{
    /// <summary>
    /// The product's log. It writes to SQLChangeManager.log beside the program; the file is opened
    /// only while a line is written, so the service, the console and the command line can share it.
    /// </summary>
    public static class SCMLog
    {
        public static readonly ILog Log = CreateLog();

        private static ILog CreateLog()
        {
            PatternLayout layout = new PatternLayout("%date [%thread] %-5level %message%newline");
            layout.ActivateOptions();

            FileAppender appender = new FileAppender();
            appender.File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQLChangeManager.log");
            appender.AppendToFile = true;
            appender.LockingModel = new FileAppender.MinimalLock();
            appender.Layout = layout;
            appender.ActivateOptions();

            BasicConfigurator.Configure(LogManager.GetRepository(typeof(SCMLog).Assembly), appender);
            return LogManager.GetLogger(typeof(SCMLog));
        }
    }
}
