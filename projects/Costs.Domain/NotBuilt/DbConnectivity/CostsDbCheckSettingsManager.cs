/*
 * Binds CostsDbCheckSettings to dbchk.cfg in the shared configs directory; the log is required
 * because the base ReadSettings writes to it whenever reading fails.
 */
using Mirivex.Clr;
using System;

namespace Costs.DbConnectivity
{
    public class CostsDbCheckSettingsManager : CostsDbConnectivitySettingsManager<CostsDbCheckSettings>
    {
        private readonly ILog log;
        public override ILog Log => log;

        public CostsDbCheckSettingsManager(ILog log)
        {
            this.log = log ?? throw new ArgumentNullException(nameof(log));
        }

        public override string ConfigName => "dbchk";
    }
}
