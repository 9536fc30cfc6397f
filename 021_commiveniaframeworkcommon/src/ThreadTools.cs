/*
 * Wraps Thread.Sleep with logging: the comment and the effective sleep time are logged, and a zero
 * or negative time is replaced by the 50 ms default.
 */
using System.Threading;
using com.mivenia.framework.common.logging;

namespace com.mivenia.framework.common
{
    public class ThreadTools
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ThreadTools));

        public static void Sleep(string comment, int milliseconds = 50)
        {
            using (LogManager.GetTracer(Logger))
            {
                int sleepTime = milliseconds;

                if (milliseconds<=0)
                {
                    sleepTime = 50;
                }

                // An interruption ends the sleep early and is only logged, so the caller goes on
                // as if the sleep had finished. On .NET Framework the runtime raises a
                // ThreadAbortException again after its catch block, so an abort still proceeds.
                try
                {
                    Logger.InfoFormat("Sleep {0} ms - {1}", sleepTime, comment);
                    Thread.Sleep(sleepTime);
                }
                catch (ThreadInterruptedException interruptedException)
                {
                    Logger.Warn("Thread interrupted ", interruptedException);
                }
                catch (ThreadAbortException abortException)
                {
                    Logger.Warn("Thread aborted ", abortException);
                }
            }
        }
    }
}
