/*
 * Three concrete settings managers that plug a file name and a logger into the shared JSON
 * read/write logic. Each ConfigName becomes "<name>.cfg" in the server configs folder. Log is
 * where ReadSettings reports a file it cannot read or parse before returning null.
 */
using System;
using Newtonsoft.Json;
using Mirivex;
using Mirivex.Clr;

namespace Costs.DbConnectivity
{
	public class CostsDbCheckSettingsManager : CostsDbConnectivitySettingsManager<CostsDbCheckSettings>
	{
		private readonly ILog log;

		public override ILog Log
		{
			get
			{
				return log;
			}
		}

		public CostsDbCheckSettingsManager(ILog log)
		{
			// The log is required because the base ReadSettings calls Log.Error on any read or
			// parse failure.
			if (log == null)
				throw new ArgumentNullException("log");

			this.log = log;
		}


		public override string ConfigName
		{
			get
			{
				return "dbchk";
			}
		}
	}


	public class CostsDbConnectionSettingsManager : CostsDbConnectivitySettingsManager<CostsDbConnectionSettings>
	{
		private readonly ILog log;

		public override ILog Log
		{
			get
			{
				return log;
			}
		}

		public CostsDbConnectionSettingsManager(ILog log)
		{
			if (log == null)
				throw new ArgumentNullException("log");

			this.log = log;
		}

		public override string ConfigName
		{
			get
			{
				return "dbconnection";
			}
		}
	}


	public class CostsMysqlToolsSettingsManager : CostsDbConnectivitySettingsManager<CostsMysqlToolsSettings>
	{
		private readonly ILog log;

		public override ILog Log
		{
			get
			{
				return log;
			}
		}

		public CostsMysqlToolsSettingsManager(ILog log)
		{
			if (log == null)
				throw new ArgumentNullException("log");

			this.log = log;
		}

		public override string ConfigName
		{
			get
			{
				return "mysql-tools";
			}
		}
	}
}
