/*
 * Serves report values from a fixed dictionary looked up by trimmed, case-insensitive key. A
 * missing key becomes an InvalidDataSourceTagException that names the value set and suggests a
 * near key.
 */
using System;
using System.Collections.Generic;
using Mirivex.Clr;

namespace Mirivex.Excel
{
    public class DictionaryReportDataSource<TValue> : IReportDataSource
        where TValue: struct
    {
        private readonly string _можествоЗначенийHint;
        /// <summary>
        /// Trimmed keys in their original casing, used only to suggest a candidate when a lookup
        /// fails.
        /// </summary>
        private readonly List<string> _оригинальныеКлючи = new List<string>();
        private readonly Dictionary<string, TValue> _значения = new Dictionary<string, TValue>();

        public DictionaryReportDataSource(Dictionary<string, TValue> множествоЗначений, 
            string можествоЗначенийHint)
        {
            _можествоЗначенийHint = можествоЗначенийHint;

            foreach (var пара in множествоЗначений)
            {
                // Keys are trimmed and lower-cased both when stored and when looked up, so " Total
                // " is stored as "total" and Get("TOTAL") finds it. Two keys that normalize alike
                // keep the later value.
                var ключВЛовегоРегистра = пара.Key.Trim().ToLower();

                _значения[ключВЛовегоРегистра] = пара.Value;
                _оригинальныеКлючи.Add(пара.Key.Trim());
            }
        }

        public object Get(string name)
        {
            var ключВЛовегоРегистра = name.Trim().ToLower();

            if (_значения.ContainsKey(ключВЛовегоРегистра))
                return _значения[name.Trim().ToLower()];

            var bestMatch = StringHelper.FindBestMatchString(name, _оригинальныеКлючи);
            throw new InvalidDataSourceTagException(
                $@"Скорее всего была допущенна ошибка при редактировании шаблона.

Среди множества значений '{_можествоЗначенийHint}' отсутствует значение '{name}'.

Ближайший по написанию кандидат: '{bestMatch}'

Исправьте, пожалуйста, шаблон отчета. Правильное значение можно взять из соответствующего справочника ({_можествоЗначенийHint})

");
        }
    }
}
