using Mirivex.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Costs.Decree.Dictionary;
using Mirivex.Clr;

namespace Costs.Domain.ИКЗInfo {
    /// <summary>
    ///  Идентификационный код закупки по форме ИППГ 1.5
    /// </summary>
    /// <remarks>
    ///  Значимые части ИКЗ можно разбирать по отдельным полям аналогично КБК
    /// </remarks>
    public class ИКЗ {
        public int ГодПубликации { get; set; }
        public string ИКУ { get; set; }
        public int ПорядковыйНомерВПЗ { get; set; }
        public int ПорядковыйНомерВПГ { get; set; }
        public string ОКПД { get; set; }
        public string КВР { get; set; }

        /// <summary>
        /// The layout is 2 digits of year, then ИКУ, a 4-digit plan number, a 3-digit schedule
        /// number, the OKPD group without dots, and КВР. ИКУ and КВР are inserted unpadded and
        /// unchecked. For example, year 2024 and plan number 5 give "24" and "0005".
        /// </summary>
        public override string ToString() {
            var код = "0000";
            // With no OKPD the group part is "0000".
            if (ОКПД.IsNotEmpty()) {
                код = Costs.Decree.Dictionary.ОКПД.GetГруппа(ОКПД).Replace(".", "");
            }

            return $"{(ГодПубликации % 100).ToString().PadLeft(2, '0')}{ИКУ}{ПорядковыйНомерВПЗ.ToString().PadLeft(4, '0')}{ПорядковыйНомерВПГ.ToString().PadLeft(3, '0')}{код}{КВР}";
        }

        public static bool IsParsableИКЗ(РезультатФормированияИКЗ икз) {
            return IsParsableИКЗ(икз.ToString());
        }

        /// <summary>
        /// Null or anything other than exactly 36 digits is rejected.
        /// </summary>
        public static bool IsParsableИКЗ(string code) {
            if (code == null) {
                return false;
            }
            return Regex.IsMatch(code, @"^\d{36}$");
        }

        /// <summary>
        /// икз must be non-null, and its ToString must yield the code text.
        /// </summary>
        public static ИКЗ Parse(РезультатФормированияИКЗ икз) {
            return Parse(икз.ToString());
        }

        /// <summary>
        /// An unparsable code gives an empty ИКЗ with default fields rather than an exception.
        /// Otherwise the year is always 2000–2099; for example, "24" becomes 2024.
        /// </summary>
        public static ИКЗ Parse(string code) {
            if (code == null || !IsParsableИКЗ(code)) {
                return new ИКЗ();
            }

            return new ИКЗ {
                ГодПубликации = int.Parse(code.Substring(0, 2)) + 2000,
                ИКУ = code.Substring(2, 20),
                ПорядковыйНомерВПЗ = int.Parse(code.Substring(22, 4)),
                ПорядковыйНомерВПГ = int.Parse(code.Substring(26, 3)),
                ОКПД = code.Substring(29, 2) + "." + code.Substring(31, 2) + ".00.000",
                КВР = code.Substring(33, 3)
            };
        }

        public const int ИППГ20MinAllowedНомер = 0;
        /// <summary>
        /// 9999 is the largest value a four-digit field holds.
        /// </summary>
        public const int ИППГ20MaxAllowedНомер = 9999;
        public const string NotParsableMessage = "ИКЗ должно состоять из 36 цифр";

        /// <summary>
        /// Поиск нового уникального номера для позиции
        /// </summary>
        /// <param name="номераДругихПозицийПгДляДаннойПпз">Список номеров других позиций ГЗ для этой ПЗ - мы найдем еще не занятый номер не из этого списка</param>
        /// <param name="количествоДругихПозиций">Исходное количество позиций по ПЗ (соответствует максимальному номеру) для понимания ограничения номера</param>
        /// <param name="желательныйНомер">Если возможно - пытаемся дать этот номер, если он занят - дадим другой, ближайший регулярный</param>
        /// <returns>Номер не из списка, или тот что в желательный номер</returns>
        public static int РассчитатьНовыйНомерПозицииПг(IEnumerable<int> номераДругихПозицийПгДляДаннойПпз, int количествоДругихПозиций, int желательныйНомер) {
            // The desired number is used when it is non-zero and free. Otherwise the result is one
            // above the larger of the highest used number and the count: used {1,2,5}, count 4,
            // desired 2 gives 6.
            var номер = желательныйНомер != 0 && !номераДругихПозицийПгДляДаннойПпз.Contains(желательныйНомер)
                ? желательныйНомер
                : Math.Max(номераДругихПозицийПгДляДаннойПпз.MaxOrDefault(0), количествоДругихПозиций) + 1;
            // 999 is the largest value of the three-digit schedule number. A desired number above
            // it is clamped too.
            return Math.Min(номер, 999);
        }
    }

