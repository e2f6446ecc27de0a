/*
 * Dumps the MySQL database behind a session factory to a timestamped .sql file using the server's
 * mysqldump tool. DoBackup reads the database name and the server install directory in a short
 * session. It then builds the command line with credentials quoted by EscapeArgument and runs it
 * through ExecuteCommandSync, which logs the child's output. Any nonzero exit code, including -1
 * when starting the process fails, becomes an ApplicationException.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using NHibernate;
using Mirivex.Clr;

namespace Mirivex.NHibernate
{
    public class MySqlBackuper : IBackuper
    {
        private readonly ILog log;
        private readonly string user;
        private readonly string password;
        private readonly string backupDir;

        public MySqlBackuper(ILog log, string user, string password, string backupDir)
        {
            this.log = log;
            this.user = user;
            this.password = password;
            this.backupDir = backupDir;
        }

        public void DoBackup(ISessionFactory sessionFactory)
        {
            string database;
            string mysqlPath;
            using (var session = sessionFactory.OpenSession())
            {
                database = session.Connection.Database;
                mysqlPath = session.CreateSQLQuery("select @@basedir").UniqueResult<string>();
            }

            log.Info("Execute mysql backup of {0}", database);

            // The server-reported base directory is used as a local path, so mysqldump must exist
            // under it on this machine.
            var programm = Path.Combine(mysqlPath, @"bin\mysqldump.exe");
            // The name is the database, an underscore and a 14-digit local timestamp down to the
            // second.
            var backupPath = Path.Combine(backupDir, string.Format("{0}_{1}.sql", database, DateTime.Now.ToString("yyyyMMddHHmmss")));
            // The -r option makes mysqldump write the dump to the given file instead of standard
            // output.
            var code = ExecuteCommandSync(@".\", programm, string.Format("-u\"{0}\" -p\"{1}\" {2} -r \"{3}\"", EscapeArgument(user), EscapeArgument(password), database, backupPath));

            if (code != 0)
            {
                throw new ApplicationException(string.Format("Database backup fail with exception or with exit code {0} (see app_data/log.txt)", code));
            }
        }

        /// <summary>
        /// Escapes a value that will sit inside double quotes under the usual Windows argument
        /// parsing. Backslashes are held until the next character is known: before a quote n of
        /// them become 2n+1, elsewhere they stay n. Trailing ones are doubled because the caller's
        /// closing quote follows. Example: a\"b becomes a\\\"b. Null or empty is returned as is.
        /// </summary>
        private static string EscapeArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            var builder = new StringBuilder();
            var backslashes = 0;
            foreach (var c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }

                builder.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                builder.Append(c);
                backslashes = 0;
            }

            builder.Append('\\', backslashes * 2);
            return builder.ToString();
        }

        /// <summary>
        /// Execute console application
        /// </summary>
        /// <param name="workingDir">Working directory</param>
        /// <param name="cmd">Path to file</param>
        /// <param name="args">Arguments</param>
        /// <returns>Return code</returns>
        public int ExecuteCommandSync(string workingDir, string cmd, string args)
        {
            try
            {
                var startInfo = new ProcessStartInfo(cmd, args);
                startInfo.RedirectStandardOutput = true;
                startInfo.RedirectStandardError = true;
                startInfo.UseShellExecute = false;
                startInfo.WorkingDirectory = workingDir;
                startInfo.CreateNoWindow = true;
                var proc = new Process {StartInfo = startInfo};

                // Output and error are read asynchronously so neither pipe fills and blocks the
                // child before WaitForExit returns.
                proc.OutputDataReceived += (sender, e) => { log.Debug("{0}", e.Data); };

                proc.ErrorDataReceived += (sender, e) => { log.Debug("{0}", e.Data); };

                proc.Start();
                proc.BeginOutputReadLine();
                proc.BeginErrorReadLine();
                proc.WaitForExit();

                return proc.ExitCode;
            }
            catch (Exception e)
            {
                // Failures are logged and reported as -1, which DoBackup treats as a failed
                // backup.
                log.Error(e.ToString());
                return -1;
            }
        }
    }
}
