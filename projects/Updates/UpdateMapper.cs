/*
 * Supplies the database updater with the update steps written in code and reports that SQL script
 * updates are used as well. GetUpdates builds a new list on each call. Some steps get the logger
 * through their Logger property and the others through a constructor argument.
 */
using System.Collections.Generic;
using Mirivex.Clr;
using Mirivex.NHibernate;

namespace Updates
{
    /// <summary>
    /// Lists the code-written update steps of this assembly; the SQL steps come from the embedded
    /// Updates.Updates.&lt;N&gt;.sql resources.
    /// </summary>
    public class UpdateMapper : IDBUpdaterMapper
    {
        private readonly ILog log;

        public UpdateMapper(ILog log)
        {
            this.log = log;
        }

        public bool UseScriptsUpdates()
        {
            return true;
        }

        public IList<IUpdateItem> GetUpdates()
        {
            // The entries stand in the order written here, which is not ascending by the numbers
            // in their names (Update_task11124 comes before Update_406).
            return new List<IUpdateItem>
            {
                new Update_363 { Logger = log },
                new Update_371 { Logger = log },
                new Update_task11124 { Logger = log },
                new Update_task11484 { Logger = log },
                new Update_406 { Logger = log },
                new Update_484 { Logger = log },
                new Update_493 { Logger = log },
                new Update_511 { Logger = log },
                new Update_518 { Logger = log },
                new Update_ФайлыВИсполнении { Logger = log },
                new Update_597 { Logger = log },
                new Update_631 { Logger = log },
                new Update_677(log),
                new Update_ЛокальноеВремяОкончанияПодачиЗаявок(log),
                new Update_УточнениеОкпдВКонтракте(log),
            };
        }
    }
}
