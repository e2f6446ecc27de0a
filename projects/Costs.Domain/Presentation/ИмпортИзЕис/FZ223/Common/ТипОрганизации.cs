/*
 * Organisation kind: ФизическоеЛицо is 0 and ЮридическоеЛицо is 1.
 */
using Costs.Eis.Scheme.SchemeInterfaces223;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Common 
{
    public enum ТипОрганизации
    {
        ФизическоеЛицо = 0, 
        ЮридическоеЛицо = 1
    }
}
