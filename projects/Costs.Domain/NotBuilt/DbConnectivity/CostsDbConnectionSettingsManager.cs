/*
 * Binds CostsDbConnectionSettings to dbconnection.cfg; the constructor rejects a null log because
 * the base ReadSettings reports every read failure through it.
 */
using Mirivex.Clr;
using System;

namespace Costs.DbConnectivity
{
    public class CostsDbConnectionSettingsManager : CostsDbConnectivitySettingsManager<CostsDbConnectionSettings>
    {
        private readonly ILog log;
        public override ILog Log => log;

        public CostsDbConnectionSettingsManager(ILog log)
        {
            this.log = log ?? throw new ArgumentNullException(nameof(log));
        }

        public override string ConfigName => "dbconnection";
    }
}
