/*
 * Turns raw Excel cell values into domain values for НМЦК import. Each method wraps its outcome in
 * a ConvertResult that holds either the converted value or a failure message, together with the
 * original cell object. Blank cells succeed with a null value instead of failing, so an empty cell
 * does not stop an import. Unit lookups go through a search cache built from the OkeiService. VAT
 * rates and prices are parsed through ConvertHelper and mapped onto domain types.
 */
using System;
using System.Linq;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Forms.НМЦК
{
    public class НМЦКFromExcelConverter
    {
        private WeakAndLazy<ЕдиницаИзмеренияSearchCache> едИзмSearchCache;

        public НМЦКFromExcelConverter(OkeiService okeiService)
        {
            // The lambda captures okeiService and is what constructs the
            // ЕдиницаИзмеренияSearchCache for the wrapper.
            едИзмSearchCache = new WeakAndLazy<ЕдиницаИзмеренияSearchCache>(() => new ЕдиницаИзмеренияSearchCache(okeiService));
        }

        public ConvertResult ConvertЕдиницаИзмерения(object obj)
        {
            var текст = ConvertHelper.ObjectToString(obj);
            if (текст.IsNullOrEmpty())
                return ConvertResult.Success(null, obj);

            // Matching is left entirely to the cache; a null result means no unit matched the
            // text, and the method then returns a failure.
            var единица = едИзмSearchCache.Value.Search(текст);
            if (единица != null)
                return ConvertResult.Success(единица, obj);

            return ConvertResult.Fail(obj, "Не удалось найти единицу измерения");
        }

        public static ConvertResult ConvertНдс(object obj)
        {
            // A whole-number cell is tried first; only when that fails is the text checked for the
            // two words that mean no VAT.
            var число = ConvertHelper.ConvertToInt32(obj, null);
            ConvertResult result;
            if (!число.Converted)
            {
                var текст = ConvertHelper.ObjectToString(obj);
                if (!string.IsNullOrEmpty(текст))
                {
                    // ToLower makes the comparison case-insensitive, so "Без НДС" and "НЕТ" also
                    // map to БезНДС.
                    if (текст.ToLower() == "нет" || текст.ToLower() == "без ндс")
                        return ConvertResult.Success(СтавкиНДС.БезНДС, obj);
                }
                return ConvertResult.Fail(obj, "Не удалось определить ставку НДС");
            }

            try
            {
                // The integer is widened to decimal for the rate lookup; for example, a cell
                // holding 20 is passed as 20m. A number that ЧислоСтавкойНдс rejects with
                // ArgumentException is handled in the catch block.
                result = ConvertResult.Success(РасчетНДСHelper.ЧислоСтавкойНдс((decimal)(int)число.ConvertedObject), obj);
            }
            catch (ArgumentException)
            {
                // The failure message lists the Description text of every СтавкиНДС value except
                // БезНДС.
                var возможныеСтавки = Enum.GetValues(typeof(СтавкиНДС))
                    .Cast<СтавкиНДС>()
                    .Where(c => c != СтавкиНДС.БезНДС)
                    .Select(c => c.GetAttribute<Description>().Text);
                result = ConvertResult.Fail(obj, "Возможные ставки НДС: " + string.Join(", ", возможныеСтавки));
            }
            return result;
        }

        public static ConvertResult ConvertРеестроваяЦенаСНомеромКП(object obj, string format, IFormatProvider formatProvider, int номерКП)
        {
            // An empty cell counts as an absent price, not an error.
            if (ConvertHelper.IsNull(obj))
                return ConvertResult.Success(null, obj);

            var цена = ConvertHelper.ConvertToDecimal(obj, formatProvider, null);
            // A failed decimal parse is returned unchanged, keeping ConvertHelper's own error
            // message.
            if (!цена.Converted)
                return цена;

            // The offer label comes from номерКП; for example, номерКП 3 gives "Цена 3".
            return ConvertResult.Success(new ЦенаЛекарства
            {
                Цена = (decimal)цена.ConvertedObject,
                КоммерческоеПредложение = $"Цена {номерКП}"
            }, obj);
        }

        public static ConvertResult ConvertРеестроваяЦенаАнализРынка(object obj, string format, IFormatProvider formatProvider)
        {
            if (ConvertHelper.IsNull(obj))
                return ConvertResult.Success(null, obj);

            var цена = ConvertHelper.ConvertToDecimal(obj, formatProvider, null);
            if (!цена.Converted)
                return цена;

            return ConvertResult.Success(new РеестроваяЦенаАнализРынка
            {
                Цена = (decimal)цена.ConvertedObject
            }, obj);
        }

        public static ConvertResult ConvertРеестроваяЦенаМедИзделия(object obj, string format, IFormatProvider formatProvider)
        {
            if (ConvertHelper.IsNull(obj))
                return ConvertResult.Success(null, obj);

            var цена = ConvertHelper.ConvertToDecimal(obj, formatProvider, null);
            if (!цена.Converted)
                return цена;

            // A medical-device price read from Excel is stored as the price without VAT and marked
            // with ИзExcel as its source.
            return ConvertResult.Success(new РеестроваяЦенаМедИзделия
            {
                Источник = ИсточникЦены.ИзExcel,
                ЦенаБезНдс = (decimal)цена.ConvertedObject
            }, obj);
        }

        public static ConvertResult ConvertПредельнаяЦена(object obj, string format, IFormatProvider formatProvider)
        {
            if (ConvertHelper.IsNull(obj))
                return ConvertResult.Success(null, obj);

            var цена = ConvertHelper.ConvertToDecimal(obj, formatProvider, null);
            if (!цена.Converted)
                return цена;

            // The cell value becomes the calculated per-unit price of the limit price.
            return ConvertResult.Success(new ПредельнаяЦенаДляНМЦК
            {
                РассчитаннаяЦенаЗаЕдиницу = (decimal)цена.ConvertedObject
            }, obj);
        }

        public static ConvertResult ConvertСредневзвешеннаяЦена(object obj, string format, IFormatProvider formatProvider)
        {
            if (ConvertHelper.IsNull(obj))
                return ConvertResult.Success(null, obj);

            var цена = ConvertHelper.ConvertToDecimal(obj, formatProvider, null);
            if (!цена.Converted)
                return цена;

            return ConvertResult.Success(new СредневзвешеннаяЦена
            {
                Цена = (decimal)цена.ConvertedObject
            }, obj);
        }
    }
}
