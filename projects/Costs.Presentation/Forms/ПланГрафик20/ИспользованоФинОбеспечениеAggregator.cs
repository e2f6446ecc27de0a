using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ПГ20;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланГрафик20
{
    /// <summary>
    /// Caches the funding already used for the current customer and year, and reloads it when
    /// either source changes or after SetDirty.
    /// </summary>
    public class ИспользованоФинОбеспечениеAggregator
    {
        private readonly IЗакупкаService _закупкаService;
        private readonly IDataSource<Заказчик> _заказчикDataSource;
        private readonly IDataSource<int> _годDataSource;

        private bool _dirty = true;
        private ИспользованоФинОбеспечениеDto _использованоФинОбеспечениеDto;

        public ИспользованоФинОбеспечениеAggregator(IЗакупкаService закупкаService, IDataSource<Заказчик> заказчикDataSource, IDataSource<int> годDataSource)
        {
            _закупкаService = закупкаService;

            _заказчикDataSource = заказчикDataSource;
            // A change of customer or year forces a reload right away, even when the cache is not
            // dirty.
            _заказчикDataSource.ValueChanged += (s, e) => UpdateИспользованоФинОбеспечениеDto(true);

            _годDataSource = годDataSource;
            _годDataSource.ValueChanged += (s, e) => UpdateИспользованоФинОбеспечениеDto(true);
        }

        public void SetDirty()
        {
            _dirty = true;
        }

        /// <summary>
        /// Returns null when the code is null or has no entry for that year. Codes of 36 or more
        /// characters are looked up with positions 27 to 36 zeroed.
        /// </summary>
        public decimal? GetИспользованоФинОбеспечениеПоИКЗ(string икз, int год)
        {
            UpdateИспользованоФинОбеспечениеDto(false);
            // The stored totals are keyed by the trimmed code, so the lookup key must be trimmed
            // the same way or full codes would never match.
            return GetSumByYear(_использованоФинОбеспечениеDto.ИспользованоФинОбеспечениеПоИКЗ, ZeroИкзTail(икз), год);
        }

        private decimal? GetSumByYear<T>(IDictionary<T, IDictionary<int, decimal>> sourceDictionary, T key, int год)
        {
            IDictionary<int, decimal> list;
            decimal value;
            return key != null && sourceDictionary.TryGetValue(key, out list) && list.TryGetValue(год, out value) ? value : default(decimal?);
        }

        private string ZeroИкзTail(string икз)
        {
            if (икз == null) return null;
            //Суть метода в том, что информация о зачислениях не учитывает хвост икз с 27 по 36 позиции. Сделано потому, что некоторые бухгалтерии не передают заполняемую заказчиком часть породе.
            //Таким образом может происходить ситуация когда нет резервирования по полному ИКЗ, есть только частичное, зачисления формируются по частичному ИКЗ, когда сам закупщик работает уже с полным.
            //Тут же мы хотим торчащий хвост убрать
            if (икз.Length < 36) return икз;
            var икзChars = икз.ToCharArray();
            // Indexes 26 to 35 are the 27th to 36th characters. Any characters after the 36th are
            // kept.
            for (int i = 26; i < 36; i++)
                икзChars[i] = '0';
            return new string(икзChars);
        }

        /// <summary>
        /// A dirty cache is reloaded even without forceUpdate. A clean one is reloaded only when
        /// forceUpdate is set.
        /// </summary>
        private void UpdateИспользованоФинОбеспечениеDto(bool forceUpdate = false)
        {
            if (_dirty)
            {
                // This reads the source values directly, so both must hold a value before the
                // first lookup.
                _использованоФинОбеспечениеDto = _закупкаService.CalcИспользованоФинОбеспечениеDto(_заказчикDataSource.Value.Id, _годDataSource.Value);
                _dirty = false;
            }
            else if (forceUpdate)
            {
                _использованоФинОбеспечениеDto = _закупкаService.CalcИспользованоФинОбеспечениеDto(_заказчикDataSource.Value.Id, _годDataSource.Value);
            }
        }
    }
}
