/*
 * Picks the main procurement-method code to send. The base resolver prefers ГлавныйКодВЕис, then
 * falls back to the first entry of the comma-separated list, then to "". The derived resolver
 * treats electronic auctions, electronic quotation requests and open electronic competitions by
 * publication date. From 2022 on, these use the base rule. Before 2022, or when the date is
 * unknown, ГлавныйКодВЕис is skipped and the first list entry is used. All other methods go
 * straight to the base rule.
 */
using System;
using System.Linq;

namespace Costs.Domain
{
    /// <summary>
    /// Предоставляет код способа закупки для получения из СВФ, исходя из способа закупки
    /// </summary>
    public interface IКодСпособаЗакупкиВЕисResolver
    {
        /// <summary>
        /// Главный код для отправки в ВЕИС
        /// </summary>
        string GetГлавныйКодВЕис(СпособЗакупки способЗакупки);
    }

    /// <summary>
    /// Возвращает код по умолчанию (ПОКА оставлен как был, однако в перспективе можно будет определять главный
    /// код только по дате)
    /// </summary>
    public class КодСпособаЗакупкиВЕисResolver : IКодСпособаЗакупкиВЕисResolver
    {
        public virtual string GetГлавныйКодВЕис(СпособЗакупки способЗакупки)
        {
            if (!string.IsNullOrEmpty(способЗакупки.ГлавныйКодВЕис))
            {
                return способЗакупки.ГлавныйКодВЕис;
            }

            if (!string.IsNullOrEmpty(способЗакупки.КодыВЕисЧерезЗапятую))
            {
                // Split keeps spaces, so "A, B" yields "A" and " B,C" yields " B".
                return способЗакупки.КодыВЕисЧерезЗапятую.Split(',').FirstOrDefault();
            }

            return "";
        }
    }

    /// <summary>
    /// Возвращает код способа закупки, исходя из даты публикации закупки
    /// </summary>
    public class КодСпособаЗакупкиВЕисПоДатеПубликацииResolver : КодСпособаЗакупкиВЕисResolver 
    {
        /// <summary>
        /// The date is read lazily on each resolve, only for the three electronic cases.
        /// </summary>
        private readonly Func<DateTime?> датаПубликацииЗакупкиProvider;

        public КодСпособаЗакупкиВЕисПоДатеПубликацииResolver(Func<DateTime?> датаПубликацииЗакупкиProvider)
        {
            this.датаПубликацииЗакупкиProvider = датаПубликацииЗакупкиProvider;
        }

        public override string GetГлавныйКодВЕис(СпособЗакупки способЗакупки)
        {
            // The checks run in this order, and the first match wins.
            if (способЗакупки.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион
                && способЗакупки.ВЭлектроннойФорме)
            {
                return GetКодВЕисДляЭА(способЗакупки);
            }
            if (способЗакупки.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.ЗапросКотировок
                && способЗакупки.ВЭлектроннойФорме)
            {
                return GetКодВЕисДляЗК(способЗакупки);
            }
            if (способЗакупки.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.Конкурс
                && способЗакупки.ПодтипРазмещения == Mirivex.Domain.Standard_1_2.ПодтипРазмещения.Открытый
                && способЗакупки.ВЭлектроннойФорме)
            {
                return GetКодВЕисДляОК(способЗакупки);
            }

            return base.GetГлавныйКодВЕис(способЗакупки);
        }

        private string GetКодВЕисДляОК(СпособЗакупки способЗакупки)
        {
            // For example, with ГлавныйКодВЕис "X" and list "Y,Z", a 2021 date gives "Y" and a
            // 2022 date gives "X".
            var датаПубликации = датаПубликацииЗакупкиProvider();
            if (датаПубликации.HasValue)
            {
                if (датаПубликации.Value.Year >= 2022)
                {
                    return base.GetГлавныйКодВЕис(способЗакупки);
                }
            }

            // This path ignores ГлавныйКодВЕис even when it is set.
            if (!string.IsNullOrEmpty(способЗакупки.КодыВЕисЧерезЗапятую))
            {
                return способЗакупки.КодыВЕисЧерезЗапятую.Split(',').FirstOrDefault();
            }

            return "";
        }

        private string GetКодВЕисДляЭА(СпособЗакупки способЗакупки)
        {
            // The logic is the same as for the open competition: a year of 2022 or later uses the
            // base rule, and anything else reads the list.
            var датаПубликации = датаПубликацииЗакупкиProvider();
            if (датаПубликации.HasValue)
            {
                if (датаПубликации.Value.Year >= 2022)
                {
                    return base.GetГлавныйКодВЕис(способЗакупки);
                }
            }

            if (!string.IsNullOrEmpty(способЗакупки.КодыВЕисЧерезЗапятую))
            {
                return способЗакупки.КодыВЕисЧерезЗапятую.Split(',').FirstOrDefault();
            }

            return "";
        }

        private string GetКодВЕисДляЗК(СпособЗакупки способЗакупки)
        {
            // The logic is the same again: a null date or one before 2022 reads the list directly.
            var датаПубликации = датаПубликацииЗакупкиProvider();
            if (датаПубликации.HasValue)
            {
                if (датаПубликации.Value.Year >= 2022)
                {
                    return base.GetГлавныйКодВЕис(способЗакупки);
                }
            }

            if (!string.IsNullOrEmpty(способЗакупки.КодыВЕисЧерезЗапятую))
            {
                return способЗакупки.КодыВЕисЧерезЗапятую.Split(',').FirstOrDefault();
            }

            return "";
        }

    }
}
