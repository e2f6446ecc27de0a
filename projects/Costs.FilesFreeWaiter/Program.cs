/*
 * Waits until every file under the folder given as the only argument can be opened exclusively,
 * then exits with 0. A missing folder also exits with 0, a wrong argument count exits with 10, and
 * any failure exits with -1.
 */
using System;
using System.IO;
using System.Threading;

namespace Costs.FilesFreeWaiter
{
    internal class Program
    {
        /// <summary>
        /// This is a per-file limit, so polling every 5 seconds allows 60 open attempts before
        /// giving up.
        /// </summary>
        private const int WaitFileUnlockTimeoutInSeconds = 300;
        private const int ERROR_SUCCESS = 0;
        private const int ERROR_FAIL = -1;
        static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Единственный аргумент должен содержать путь к папке в которую установлен сервер Эконом-Эксперт");
                Environment.Exit(10);
            }
            try
            {
                var directory = args[0];
                if (!Directory.Exists(directory))
                {
                    Environment.Exit(ERROR_SUCCESS);
                }
                foreach (var filePath in Directory.GetFiles(directory,"*.*",SearchOption.AllDirectories))
                {
                    WaitFileUnlock(filePath);
                }
                Environment.Exit(ERROR_SUCCESS);
            }
            catch (Exception)
            {
                Environment.Exit(ERROR_FAIL);
            }
        }

        private static void WaitFileUnlock(string filePath)
        {
            const int waitOnceInSeconds=5;
            var passedTimeInSeconds = 0;
            while (passedTimeInSeconds < WaitFileUnlockTimeoutInSeconds)
            {
                try
                {
                    // Opening with FileShare.None throws IOException while another handle holds
                    // the file, so a successful open means the file is free. The handle is then
                    // released at once.
                    using (File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.None)) { }
                    return;
                }
                catch (IOException)
                {
                    Thread.Sleep(waitOnceInSeconds*1000);
                    passedTimeInSeconds += waitOnceInSeconds;
                }
            }
            // Main catches this and exits with -1.
            throw new Exception("Файл не разблокировался за отведенное время");
        }
    }
}
