/*
 * Maps the delivery place and KLADR code entity to the MestoPostavkiIKodKladr table, using
 * property names as column names and capping most string lengths.
 */
using Costs.Domain.Закупки;
using Mirivex.NHibernate;
using System;


namespace Costs.NH.Mappings
{
    public class МестоПоставкиИКодКладрMap : VersionedClassMap<МестоПоставкиИКодКладр>
    {
        public МестоПоставкиИКодКладрMap()
        {
            Map(x => x.КодКладр).Nullable().Length(20);
            // No Length is set, so the default string length of the mapping applies.
            Map(x => x.МестоПоставки).Nullable();
            // Length 36 fits a GUID in its hyphenated text form.
            Map(x => x.GALLAVOGuid).Nullable().Length(36);
            Map(x => x.GALLAVOAddress).Nullable().Length(1000);
            Map(x => x.КодСтраныНеРФ).Nullable().Length(3);
            Table("MestoPostavkiIKodKladr");
        }
    }
}
