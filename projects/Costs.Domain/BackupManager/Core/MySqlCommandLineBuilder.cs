/*
 * Turns MySQL connection settings into argument strings for the mysql client and for mysqldump.
 * The settings come from a connection string through Create, or from chained setters that each
 * assign one property and return the same instance; the Default* methods assign fixed values.
 * GetSqlCmdArgs, GetDumpArgs and GetDumpArgsHidePassword read the current state each time they are
 * called, so every setter must run before rendering, and rendering can be repeated. Every rendered
 * option starts with a space, and an unset option adds nothing. The dump form puts the database
 * and table names last and throws when no database is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Costs.DbConnectivity;
using MySqlConnector;

namespace Costs.BackupManager.Core
{
	/// <summary>
	/// Collects connection and tool options and renders them as argument strings for mysql or
	/// mysqldump. Unset (null or blank) options are left out of the output.
	/// </summary>
	public class MySqlCommandLineBuilder
	{
		/// <summary>
		/// Kept in the order they were added, and duplicates are kept; both renderers emit them
		/// after the built-in options.
		/// </summary>
		private readonly List<string> customArgs = new List<string>();

		public int? MysqlPort { get; set; }

        /// <summary>
        /// Rendered with an M suffix, so 512 becomes " --max_allowed_packet=512M".
        /// </summary>
        public int? MaxAllowedPacketMegaBytes { get; set; }

        public string MysqlServer { get; set; }

        public string MysqlUser { get; set; }

        public string MysqlPassword { get; set; }

        public string MysqlDatabase { get; set; }

        public string DumpOutputFileName { get; set; }

        public string SqlSourceFile { get; set; }

        /// <summary>
        /// Read only by the dump renderer, where only true adds -d; GetSqlCmdArgs ignores it.
        /// </summary>
        public bool? IgnoreTableData { get; set; }

        /// <summary>
        /// Read only by GetSqlCmdArgs and set through IncludeColumnNames, which stores the
        /// negation: IncludeColumnNames(false) stores true and adds --skip-column-names.
        /// </summary>
        public bool? SkipColumnNames { get; set; }

        public bool? SingleTransaction { get; set; }

        public IEnumerable<string> CustomArgs
        {
            // ToArray returns a new array, so callers cannot change the builder's list through
            // this property.
            get { return customArgs.ToArray(); }
        }

        /// <summary>
        /// A set, so adding the same table twice still names it only once in the dump arguments.
        /// </summary>
        private readonly HashSet<string> tables = new HashSet<string>();

        public IEnumerable<string> Tables
        {
            get { return tables.ToArray(); }
        }

        /// <summary>
        /// Copies only database, password, port, user and server; packet size, single-transaction,
        /// tables and file names stay unset and are left out of the output.
        /// </summary>
        public static MySqlCommandLineBuilder Create(string connectionString)
        {
            // Passing false keeps the password in the parsed values, which the builder needs for
            // --password.
            var css = new MySqlConnectionStringBuilder(connectionString);

            return new MySqlCommandLineBuilder
            {
                MysqlDatabase = css.Database,
                MysqlPassword = css.Password,
                MysqlPort = (int) css.Port,
                MysqlUser = css.UserID,
                MysqlServer = css.Server
            };
        }

        /// <summary>
        /// The whole builder is returned, so calls can continue in the chain after the two values
        /// are set.
        /// </summary>
        public MySqlCommandLineBuilder DefaultDumpConfiguration()
        {
            // Sets max_allowed_packet to 512, rendered as "512M".
            MaxAllowedPacket(512);
            SingleTransaction = true;
            return this;
        }

        /// <summary>
        /// Adds every name from CostsDbMetadata.AllTableNames to the set; names that are already
        /// present are not listed twice.
        /// </summary>
        public MySqlCommandLineBuilder AddAllTables()
        {
            foreach (var tabName in CostsDbMetadata.AllTableNames)
            {
                tables.Add(tabName);
            }

            return this;
        }

        public MySqlCommandLineBuilder DefaultPort()
        {
            Port(3309);
            return this;
        }

        public MySqlCommandLineBuilder Port(int port)
        {
            MysqlPort = port;
            return this;
        }

        public MySqlCommandLineBuilder User(string user)
        {
            MysqlUser = user;
            return this;
        }

        public MySqlCommandLineBuilder DefaultUser()
        {
            User("root");
            return this;
        }

        public MySqlCommandLineBuilder Password(string password)
        {
            MysqlPassword = password;
            return this;
        }

        public MySqlCommandLineBuilder DefaultPassword()
        {
            Password("root");
            return this;
        }

        public MySqlCommandLineBuilder Database(string database)
        {
            MysqlDatabase = database;
            return this;
        }

        public MySqlCommandLineBuilder DefaultDatabase()
        {
            Database("costs");
            return this;
        }

        public MySqlCommandLineBuilder SetDumpFileName(string filename)
        {
            DumpOutputFileName = filename;
            return this;
        }

        public MySqlCommandLineBuilder MaxAllowedPacket(int megaBytes)
        {
            MaxAllowedPacketMegaBytes = megaBytes;
            return this;
        }

        public MySqlCommandLineBuilder SetSingleTransaction(bool? f)
        {
            SingleTransaction = f;
            return this;
        }

        public MySqlCommandLineBuilder SetSqlSourceFile(string file)
        {
            SqlSourceFile = file;
            return this;
        }

        /// <summary>
        /// Nothing here clears the flag again; only assigning IgnoreTableData directly undoes it.
        /// </summary>
        public MySqlCommandLineBuilder OnlyStructure()
        {
            IgnoreTableData = true;
            return this;
        }

        /// <summary>
        /// Table names go to mysqldump as positional arguments after the database name and are
        /// ignored by GetSqlCmdArgs.
        /// </summary>
        public MySqlCommandLineBuilder TakeTable(string tableName)
        {
            tables.Add(tableName);
            return this;
        }

        /// <summary>
        /// The text is emitted as one argument after a single space, so one call can carry several
        /// space-separated options.
        /// </summary>
        public MySqlCommandLineBuilder Custom(string custom)
        {
            customArgs.Add(custom);
            return this;
        }

        public MySqlCommandLineBuilder IncludeColumnNames(bool include)
        {
            SkipColumnNames = !include;
            return this;
        }

        /// <summary>
        /// Example: with user x, password p, port 3309, database costs and TakeTable("a"), the
        /// result is " --user=x --password=p --port=3309 costs a".
        /// </summary>
        public string GetDumpArgs()
        {
            return GetDumpArgs_(hidePassword: false);
        }

        /// <summary>
        /// Gives the same string as GetDumpArgs except that a set password shows as "***"; when no
        /// password is set, no --password option appears at all.
        /// </summary>
        public string GetDumpArgsHidePassword()
        {
            return GetDumpArgs_(hidePassword: true);
        }

        /// <summary>
        /// Every option is optional, so an empty builder returns an empty string rather than
        /// throwing.
        /// </summary>
        public string GetSqlCmdArgs()
        {
            var args = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(MysqlDatabase))
                args.AppendFormat(" --database={0}", MysqlDatabase);
            if (!string.IsNullOrWhiteSpace(MysqlUser))
                args.AppendFormat(" --user={0}", MysqlUser);
            if (!string.IsNullOrWhiteSpace(MysqlPassword))
                args.AppendFormat(" --password={0}", MysqlPassword);
            if (!string.IsNullOrWhiteSpace(MysqlServer))
                args.AppendFormat(" --host={0}", MysqlServer);
            if (MysqlPort.HasValue)
                args.AppendFormat(" --port={0}", MysqlPort);
            if (MaxAllowedPacketMegaBytes.HasValue)
                args.AppendFormat(" --max_allowed_packet={0}M", MaxAllowedPacketMegaBytes);
            // Only true adds --single-transaction; null or false leaves it out.
            if (SingleTransaction.GetValueOrDefault(false))
                args.Append(" --single-transaction");

            // Backslashes become forward slashes, so C:\dump\a.sql is passed as -e "source
            // C:/dump/a.sql".
            if (!string.IsNullOrWhiteSpace(SqlSourceFile))
                args.AppendFormat(" -e \"source {0}\"", SqlSourceFile.Replace('\\', '/'));

            // Custom arguments are appended verbatim, with no quoting or escaping.
            foreach (var arg in customArgs)
                args.AppendFormat(" {0}", arg);

            // This is appended after the custom arguments, so it is the last item in the string.
            if (SkipColumnNames.GetValueOrDefault(false))
                args.AppendFormat(" --skip-column-names");

            return args.ToString();
        }

        /// <summary>
        /// The options are emitted in a different order from GetSqlCmdArgs: user, password, port,
        /// host, -r file, packet size, single-transaction, source file, custom arguments, -d, and
        /// then the positional names.
        /// </summary>
        private string GetDumpArgs_(bool hidePassword)
        {
            var args = new StringBuilder();

            if (!string.IsNullOrWhiteSpace(MysqlUser))
                args.AppendFormat(" --user={0}", MysqlUser);

            // The masked form is meant for logging; the unmasked form is the one that runs the
            // tool.
            if (!string.IsNullOrWhiteSpace(MysqlPassword))
                args.AppendFormat(" --password={0}", hidePassword ? "***" : MysqlPassword);

            if (MysqlPort.HasValue)
                args.AppendFormat(" --port={0}", MysqlPort);

            if (!string.IsNullOrWhiteSpace(MysqlServer))
                args.AppendFormat(" --host={0}", MysqlServer);

            // -r names the file mysqldump writes to; the double quotes keep a path with spaces
            // together as one argument.
            if (!string.IsNullOrWhiteSpace(DumpOutputFileName))
                args.AppendFormat(" -r \"{0}\"", DumpOutputFileName);

            if (MaxAllowedPacketMegaBytes.HasValue)
                args.AppendFormat(" --max_allowed_packet={0}M", MaxAllowedPacketMegaBytes);

            if (SingleTransaction.GetValueOrDefault(false))
                args.Append(" --single-transaction");

            if (!string.IsNullOrWhiteSpace(SqlSourceFile))
                args.AppendFormat(" -e \"source {0}\"", SqlSourceFile.Replace('\\', '/'));


            foreach (var arg in customArgs)
            {
                args.AppendFormat(" {0}", arg);
            }

            // -d makes mysqldump write table structure only, with no rows.
            if (IgnoreTableData.GetValueOrDefault(false))
            {
                args.AppendFormat(" -d");
            }

            // mysqldump takes the database and then the table names as trailing positional
            // arguments, so this block must stay last; with no tables listed, the whole database
            // is dumped.
            if (!string.IsNullOrWhiteSpace(MysqlDatabase))
            {
                args.AppendFormat(" {0}", MysqlDatabase);
                // HashSet enumeration order is not guaranteed to match the order in which names
                // were added, so the table order in the arguments may differ from the TakeTable
                // calls.
                foreach (var table in tables)
                {                    
                    args.AppendFormat(" {0}", table);                    
                }
            }
            else
            {
                // Unlike GetSqlCmdArgs, a dump cannot be built without a database.
                throw new InvalidOperationException("no database specified");
            }            

            return args.ToString();
        }
    }
}
