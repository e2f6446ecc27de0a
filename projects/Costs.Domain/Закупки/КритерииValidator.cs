/*
 * Checks a procurement plan's cost and non-cost evaluation criteria and records every broken rule
 * as a message in the caller's ValidationResult, tagged with the error type passed to the
 * constructor. Validate first runs checks over the whole set: the percentages must total 100, the
 * ч. 19 ст. 48 flag and the капремонт flag constrain which criterion codes may appear, and at
 * least two criteria are required, one of them non-cost. It then walks each criterion, each of its
 * indicators and each detailing indicator. No check stops the others, so one call can add many
 * errors to the shared result.
 */
using System;
using System.Linq;
using Mirivex.Clr.Standard;
using Mirivex.Helpers;
using Costs.Domain.Закупки.КритерииОценки;

namespace Costs.Domain.Закупки {
    /// <summary>
    /// The criteria are read from the plan when Validate runs, and the errors are only added to the
    /// result object, which the caller owns and reads afterwards.
    /// </summary>
    internal class КритерииValidator {
        private readonly ПланированиеЗакупки планированиеЗакупки;
        private readonly ValidationResult result;
        private readonly ValidationResult.ErrorType errorTyp;
        private readonly bool капремонт;
        private readonly bool конкурсЧ19Ст48;

        /// <summary>
        /// These properties re-read the plan's collections on each access rather than caching them,
        /// so Validate sees whatever the plan holds at call time.
        /// </summary>
        private System.Collections.Generic.ICollection<СтоимостнойКритерийОценкиКонкурс> стоимостныеКритерииОценки { get { return планированиеЗакупки.СтоимостныеКритерииОценки; } }
        private System.Collections.Generic.ICollection<НестоимостнойКритерийОценкиКонкурс> нестоимостныеКритерииОценки { get { return планированиеЗакупки.НестоимостныеКритерииОценки; } }

        public КритерииValidator(ПланированиеЗакупки планированиеЗакупки, ValidationResult result, ValidationResult.ErrorType errorTyp, bool капремонт, bool конкурсЧ19Ст48) {
            this.планированиеЗакупки = планированиеЗакупки;
            this.result = result;
            this.errorTyp = errorTyp;
            this.капремонт = капремонт;
            this.конкурсЧ19Ст48 = конкурсЧ19Ст48;
        }

