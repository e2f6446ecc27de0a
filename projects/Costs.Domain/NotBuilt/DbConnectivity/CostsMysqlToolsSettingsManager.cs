/*
 * Binds CostsMysqlToolsSettings to mysql-tools.cfg; a null log is refused at construction because
 * the base ReadSettings reports every read failure through it.
 */
using Mirivex.Clr;
using System;

namespace Costs.DbConnectivity
{
    public class CostsMysqlToolsSettingsManager : CostsDbConnectivitySettingsManager<CostsMysqlToolsSettings>
    {
        private readonly ILog log;
        public override ILog Log => log;

        public CostsMysqlToolsSettingsManager(ILog log)
        {
            this.log = log ?? throw new ArgumentNullException(nameof(log));
        }

        public override string ConfigName => "mysql-tools";
    }
}
