/*
 * Resolves template tags for the SMP 223 report against one ExcelОтчетСмп223Data. A tag is first
 * matched to a public instance property, then to a TagValueDictionary key such as "3.1". The
 * property map is built once per source by reflection, and matching is by exact name. An unknown
 * tag throws InvalidDataSourceTagException naming the closest property.
 */
using Costs.Presentation.Отчеты.СмпОтчет;
using Mirivex.Clr;
using Mirivex.Excel;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Costs.Presentation.Отчеты.СмпОтчет223
{
    internal class ОтчетСмп223ReportDataSource : IReportDataSource
    {
        private ExcelОтчетСмп223Data _excelОтчетСмп223Data;
        private Dictionary<string, PropertyInfo> _propertyNamePropertyInfoDictionary;

        public ОтчетСмп223ReportDataSource(ExcelОтчетСмп223Data excelОтчетСмп223Data)
        {
            _excelОтчетСмп223Data = excelОтчетСмп223Data;
            _propertyNamePropertyInfoDictionary = typeof(ExcelОтчетСмп223Data).GetProperties(BindingFlags.Public | BindingFlags.Instance).ToDictionary(c => c.Name);
        }

        public object Get(string name)
        {
            if (_propertyNamePropertyInfoDictionary.ContainsKey(name))
            {
                return _propertyNamePropertyInfoDictionary[name].GetValue(_excelОтчетСмп223Data);
            }
            else if (_excelОтчетСмп223Data.TagValueDictionary.ContainsKey(name))
            {
                return _excelОтчетСмп223Data.TagValueDictionary[name];
            }
            else
            {
                // Only property names are searched for the suggestion, so a mistyped numeric tag
                // is matched to a property, never to a dictionary key.
                var bestMatch = StringHelper.FindBestMatchString(name, _propertyNamePropertyInfoDictionary.Keys);
                throw new InvalidDataSourceTagException($"Скорее всего была допущенна ошибка при редактировании шаблона.\n\nБлижайший по написанию кандидат для метки {name}: {{{bestMatch}}}\n\nИсправьте, пожалуйста, шаблон отчета, указав верную метку (список всех доступных меток указан в документации).\n\nДополнительно: Источник данных {typeof(ExcelОтчетСмп223Data)}");
            }
        }
    }
}