        internal void Validate() {
            // The total is computed only when every criterion in both collections has
            // ЗначимостьКритерияВПроцентах. Otherwise the gaps are reported per criterion by
            // ValidateЗначимостьКритерия, and no sum error is added. For example, 60 + 40 passes,
            // while 60 + 30 = 90 fails. With both collections empty, the sum is 0, so this error
            // is still raised.
            if (стоимостныеКритерииОценки.Any(x => x.ЗначимостьКритерия == null || x.ЗначимостьКритерия.ЗначимостьКритерияВПроцентах == null) == false) {
                if (нестоимостныеКритерииОценки.Any(x => x.ЗначимостьКритерия == null || x.ЗначимостьКритерия.ЗначимостьКритерияВПроцентах == null) == false) {
                    decimal сумма = стоимостныеКритерииОценки.Sum(x => x.ЗначимостьКритерия.ЗначимостьКритерияВПроцентах.Value) + нестоимостныеКритерииОценки.Sum(x => x.ЗначимостьКритерия.ЗначимостьКритерияВПроцентах.Value);
                    if (сумма != 100) {
                        AddError(@"Значимость всех установленных критериев должна быть равна 100,00%");
                    }
                }
            }
            // A капремонт purchase must carry the ч. 19 ст. 48 flag; that flag also decides which
            // of the two code rules below applies.
            if (капремонт && конкурсЧ19Ст48 == false) {
                AddError(@"Должен быть установлен признак ""конкурс проводится в соответствии с ч. 19 ст. 48 закона № 44-ФЗ""");
            }
            // Exactly one of this block and the next runs. With the flag set, the
            // ХарактеристикиОбъектаЗакупки code is forbidden; without it, that code and
            // КвалификацияУчастниковЗакупки must both be present.
            if (конкурсЧ19Ст48) {
                if (нестоимостныеКритерииОценки.Any(x=> x.КодКритерия == КачественныеКритерииОценкиЗаявокУчастников.ХарактеристикиОбъектаЗакупки)) {
                    AddError(@" В соответствии с ч. 19 ст. 48 Закона № 44-ФЗ не устанавливается критерий ""Характеристики объекта закупки"" (критерии предусмотренные п. 2, п. 3 ч. 1 ст. 32 Закона № 44-ФЗ)");
                }
            }
            if (конкурсЧ19Ст48 == false) {
                // One error covers both cases: either code missing, or both missing.
                if (нестоимостныеКритерииОценки.Any(x => x.КодКритерия == КачественныеКритерииОценкиЗаявокУчастников.ХарактеристикиОбъектаЗакупки) == false || нестоимостныеКритерииОценки.Any(x => x.КодКритерия == КачественныеКритерииОценкиЗаявокУчастников.КвалификацияУчастниковЗакупки) == false) {
                    AddError(@"В извещении должны быть установлены критерии, предусмотренные п. 2, п. 3 ч. 1 ст. 32 Закона № 44-ФЗ (Характеристики объека закупки, Квалификация участников закупки), если конкурс проводится без учета особенностей, предусмотренных ч. 19 ст. 48 Закона № 44-ФЗ");
                }
            }
            // Cost and non-cost criteria are counted together. One of each passes, and so do two
            // non-cost criteria with no cost one.
            if (стоимостныеКритерииОценки.Count + нестоимостныеКритерииОценки.Count < 2) {
                AddError(@"Количество используемых для определения поставщика (подрядчика, исполнителя) критериев оценки при осуществлении закупки должно быть не менее двух");
            }
            if (нестоимостныеКритерииОценки.Count == 0) {
                AddError(@"При определении поставщика (подрядчика, исполнителя) должен быть установлен хотя бы один нестоимостной критерий оценки заявок участников");
            }
            // The per-criterion checks run even when earlier checks already failed, so their
            // messages are added on top.
            foreach (var c in стоимостныеКритерииОценки) {
                ValidateСтоимостнойКритерий(c);
            }
            foreach (var k in нестоимостныеКритерииОценки) {
                ValidateНестоимостнойКритерий(k);
            }
        }

        /// <summary>
        /// The message label built here names the criterion by the description of its code.
        /// </summary>
        private void ValidateНестоимостнойКритерий(НестоимостнойКритерийОценкиКонкурс k) {
            ValidateЗначимостьКритерия(k.ЗначимостьКритерия, "нестоимостной критерий \"" + k.КодКритерия.GetDotnetDescription() + "\"");
            foreach (var p in k.Показатели) {
                ValidateПоказательНестоимостногоКритерия(p, k.КодКритерия);
            }
        }

        /// <summary>
        /// Which indicator field is required depends on the parent criterion's code. Every
        /// indicator must also have at least one detailing indicator.
        /// </summary>
        private void ValidateПоказательНестоимостногоКритерия(ПоказательНестоимостногоКритерияОценкиКонкурс p, КачественныеКритерииОценкиЗаявокУчастников кодКритерия) {
            if (кодКритерия == КачественныеКритерииОценкиЗаявокУчастников.ХарактеристикиОбъектаЗакупки) {
                if (p.ХарактеристикаОбъектаЗакупки.HasValue == false) {
                    AddError(@"Не заполнено поле ""Характеристика объекта закупки"" для показателя нестоимостного критерия " + кодКритерия.GetDotnetDescription());
                }
            }
            if (кодКритерия == КачественныеКритерииОценкиЗаявокУчастников.КвалификацияУчастниковЗакупки) {
                if (p.КвалификацияУчастников.HasValue == false) {
                    AddError(@"Не заполнено поле ""Квалификация участников закупки"" для показателя нестоимостного критерия " + кодКритерия.GetDotnetDescription());
                }
            }
            // An empty detailing list is reported here, and the loop below then simply does
            // nothing.
            if (p.ДетализирующиеПоказатели.Any() == false) {
                AddError(@"Не заполнены детализирующие показатели для показателя нестоимостного критерия " + кодКритерия.GetDotnetDescription());
            }
            foreach (var dp in p.ДетализирующиеПоказатели) {
                ValidateДетализирующиеПоказатели(dp, p, кодКритерия);
            }
        }

