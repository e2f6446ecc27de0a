/*
 * Holds one customer's credentials for each of the two procurement laws and returns the set
 * matching a given law.
 */
using Costs.Domain.ИнтеграцияООС;

using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
    public class ЗаказчикCredentials
    {
        public int ЗаказчикId { get; set; }

        public OosCredentials Credentials223Fz { get; set; }

        public OosCredentials Credentials44Fz { get; set; }

        /// <summary>
        /// Any other law value yields null, as does a law whose credentials were never set.
        /// </summary>
        public OosCredentials GetCredentials(Закон закон)
        {
            switch (закон)
            {
                case Закон.ФЗ_223: return Credentials223Fz;
                case Закон.ФЗ_44 : return Credentials44Fz;
                default: return null;
            }
        }
    }
}
