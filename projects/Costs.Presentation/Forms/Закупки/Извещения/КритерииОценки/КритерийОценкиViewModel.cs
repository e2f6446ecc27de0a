/*
 * Wraps one of two criterion objects so a single grid row can show either kind. The kind is
 * determined by which field is non-null. Each display property checks the Стоимостной field first,
 * then the Нестоимостной field, and falls back to an empty string or null when neither is set.
 */
using Costs.Domain.Закупки.КритерииОценки;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки
{
    internal class КритерийОценкиViewModel : ICopyFactory<КритерийОценкиViewModel>
    {
        /// <summary>
        /// If both fields are set, every property reads the Стоимостной one. If neither is set,
        /// ТипКритерия, ДопИнфо and НаименованиеКритерия return an empty string and the decimal
        /// properties return null.
        /// </summary>
        public СтоимостнойКритерийОценкиКонкурс СтоимостнойКритерийОценки;
        public НестоимостнойКритерийОценкиКонкурс НестоимостнойКритерийОценки;

        public КритерийОценкиViewModel() { }

        public КритерийОценкиViewModel(СтоимостнойКритерийОценкиКонкурс стоимостной)
        {
            СтоимостнойКритерийОценки = стоимостной;
        }

        public КритерийОценкиViewModel(НестоимостнойКритерийОценкиКонкурс нестоимостной)
        {
            НестоимостнойКритерийОценки = нестоимостной;
        }

        public string ТипКритерия
        {
            get
            {
                if (IsСтоимостной) return "Стоимостной";
                if (IsНестоимостной) return "Нестоимостной";

                return string.Empty;
            }
        }

        public string ДопИнфо
        {
            get
            {
                if (IsСтоимостной) return СтоимостнойКритерийОценки.ДопИнфо;
                if (IsНестоимостной) return НестоимостнойКритерийОценки.ДопИнфо;

                return string.Empty;
            }
        }

        public bool IsСтоимостной => СтоимостнойКритерийОценки != null;
        public bool IsНестоимостной => НестоимостнойКритерийОценки != null;

        public string НаименованиеКритерия
        {
            get
            {
                // The name is the text that AttributeReflectionUtil.GetDotnetDescription returns
                // for the criterion's КодКритерия, not a stored string.
                if (IsСтоимостной) return AttributeReflectionUtil.GetDotnetDescription(СтоимостнойКритерийОценки.КодКритерия);
                if (IsНестоимостной) return AttributeReflectionUtil.GetDotnetDescription(НестоимостнойКритерийОценки.КодКритерия);

                return string.Empty;
            }
        }

        /// <summary>
        /// Two levels of null are possible: no criterion at all, or a criterion whose
        /// ЗначимостьКритерия is null, which the ?. operator turns into null instead of an
        /// exception.
        /// </summary>
        public decimal? ЗначимостьКритерия
        {
            get
            {
                if (IsСтоимостной) return СтоимостнойКритерийОценки.ЗначимостьКритерия?.ЗначимостьКритерияВПроцентах;
                if (IsНестоимостной) return НестоимостнойКритерийОценки.ЗначимостьКритерия?.ЗначимостьКритерияВПроцентах;

                return default(decimal?);
            }
        }

        public decimal? ЗначимостьКритерияДо25
        {
            get
            {
                if (IsСтоимостной) return СтоимостнойКритерийОценки.ЗначимостьКритерия?.ЗначимостьКритерияВПроцентахДо25;
                if (IsНестоимостной) return НестоимостнойКритерийОценки.ЗначимостьКритерия?.ЗначимостьКритерияВПроцентахДо25;

                return default(decimal?);
            }
        }

        public decimal? ЗначимостьКритерияОт25
        {
            get
            {
                if (IsСтоимостной) return СтоимостнойКритерийОценки.ЗначимостьКритерия?.ЗначимостьКритерияВПроцентахОт25;
                if (IsНестоимостной) return НестоимостнойКритерийОценки.ЗначимостьКритерия?.ЗначимостьКритерияВПроцентахОт25;

                return default(decimal?);
            }
        }

        /// <summary>
        /// A null field stays null in the copy, so the copy keeps the original's kind.
        /// </summary>
        public КритерийОценкиViewModel CreateCopy()
        {
            return new КритерийОценкиViewModel
            {
                СтоимостнойКритерийОценки = СтоимостнойКритерийОценки?.CreateCopy(),
                НестоимостнойКритерийОценки = НестоимостнойКритерийОценки?.CreateCopy(),
            };
        }
    }
}