    /// <summary>
    /// Генерация ИКЗ для ИППГ20 по особой закупке.
    /// </summary>
    public class ИКЗDomainGeneratorИППГ20 : ИКЗDomainGeneratorПГ<ПГ20.ОсобаяЗакупкаПланаГрафикаЗакупок> {
        /// <summary>
        /// ику defaults to null, which leaves the ИКУ part of the code empty.
        /// </summary>
        public ИКЗDomainGeneratorИППГ20(string ику = null) : base(ику) { }

        protected override РезультатФормированияИКЗ GenerateInner(ПГ20.ОсобаяЗакупкаПланаГрафикаЗакупок позиция) {
            // Only the year, ИКУ, position number and КВР vary. OKPD, the plan number and the
            // purchase number within the plan are fixed.
            var икз = new ИКЗППГ20 {
                ГодПубликации = позиция.ГодРазмещенияИзвещения,
                ОКПД = "00.00",
                ИКУ = GetИку(),
                ПорядковыйНомерВПЗ = 0,
                ПорядковыйНомерВПГ = позиция.Номер,
                НомерЗакупкиВРамкахППГ = 0,
                КВР = GetКВР(позиция)
            };
            return new РезультатФормированияИКЗ(икз.ToString());
        }

        protected override int GetНомерПозиции(ПГ20.ОсобаяЗакупкаПланаГрафикаЗакупок позиция) {
            return позиция.Номер;
        }

        /// <summary>
        /// More than one distinct expense code gives "000". No payment plans give null.
        /// </summary>
        protected override string GetКВР(ПГ20.ОсобаяЗакупкаПланаГрафикаЗакупок позиция) {
            var видыРасходов = GetВидыРасхода(позиция).ToList();
            // В ЕИС исполнителю: В строка кодов строки планов оплаты для позиций одной закупки с разными категориями КВФО для данных о российских валютах бюджетных средств и средств на выполнение государственного задания
            // или с разной аналитикой кодов БК для данных о валюте иностранного государства или о бюджетных инвестициях
            // указывается нулями.
            if (видыРасходов.Distinct().Several()) {
                return "000";
            }
            return видыРасходов.FirstOrDefault();
        }

        protected override IEnumerable<string> GetВидыРасхода(ПГ20.ОсобаяЗакупкаПланаГрафикаЗакупок позиция) {
            // The result is empty when there are no payment plans.
            return позиция.ПланыОплаты.Any()
                ? позиция.ПланыОплаты.SelectWith(p => p.КБК.With(x => x.КодКОСГУИлиКВР)).Distinct()
                : (IEnumerable<string>)new List<string>();
        }
    }

    /// <summary>
    /// Генератор ИКЗ на основе позиции ППГ
    /// </summary>
    public abstract class ИКЗDomainGeneratorПГ<T> where T : IValidable {
        private string _ику;

        protected ИКЗDomainGeneratorПГ(string ику) {
            _ику = ику;
        }

        /// <summary>
        /// Forwards to GenerateInner with no checks, so validation is left to the subclass or the
        /// caller.
        /// </summary>
        public РезультатФормированияИКЗ Generate(T entity) {
            return GenerateInner(entity);
        }

        protected abstract int GetНомерПозиции(T entity);

        // Получение всех видов расхода для данной сущности
        protected abstract IEnumerable<string> GetВидыРасхода(T entity);

        protected abstract РезультатФормированияИКЗ GenerateInner(T entity);

        protected string GetИку() {
            return _ику;
        }

        protected virtual string GetКВР(T позиция) {
            var видыРасходов = GetВидыРасхода(позиция).ToList();
            // В ЕИС исполнителю: В строка кодов строки планов оплаты для позиций одной закупки с разными категориями КВФО для данных о российских валютах бюджетных средств и средств на выполнение государственного задания
            // или с разной аналитикой кодов БК для данных о валюте иностранного государства или о бюджетных инвестициях
            // указывается нулями.
            if (видыРасходов.Distinct().Several()) {
                return "000";
            }
            return видыРасходов.FirstOrDefault();
        }
    }
}