        /// <summary>
        /// The weight check applies to every code. The name or experience checks apply only to the
        /// two codes handled by the switch; any other code gets the weight check alone.
        /// </summary>
        private void ValidateДетализирующиеПоказатели(ДетализирующийПоказатель dp, ПоказательНестоимостногоКритерияОценкиКонкурс p, КачественныеКритерииОценкиЗаявокУчастников кодКритерия) {
            if (dp.ЗначимостьПоказателя <= 0) {
                AddError(@"Для детализирующего показателя необходимо заполнить поле ""Значимость показателя""");
            }
            switch (кодКритерия) {
                case КачественныеКритерииОценкиЗаявокУчастников.ХарактеристикиОбъектаЗакупки:
                    if (string.IsNullOrEmpty(dp.НаименованиеПоказателя)) {
                        AddError(@"Для детализирующего показателя необходимо заполнить поле ""Наименование показателя""");
                    }
                    break;
                // For qualification, either a non-empty name or an ОпытУчастника value is enough.
                // An error is raised only when both are missing.
                case КачественныеКритерииОценкиЗаявокУчастников.КвалификацияУчастниковЗакупки:
                    if (string.IsNullOrEmpty(dp.НаименованиеПоказателя)) {
                        if (dp.ОпытУчастника.HasValue == false) {
                            AddError(@"Для детализирующего показателя необходимо заполнить поля ""Опыт участника закупки"" или ""Наименование показателя""");
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the Расходы cost criterion may carry ПоказателиРасходов. Every cost criterion,
        /// Расходы included, then gets the weight check.
        /// </summary>
        private void ValidateСтоимостнойКритерий(СтоимостнойКритерийОценкиКонкурс k) {
            if (k.КодКритерия != ЦеновыеКритерииОценкиЗаявокУчастников.Расходы) {
                if (k.ПоказателиРасходов.Any()) {
                    AddError($@"Показатели критерия оценки могут быть заполнены только для критерия ""{ЦеновыеКритерииОценкиЗаявокУчастников.Расходы.GetDotnetDescription()}""");
                }
            }
            ValidateЗначимостьКритерия(k.ЗначимостьКритерия, "стоимостной критерий \"" + k.КодКритерия.GetDotnetDescription() +"\"");
        }

        /// <summary>
        /// A weight counts as filled when the object is present, IsEmpty() is false, and either
        /// ЗначимостьКритерияВПроцентах is set or both ЗначимостьКритерияВПроцентахДо25 and
        /// ЗначимостьКритерияВПроцентахОт25 are set. A criterion that has only the До25/От25 pair
        /// passes here, but it makes the sum check in Validate skip entirely.
        /// </summary>
        private void ValidateЗначимостьКритерия(ЗначениеКритерия значимостьКритерия, string критерий) {
            if (значимостьКритерия == null || значимостьКритерия.IsEmpty() || 
                (значимостьКритерия.ЗначимостьКритерияВПроцентах == null && 
                (значимостьКритерия.ЗначимостьКритерияВПроцентахДо25 == null || значимостьКритерия.ЗначимостьКритерияВПроцентахОт25 == null))) {
                AddError(@"Не заполнена значимость критерия (" + критерий + ")");
            }
        }

        /// <summary>
        /// Every message goes to the shared result with the same errorTyp.
        /// </summary>
        private void AddError(string msg) {
            result.AddItem(msg, errorTyp);
        }


    }
}
