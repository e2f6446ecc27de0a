/*
 * Extends the 223 document loader with setters that take caller-provided XDocument data for
 * Исполнения223 and Поставщик223.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Costs.Server.ExternalServices
{
    public interface IЗагрузкаCustomДокументов223ExternalService : IЗагрузкаДокументов223ExternalService
    {
        void WithCustomИсполнения223(List<XDocument> исполнения223);
        void WithCustomПоставщик223(XDocument поставщик223);
    }
}
