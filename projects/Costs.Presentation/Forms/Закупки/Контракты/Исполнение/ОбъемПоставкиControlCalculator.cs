/*
 * Recomputes the derived fields of a delivery-volume form and writes them back through the mapper,
 * together with error flags. These fields are unit price from amount and quantity, remaining
 * quantity and amount, delivered amount, a VAT hint and markups. Inputs come from the mapper, the
 * selected contract specification comes from a delegate, and the edited entity comes from another
 * delegate. Remaining values are delegated to an АвтовычисляемыеПоляCalculator built once in the
 * constructor. BindEvents ties each update method to the control events that feed it, and
 * Arithmetic turns overflow or division by zero into null instead of an exception.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Контракты;
using Mirivex.Domain;
using Math = System.Math;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение {
    internal class ОбъемПоставкиControlCalculator {
        private readonly ОбъемПоставкиControlMapper mapper;
        private readonly Func<EntityImpl> editedObjectFunc;
        private readonly Func<СпецификацияКонтракта> currentСпецификацияFunc;
        /// <summary>
        /// Built once; its lambdas capture the constructor's sequence and flag, so it sees those
        /// same values for the life of this object.
        /// </summary>
        private АвтовычисляемыеПоляCalculator автовычисляемыеПоляCalculator;
        private ОбъемПоставкиControl объемПоставкиControl;

        public ОбъемПоставкиControlCalculator(
            ОбъемПоставкиControlMapper mapper, 
            Func<ICollection<ИнформацияОбИсполнении>> ИнформацияОбИсполнении, 
            IEnumerable<ДокументОПоставке> документОПоставкеs,
            bool неколичество,
            Func<EntityImpl> editedObjectFunc,
            Func<СпецификацияКонтракта> currentСпецификацияFunc,
            ОбъемПоставкиControl объемПоставкиControl
        ) {
            this.mapper = mapper;
            this.editedObjectFunc = editedObjectFunc;
            this.currentСпецификацияFunc = currentСпецификацияFunc;
            автовычисляемыеПоляCalculator = new АвтовычисляемыеПоляCalculator(
                ИнформацияОбИсполнении,
                () => документОПоставкеs,
                () => неколичество
            );
            this.объемПоставкиControl = объемПоставкиControl;
        }

        /// <summary>
        /// Writes the computed price, then flags a mismatch against the specification price. The
        /// per-package price is used only when the package checkbox is both visible and checked;
        /// otherwise the per-unit price is used.
        /// </summary>
        public void UpdateПоставкаЦена() {
            var цена = CalcПоставкаЦена();
            mapper.SetПоставкаЦена(цена);

            bool checkВидима = mapper.GetКоличествоВУпаковкахCheckVisible();
            decimal? спецЦенаЗаУпак;
            if(mapper.GetКоличествоУказаноВУпаковкахChecked() && checkВидима) {
                спецЦенаЗаУпак = mapper.GetСпецификацияЦенаЗаУпаковку();
                UpdateЦенаError(спецЦенаЗаУпак, цена);
            } else {
                var спецЦенаЗаЕд = mapper.GetСпецификацияЦенаЗаЕдиницу();
                UpdateЦенаError(спецЦенаЗаЕд, цена);
            }
        }

        private void UpdateЦенаError(decimal? цена1, decimal? цена2) {
            bool различныеЦены = CalcЦенаError(цена1, цена2);
            mapper.SetПоставкаЦенаError(различныеЦены);
        }

        /// <summary>
        /// Returns false when either side is null, so a missing value never shows a price error.
        /// </summary>
        private static bool CalcЦенаError(decimal? цена1, decimal? цена2) {
            if(цена1 is null || цена2 is null) {
                return false;
            }
            decimal a = цена1.Value, b = цена2.Value;
            // Below one kopeck both values would round to 0.00 and hide a difference, so they are
            // compared exactly: 0.004 against 0.003 is an error.
            if(a < 0.01m && b < 0.01m) {
                return a != b;
            }

            // Otherwise only whole kopecks count: 12.345 rounds away from zero to 12.35, so it
            // matches 12.35 and raises no error.
            return Math.Round(a, 2, MidpointRounding.AwayFromZero) != Math.Round(b, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Null when quantity or amount is empty; a zero quantity throws DivideByZeroException,
        /// which Arithmetic turns into null.
        /// </summary>
        private decimal? CalcПоставкаЦена() {
            decimal? кол = mapper.GetПоставкаКоличество();
            decimal? сумма = mapper.GetПоставкаСумма();
            if(кол == null || сумма == null) {
                return null;
            }
            // 11 - если указано количество, равное 3333433.22 (8 цифр) и сумма 33334332.34 (10 цифр),
            // то поделив получим 11 цифр (10,000053452286066523).
            return Arithmetic(() => (decimal?)Math.Round(сумма.Value / кол.Value, 11, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Quantity is converted to base units first, so the remainder is always compared in the
        /// specification's units whatever the checkbox shows.
        /// </summary>
        public void UpdateОсталосьКоличество() {
            decimal? кол = mapper.GetПоставкаКоличество();
            var спец = currentСпецификацияFunc();
            bool checkВидима = mapper.GetКоличествоВУпаковкахCheckVisible();
            bool checkChecked = mapper.GetКоличествоУказаноВУпаковкахChecked();
            decimal? количествоВЕд = CalcКоличествоВЕдИзм(кол, спец, checkВидима && checkChecked);
            decimal? осталосьКол = CalcОсталосьКоличество(количествоВЕд, спец);
            mapper.SetОсталосьКоличество(осталосьКол);
            // A null remainder compares as false, so an empty value never raises the error flag.
            mapper.SetОсталосьКоличествоError(осталосьКол < 0);
        }

        /// <summary>
        /// Same pattern as the quantity remainder, but the entered amount is used directly with no
        /// unit conversion.
        /// </summary>
        public void UpdateОсталосьСумма() {
            decimal? сумма = mapper.GetПоставкаСумма();
            var спец = currentСпецификацияFunc();
            var осталосьСумма = CalcОсталосьСумма(сумма, спец);
            mapper.SetОсталосьСумма(осталосьСумма);
            mapper.SetОсталосьСуммаError(осталосьСумма < 0);
        }

        /// <summary>
        /// Delivered amount is the specification's unit price times the quantity converted to base
        /// units.
        /// </summary>
        public void UpdateПоставленоСумма() {
            var спец = currentСпецификацияFunc();
            decimal? кол = mapper.GetПоставкаКоличество();
            bool checkВидима = mapper.GetКоличествоВУпаковкахCheckVisible();
            bool checkChecked = mapper.GetКоличествоУказаноВУпаковкахChecked();
            decimal? количествоВЕд = CalcКоличествоВЕдИзм(кол, спец, checkВидима && checkChecked);
            decimal? поставленоСумма = CalcПоставленоСумма(количествоВЕд, спец);
            mapper.SetПоставленоСумма(поставленоСумма);
        }

        /// <summary>
        /// In percent mode the hint shows the VAT amount in roubles; in any other mode it shows the
        /// entered roubles as a percentage of the price. Both use two decimals, and the text is
        /// null when the helper returns null.
        /// </summary>
        public void UpdateНдсText() {
            decimal? цена = CalcПоставкаЦена();
            decimal? значениеНдс = mapper.GetЗначениеНдс();
            string ndsText;
            if(mapper.GetСпособРасчетаНдс() == СпособРасчетаНДС.Проценты) {
                decimal? ндсВРублях = РасчетНДСHelper.ИзПроцентовВРубли(цена, значениеНдс, 2);
                ndsText = ндсВРублях == null ? null : string.Format("({0:N2} руб.)", ндсВРублях.Value);
            } else {
                decimal? ндсВПроцентах = РасчетНДСHelper.ИзРублейВПроценты(цена, значениеНдс);
                ndsText = ндсВПроцентах == null ? null : string.Format("({0:N2}%)", ндсВПроцентах.Value);
            }

            mapper.SetНдсText(ndsText);
        }

        /// <summary>
        /// A null specification or quantity yields null through the lifted operators rather than an
        /// exception.
        /// </summary>
        private decimal? CalcПоставленоСумма(decimal? количествоВЕд, СпецификацияКонтракта спец) {
            return Arithmetic(() => спец?.ЦенаЗаЕдиницу * количествоВЕд);
        }

        /// <summary>
        /// The entity is cast directly, so a different entity type throws, while a null entity
        /// passes the null checks and the markups are computed.
        /// </summary>
        public void UpdateНадбавки() {
            ОбъемПоставленногоТовара объемПоставленногоТовара = (ОбъемПоставленногоТовара) editedObjectFunc();
            if(объемПоставленногоТовара?.СуммарнаяОптоваяНадбавкаВПроцентах != null 
               || объемПоставленногоТовара?.СуммарнаяОптоваяНадбавкаВРублях != null) {
                // если данные уже заполнены на сервере, то не нужно их пересчитывать.
                // при сохранении надбавки все равно пересчитаются на сервере.
                return;
            }
            decimal? цена = CalcПоставкаЦена();
            var ндсСпособ = mapper.GetСпособРасчетаНдс();
            decimal? ндсВРублях = CalcНдсВРублях(цена, ндсСпособ);
            decimal? фактическаяЦена = mapper.GetФактическаяЦена();
            (decimal? надбавкаВПроцентах, decimal? надбавкаВРублях) = CalcНадбавки(цена, ндсВРублях, фактическаяЦена);
            mapper.SetНадбавкаРубли(надбавкаВРублях);
            mapper.SetНадбавкаПроценты(надбавкаВПроцентах);
        }

        /// <summary>
        /// Example: price 120, VAT 20, actual price 80 gives 100 without VAT, markup 20 roubles and
        /// 20/80*100 = 25 percent. A zero price returns nulls.
        /// </summary>
        private static (decimal?, decimal?) CalcНадбавки(decimal? цена, decimal? ндсВРублях, decimal? фактическаяЦена) {
            if(цена == null || ндсВРублях == null || фактическаяЦена == null || цена == 0) {
                return (null, null);
            }
            decimal? без_ндс = цена - ндсВРублях;
            // When the price without VAT does not exceed the actual price, there is no markup and
            // both values are zero rather than negative.
            if(без_ндс <= фактическаяЦена) {
                return (0, 0);
            }

            decimal руб = цена.Value - ндсВРублях.Value - фактическаяЦена.Value;
            // Math.Round with no mode rounds midpoints to even. A zero actual price with a
            // positive net price divides by zero, and both results become null.
            var проц = Arithmetic(() => Math.Round(руб / фактическаяЦена.Value * 100, 2));
            if(проц == null) {
                return (null, null);
            }

            return (проц, руб);
        }

        /// <summary>
        /// Fills the delivered amount only while the amount field is empty, so a value typed by the
        /// user is left alone.
        /// </summary>
        internal void UpdateПоставленоСуммаIfEmpty() {
            decimal? сумма = mapper.GetПоставкаСумма();
            if(сумма == null) {
                UpdateПоставленоСумма();
            }
        }

        /// <summary>
        /// In roubles mode the entered value is already the VAT amount and is returned unchanged;
        /// otherwise it is converted from a percentage of the price.
        /// </summary>
        private decimal? CalcНдсВРублях(decimal? цена, СпособРасчетаНДС способРасчетаНдс) {
            decimal? процент = mapper.GetЗначениеНдс();
            if(способРасчетаНдс == СпособРасчетаНДС.Рубли) {
                return процент;
            }

            return РасчетНДСHelper.ИзПроцентовВРубли(цена, процент, 2);
        }

        /// <summary>
        /// The edited entity is read at each call, so the remainder reflects the entity's current
        /// state.
        /// </summary>
        private decimal? CalcОсталосьСумма(decimal? поставленоСумма, СпецификацияКонтракта спец) {
            var editedEntity = editedObjectFunc();
            return Arithmetic(() => автовычисляемыеПоляCalculator.CalculateОсталосьПоставитьНаСумму(
                editedObject: editedEntity,
                выбранная: спец,
                поставленоНаСумму: поставленоСумма
            ));
        }

        /// <summary>
        /// Runs the updates in a fixed order; UpdateНадбавки may return early without touching the
        /// markups, and the delivered amount is not recomputed here.
        /// </summary>
        internal void RecalculateAll() {
            UpdateПоставкаЦена();
            UpdateОсталосьКоличество();
            UpdateОсталосьСумма();
            UpdateНадбавки();
            UpdateНдсText();
        }

        /// <summary>
        /// Each update becomes one action subscribed to every event that changes one of its inputs,
        /// so a single quantity change fires several actions. Calling this twice adds every handler
        /// twice.
        /// </summary>
        internal void BindEvents() {
            var actions = new ControlEventSourceFactory(this, () => false);
            // объем поставки
            {
                // Only quantity changes refresh the delivered amount; editing the amount does not.
                var поставленоСумма = actions.CreateAction(() => UpdateПоставленоСумма());
                объемПоставкиControl.Elements.ПоставкаКоличествоChanged += поставленоСумма;

                var поставкаЦена = actions.CreateAction(() => UpdateПоставкаЦена());
                объемПоставкиControl.Elements.ПоставкаСуммаChanged += поставкаЦена;
                объемПоставкиControl.Elements.ПоставкаКоличествоChanged += поставкаЦена;
                объемПоставкиControl.Elements.УказатьКоличествоВУпаковкахCheckedChanged += поставкаЦена;
                объемПоставкиControl.Elements.СпецификацияChanged += поставкаЦена;

                var осталосьКоличество = actions.CreateAction(() => UpdateОсталосьКоличество());
                объемПоставкиControl.Elements.ПоставкаКоличествоChanged     += осталосьКоличество;
                объемПоставкиControl.Elements.СпецификацияChanged           += осталосьКоличество;
                объемПоставкиControl.Elements.УказатьКоличествоВУпаковкахCheckedChanged += 
                                                                               осталосьКоличество;

                var ндсText = actions.CreateAction(() => UpdateНдсText());
                объемПоставкиControl.Elements.УказатьКоличествоВУпаковкахCheckedChanged +=
                                                                               ндсText; 
                объемПоставкиControl.Elements.ПоставкаКоличествоChanged     += ндсText;
                объемПоставкиControl.Elements.ПоставкаСуммаChanged          += ндсText;
                объемПоставкиControl.Elements.СпецификацияChanged           += ндсText;
                объемПоставкиControl.Elements.НдсChanged                    += ндсText;
            }
            // остаток
            {
                var осталосьСумма = actions.CreateAction(() => UpdateОсталосьСумма());
                объемПоставкиControl.Elements.СпецификацияChanged           += осталосьСумма;
                объемПоставкиControl.Elements.ПоставкаСуммаChanged          += осталосьСумма;
                объемПоставкиControl.Elements.ПоставкаКоличествоChanged     += осталосьСумма;
                объемПоставкиControl.Elements.УказатьКоличествоВУпаковкахCheckedChanged  
                                                                            += осталосьСумма;
            }
            
            // цена и надбавки
            {
                var надбавки = actions.CreateAction(() => UpdateНадбавки());
                объемПоставкиControl.Elements.СпецификацияChanged           += надбавки;
                объемПоставкиControl.Elements.ПоставкаСуммаChanged          += надбавки;
                объемПоставкиControl.Elements.ПоставкаКоличествоChanged     += надбавки;
                объемПоставкиControl.Elements.НдсChanged                    += надбавки;
                объемПоставкиControl.Elements.ФактическаяЦенаChanged        += надбавки;
            }
        }

        /// <summary>
        /// The remainder calculation receives the entity from the delegate plus the selected
        /// specification and the quantity in base units.
        /// </summary>
        private decimal? CalcОсталосьКоличество(decimal? количествоВЕд, СпецификацияКонтракта спец) {
            var notModifiedEdited = editedObjectFunc();
            return Arithmetic(() => автовычисляемыеПоляCalculator.CalculateОсталосьПоставитьКоличество(editedObject: notModifiedEdited, выбранная: спец, объемПоставки: количествоВЕд));
        }

        /// <summary>
        /// Converts only for a specification with a medicinal preparation while package mode is on.
        /// For example, 3 packages with a packaging quantity of 10 give 30; otherwise, including a
        /// null specification, the quantity is returned unchanged.
        /// </summary>
        private decimal? CalcКоличествоВЕдИзм(decimal? кол, СпецификацияКонтракта спец, bool количествоУказаноВУпаковках) {
            if(спец?.СпецификацияСЛекарственнымПрепаратом() != true || !количествоУказаноВУпаковках) {
                return кол;
            }

            return Arithmetic(() => спец.GetFinalPackagingQuantity() * кол);
        }
        
        /// <summary>
        /// Only ArithmeticException and its subclasses, such as DivideByZeroException and
        /// OverflowException, become null; any other exception propagates to the caller.
        /// </summary>
        private static decimal? Arithmetic(Func<decimal?> f) {
            try {
                return f();
            }
            catch(ArithmeticException) {
                return null;
            }
        }
    }
}
