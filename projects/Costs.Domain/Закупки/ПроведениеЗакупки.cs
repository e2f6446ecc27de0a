/*
 * Holds the outcome of conducting a procurement: a nullable result code, a date, protocol data and
 * the list of submitted applications, plus a static extension class that classifies a bare result
 * code the same way the entity's own properties do. Validate runs each application's own check,
 * then checks the admitted bidders' SMP/SONO status, then checks that the chosen result agrees
 * with the application statuses, adding warnings to one ValidationResult. Both later checks read
 * the parent procurement, so SetЗакупка has to be called before Validate. The cached counts change
 * only when RecalculateCache is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Costs.Domain.Interfaces;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
    public static class РезультатПроведенияExtensions
    {
        /// <summary>
        /// True for the two sole-supplier outcomes and the two "not concluded" outcomes for no
        /// admitted or one admitted application. So КонтрактБудетЗаключенСЕдинственнымПоставщиком
        /// makes both this and КонтрактТочноБудетЗаключен true.
        /// </summary>
        public static bool Несостоялась(this РезультатПроведения результатПроведения)
        {
            return результатПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию ||
                   результатПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком ||
                   результатПроведения == РезультатПроведения.КонтрактНеБудетЗаключенНетДопущенныхЗаявок ||
                   результатПроведения == РезультатПроведения.КонтрактНеБудетЗаключенОднаДопущеннаяЗаявка;
        }

        /// <summary>
        /// Takes a nullable result; null and every outcome other than the four listed fall to the
        /// discard arm and give false.
        /// </summary>
        public static bool КонтрактТочноБудетЗаключен(this РезультатПроведения? результатПроведения)
        {
            return результатПроведения switch
            {
                РезультатПроведения.КонтрактБудетЗаключенСПобедителем => true,
                РезультатПроведения.КонтрактБудетЗаключенСоВторымУчастником => true,
                РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию => true,
                РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком => true,
                _ => false
            };
        }

        /// <summary>
        /// The null check makes a missing result count as undecided rather than as "certainly not
        /// concluded". For example, КонтрактНеБудетЗаключенНетДопущенныхЗаявок gives true here,
        /// while null gives false.
        /// </summary>
        public static bool КонтрактТочноНеБудетЗаключен(this РезультатПроведения? результатПроведения)
        {
            return результатПроведения != null && !КонтрактТочноБудетЗаключен(результатПроведения);
        }
    }

    /// <summary>
    /// Entity for one conduct of a procurement. Its classification properties mirror the extension
    /// methods above but read the instance's own result.
    /// </summary>
    public class ПроведениеЗакупки : VersionedEntityImpl, IПроведениеЗакупки, IValidable, IПроведениеЗакупкиДляПостановлений
    {
        /// <summary>
        /// Parent procurement, assigned only through SetЗакупка. Validation dereferences it without
        /// a null check, so it must be set first.
        /// </summary>
        private Закупка закупка;
        private РезультатПроведения? результатПроведения;
        private DateTime? датаПроведения;

        public virtual Закупка GetЗакупка() => закупка;

        public virtual string? НомерПротокола { get; set; }
        public virtual decimal? ЦенаКонтрактаЭТП { get; set; }

        /// <summary>
        /// Cached counts are not serialized to JSON. They hold whatever RecalculateCache last
        /// stored and are not updated when Заявки changes.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual byte? Cache_ЗаявкиCount { get; set; }

        [NonDumped]
        [JsonIgnore]
        public virtual byte? Cache_НедопущенныеЗаявкиCount { get; set; }

        [NonDumped]
        [JsonIgnore]
        public virtual byte? Cache_ОтозванныеЗаявкиCount { get; set; }

        [NonDumped]
        [JsonIgnore]
        public virtual byte? Cache_НеявившиесяЗаявкиCount { get; set; }

        public virtual ISet<string?> Deviations { get; set; } = new HashSet<string?>();

        public static readonly DateTime ВСТУПЛЕНИЕ_В_СИЛУ_140_ФЗ_ОТ_2014_06_04 = new DateTime(2014, 06, 04);
        public static readonly DateTime ВСТУПЛЕНИЕ_В_СИЛУ_498_ФЗ_ОТ_2014_12_31 = new DateTime(2014, 12, 31);

        /// <summary>
        /// Backing list for Заявки. The Заявки setter replaces it whole, and CreateCopy does the
        /// same on the copy.
        /// </summary>
        private ICollection<ИнформацияОЗаявках> заявки = new Collection<ИнформацияОЗаявках>();

        [NonDumped]
        [JsonIgnore]
        public virtual ICollection<string> НомераОтозванныхЗаявок { get; set; } = new List<string>();

        public ПроведениеЗакупки() { }

        /// <summary>
        /// Sets only the result and the date. Applications start empty and the parent procurement
        /// stays unset until SetЗакупка.
        /// </summary>
        public ПроведениеЗакупки(DateTime? датаПроведения, РезультатПроведения? результатПроведения) : this()
        {
            this.результатПроведения = результатПроведения;
            this.датаПроведения = датаПроведения;
        }

        public virtual РезультатПроведения? РезультатПроведения
        {
            get => результатПроведения;
            set => результатПроведения = value;
        }

        public virtual DateTime? ДатаПроведения
        {
            get => датаПроведения;
            set => датаПроведения = value;
        }

        public virtual ICollection<ИнформацияОЗаявках> Заявки
        {
            get => заявки;
            set => заявки = value;
        }

        public virtual bool Несостоялась => РезультатПроведения == Закупки.РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию ||
                                            РезультатПроведения == Закупки.РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком ||
                                            РезультатПроведения == Закупки.РезультатПроведения.КонтрактНеБудетЗаключенНетДопущенныхЗаявок ||
                                            РезультатПроведения == Закупки.РезультатПроведения.КонтрактНеБудетЗаключенОднаДопущеннаяЗаявка;

        public virtual bool КонтрактТочноБудетЗаключен => РезультатПроведения switch
        {
            Закупки.РезультатПроведения.КонтрактБудетЗаключенСПобедителем => true,
            Закупки.РезультатПроведения.КонтрактБудетЗаключенСоВторымУчастником => true,
            Закупки.РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию => true,
            Закупки.РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком => true,
            _ => false
        };

        /// <summary>
        /// Needs a stored result, so an unconducted procurement is neither certainly concluded nor
        /// certainly not concluded.
        /// </summary>
        public virtual bool КонтрактТочноНеБудетЗаключен => Проведена && !КонтрактТочноБудетЗаключен;

        public virtual ValidationResult Validate()
        {
            var result = new ValidationResult();

            result.AddFromAnotherValidationResult(ValidateЗаявки());
            return result;
        }

        /// <summary>
        /// Returns this so several applications can be added in one chained expression.
        /// </summary>
        public virtual ПроведениеЗакупки AddЗаявка(ИнформацияОЗаявках заявка)
        {
            Заявки.Add(заявка);
            return this;
        }

        /// <summary>
        /// Builds a new wrapper over Заявки on every call. Filters applied to it are recomputed
        /// each time rather than stored.
        /// </summary>
        public virtual ЗаявкиCollection GetЗаявки()
        {
            return new ЗаявкиCollection(Заявки.WithEnumerable());
        }

        /// <summary>
        /// Explicit interface implementation that exposes the same wrapper's items under the
        /// interface element type.
        /// </summary>
        IEnumerable<IЗаявкаДляПостановлений> IПроведениеЗакупкиДляПостановлений.GetЗаявки() => GetЗаявки().Cast<IЗаявкаДляПостановлений>();

        /// <summary>
        /// First validates each application, prefixing each of its messages, then runs the two
        /// procurement-level checks on the same result.
        /// </summary>
        private ValidationResult ValidateЗаявки()
        {
            var result = new ValidationResult();

            foreach (var заявки in Заявки)
            {
                result.AddFromAnotherValidationResult(заявки.Validate(), "Одна из заявок не валидна: ");
            }

            ValidateСоответствиеСМПиСОНО(result);
            ValidateРезультатПроведения(result);

            return result;
        }

        /// <summary>
        /// Calls GetЗаявки four times and stores the total count and the counts for three status
        /// filters. Call it after editing applications if the cached values are used.
        /// </summary>
        public virtual void RecalculateCache()
        {
            Cache_ЗаявкиCount = (byte)GetЗаявки().Count();
            Cache_НедопущенныеЗаявкиCount = (byte)GetЗаявки().ФильтрПоСтатусу(ФильтрЗаявок.Недопущенные).Count();
            Cache_ОтозванныеЗаявкиCount = (byte)GetЗаявки().ФильтрПоСтатусу(ФильтрЗаявок.Отозванные).Count();
            Cache_НеявившиесяЗаявкиCount = (byte)GetЗаявки().ФильтрПоСтатусу(ФильтрЗаявок.Неявившиеся).Count();
        }

        /// <summary>
        /// Runs only when the procurement's planning requires SMP/SONO preferences and no contract
        /// is attached yet.
        /// </summary>
        private void ValidateСоответствиеСМПиСОНО(ValidationResult result)
        {
            if (!GetЗакупка().ПланированиеЗакупки.ПреференцииИТребования.СМПиСОНО)
                return;

            if (GetЗакупка().Контракт != null)
                return;

            // Considers only applications that carry single-application info and are admitted or
            // recognised as the winner.
            var организации = Заявки
                .Where(x => x.ИнформацияОЕдиничнойЗаявке != null)
                .Where(x => x.Статус == СтатусЗаявки.ПризнанаПобедившей ||
                            x.Статус == СтатусЗаявки.Допущена)
                .Select(x => x.ИнформацияОЕдиничнойЗаявке)
                .ToList();

            foreach (var organization in организации)
            {
                // A participant that is neither SONO nor a small-business subject triggers the
                // warning. Entries with no participant are skipped.
                if (organization.Участник != null && !organization.Участник.СОНО && !organization.Участник.СубъектМалогоПредпринимательства)
                {
                    result.AddWarning(
                        "Допущенная организация должна быть субъектом малого предпринимательства или социально ориентированной некоммерческой организацией");
                    // Stops at the first offending organisation, so at most one such warning is
                    // added however many bidders fail.
                    break;
                }
            }
        }

        /// <summary>
        /// Each check adds warnings, never errors. The early returns decide which checks run for a
        /// given law and result.
        /// </summary>
        private void ValidateРезультатПроведения(ValidationResult result)
        {
            var заявки = GetЗаявки();

            if (заявки.СоСтатусом(СтатусЗаявки.ПризнанаПобедившей).Count() > 1)
            {
                result.AddWarning("Есть несколько победивших заявок");
            }

            var способЗакупки = GetЗакупка().СпособЗакупки;
            // Plain bool: a null method of procurement makes the lifted comparison false, so it is
            // treated as not an auction.
            var аукцион = способЗакупки?.ТипРазмещения == ТипРазмещения.Аукцион;

            if (!аукцион && заявки.СоСтатусом(СтатусЗаявки.НеЯвилисьНаАукцион).Any())
            {
                result.AddWarningFormat("Заявки со статусом '{0}' доступны только для аукциона", СтатусЗаявки.НеЯвилисьНаАукцион.GetDescription());
            }

            // The multiple-winner and no-show checks above run even without a result. Everything
            // below compares the stored result against the statuses.
            if (!результатПроведения.HasValue)
            {
                return;
            }

            // Example: no winner and two admitted applications produces this warning; one admitted
            // application does not.
            if (!заявки.СоСтатусом(СтатусЗаявки.ПризнанаПобедившей).Any() &&
                заявки.СоСтатусом(СтатусЗаявки.Допущена).Count() > 1)
            {
                result.AddWarning("Есть несколько допущенных заявок, но нет победившей");
            }

            // Applications are not assessed under this law, so the remaining consistency checks
            // are skipped entirely.
            if (способЗакупки?.Закон == Закон.ФЗ_94 /* 94-ФЗ не работает по заявкам */)
                return;

            // Fires when there is a winner but no application still has status Допущена, and for
            // auctions none is a no-show either. An example is a winner whose competitors were all
            // rejected.
            if (заявки.СоСтатусом(СтатусЗаявки.ПризнанаПобедившей).Any() &&
                заявки.All(x => x.Статус != СтатусЗаявки.Допущена &&
                                (!аукцион || x.Статус != СтатусЗаявки.НеЯвилисьНаАукцион)))
            {
                result.AddWarning("Единственная допущенная заявка не считается победившей");
            }

            // Reaching this branch means способЗакупки is non-null, which is why its members are
            // read below without the null-conditional operator.
            if (способЗакупки?.Закон == Закон.ФЗ_223 /* 223-ФЗ работает по-другому */)
            {
                // The else-if chain reports only the first matching problem, so reordering the
                // branches changes which warning appears.
                if (результатПроведения == Закупки.РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию)
                {
                    if (заявки.СоСтатусом(СтатусЗаявки.ПризнанаПобедившей).Any())
                    {
                        result.AddWarning("Есть победившие заявки, контракт должен быть заключен с победителем");
                    }
                    else if (заявки.Допущенные().Count() > 1)
                    {
                        result.AddWarning(
                            "Контракт может заключаться с единственным поставщиком по согласованию, если есть только одна допущенная заявка");
                    }
                    else if (аукцион &&
                             !заявки.СоСтатусом(СтатусЗаявки.Допущена).Any() &&
                             заявки.СоСтатусом(СтатусЗаявки.НеЯвилисьНаАукцион).Count() <= 1)
                    {
                        result.AddWarning("К началу аукциона было не более одной допущенной заявки. Заключение контракта невозможно.");
                    }
                    else if (!аукцион &&
                             !заявки.СоСтатусом(СтатусЗаявки.Допущена).Any())
                    {
                        result.AddWarning(
                            "Контракт может заключаться с единственным поставщиком по согласованию, если есть только одна допущенная заявка");
                    }
                    else if (способЗакупки.ТипРазмещения == ТипРазмещения.ЗапросКотировок)
                    {
                        // ДатаПроведения is nullable. A null date makes both this comparison and
                        // the one at 272 false, so no date-based warning is added.
                        if (ДатаПроведения >= ВСТУПЛЕНИЕ_В_СИЛУ_140_ФЗ_ОТ_2014_06_04)
                        {
                            result.AddWarningFormat(
                                "После поправки в закон от 04.06.2014 для Запроса котировок статус {0} недопустим, используйте {1} взамен",
                                Закупки.РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию.GetDescription(),
                                Закупки.РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком.GetDescription());
                        }
                    }
                }

                // A separate if, not an else. It cannot overlap with the branch above, since the
                // result has only one value.
                if (результатПроведения == Закупки.РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком)
                {
                    if (способЗакупки.ТипРазмещения == ТипРазмещения.ЗапросКотировок)
                    {
                        if (ДатаПроведения < ВСТУПЛЕНИЕ_В_СИЛУ_140_ФЗ_ОТ_2014_06_04)
                        {
                            result.AddWarningFormat(
                                "До 04.06.2014 для Запроса котировок следует использовать статус {0} вместо {1}",
                                Закупки.РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию.GetDescription(),
                                Закупки.РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком.GetDescription());
                        }
                    }
                    else if (аукцион && способЗакупки.ВЭлектроннойФорме)
                    {
                        // The check on admitted and no-show applications applies only to
                        // electronic auctions held before the first cutoff constant.
                        if (ДатаПроведения < ВСТУПЛЕНИЕ_В_СИЛУ_140_ФЗ_ОТ_2014_06_04)
                        {
                            if (!заявки.СоСтатусом(СтатусЗаявки.Допущена).Any() &&
                                заявки.СоСтатусом(СтатусЗаявки.НеЯвилисьНаАукцион).Count() <= 1)
                            {
                                result.AddWarning("К началу аукциона было не более одной допущенной заявки. Заключение контракта невозможно.");
                            }
                        }
                    }
                }
            }
            else
            {
                if (результатПроведения == Закупки.РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию &&
                    заявки.СоСтатусом(СтатусЗаявки.Допущена).Any())
                {
                    result.AddWarning("Есть допущенные заявки, контракт не может заключаться с единственным поставщиком по согласованию");
                }

                if (результатПроведения == Закупки.РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком &&
                    !заявки.СоСтатусом(СтатусЗаявки.Допущена).Any())
                {
                    result.AddWarning("Чтобы заключить контракт с единственным поставщиком участником должна быть одна допущенная заявка");
                }
            }

            // From here on the checks apply to every law except the one that returned early at
            // 221.
            if (результатПроведения == Закупки.РезультатПроведения.КонтрактБудетЗаключенСПобедителем &&
                !заявки.СоСтатусом(СтатусЗаявки.ПризнанаПобедившей).Any())
            {
                result.AddWarning("Чтобы заключить контракт с победителем должна быть заявка признанная победившей");
            }

            if (результатПроведения == Закупки.РезультатПроведения.КонтрактБудетЗаключенСоВторымУчастником)
            {
                // Needs both a winner and at least one application with status Допущена; missing
                // either one warns.
                if (!заявки.СоСтатусом(СтатусЗаявки.ПризнанаПобедившей).Any() || !заявки.СоСтатусом(СтатусЗаявки.Допущена).Any())
                {
                    result.AddWarning("Контракт со вторым участником может быть заключен только при наличии победившей заявки и минимум одной допущенной.");
                }
            }

            if (результатПроведения == Закупки.РезультатПроведения.КонтрактНеБудетЗаключенЗаказчикОтказался
                && !заявки.Допущенные().Any())
            {
                result.AddWarning("Нет победителя либо единственного поставщика, от заключения контракта с которым можно было бы отказаться");
            }

            if (результатПроведения == Закупки.РезультатПроведения.КонтрактНеБудетЗаключенПоставщикУклонился
                && !заявки.Допущенные().Any())
            {
                result.AddWarning("Нет победителя либо единственного поставщика, который уклонился");
            }

            if (результатПроведения == Закупки.РезультатПроведения.КонтрактНеБудетЗаключенНетДопущенныхЗаявок &&
                заявки.Допущенные().Any())
            {
                result.AddWarning("Есть допущенные заявки, хотя сказано что контракт не будет заключен по причине отсутствия допущенных");
            }

            // Example: zero or two admitted applications warns; exactly one passes.
            if (результатПроведения == Закупки.РезультатПроведения.КонтрактНеБудетЗаключенОднаДопущеннаяЗаявка
                && заявки.Допущенные().Count() != 1)
            {
                result.AddWarning("Количество допущенных заявок не равно 1, хотя сказано что контракт не будет заключен по причине наличия только одной допущенной");
            }
        }

        /// <summary>
        /// The clone gets a fresh collection filled with each application's own CreateCopy. Because
        /// of this, adding or removing applications on the copy does not change the original's
        /// list.
        /// </summary>
        public virtual ПроведениеЗакупки CreateCopy()
        {
            var copy = (ПроведениеЗакупки)CloneWithoutId();

            copy.Заявки = new Collection<ИнформацияОЗаявках>();

            foreach (var заявка in Заявки)
            {
                copy.Заявки.Add(заявка.CreateCopy());
            }

            return copy;
        }

        /// <summary>
        /// Must be called before Validate, because both private checks read the procurement through
        /// GetЗакупка.
        /// </summary>
        public virtual void SetЗакупка(Закупка закупка)
        {
            this.закупка = закупка;
        }

        /// <summary>
        /// A stored result of any value counts as conducted, including the outcomes where no
        /// contract follows.
        /// </summary>
        public virtual bool Проведена => РезультатПроведения.HasValue;
    }
}
