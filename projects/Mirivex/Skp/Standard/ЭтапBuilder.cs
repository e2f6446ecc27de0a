/*
 * Describes, through a fluent builder, how one stage's allowed date range and selected date follow
 * from other stages. The builder wraps the stage given to its constructor, and each method changes
 * that stage. Lower-bound rules go into ДатаС and upper-bound rules into ДатаДо. A few methods
 * instead set shift settings on ВыбраннаяДата or narrow the Видимый predicate. Every method
 * returns the same builder, so rules build up in call order. Nothing is evaluated here: conditions
 * are stored as delegates and run later by whatever reads the dependency lists.
 */
using System;
using System.Linq;
using Mirivex.Domain;

namespace Mirivex.Skp.Standard
{
    public class ЭтапBuilder
    {
        /// <summary>
        /// Shared by every builder instance and created lazily by the property below on its first
        /// read; it is a separate field from the static calendar held by ЭтапСкп.
        /// </summary>
        public static РабочийCalendarInstance рабочийКалендарь;
        public РабочийCalendarInstance РабочийКалендарь
        {
            get
            {
                if (рабочийКалендарь == null)
                {
                    рабочийКалендарь = new РабочийCalendarInstance();
                }
                return рабочийКалендарь;
            }
        }
        /// <summary>
        /// The stage that every method writes into; it is get-only, so it stays the same for the
        /// builder's lifetime.
        /// </summary>
        public IЭтапСкп ТекущийЭтап { get; }

        public ЭтапBuilder(IЭтапСкп currentStage)
        {
            this.ТекущийЭтап = currentStage;
        }

        /// <summary>
        /// Adds a lower-bound rule to ДатаС that counts колвоДней days of the given type from этап,
        /// passing the working-day shift flag through unchanged.
        /// </summary>
        public ЭтапBuilder НеРанееЧемЧерез(int колвоДней, ТипДней типДней, bool сдвигатьНаРабочийДень, IЭтапСкп этап, string цитата = "")
        {
            ТекущийЭтап.ДатаС.ЗависимостиОтДругихДат.Add(new ЗависимостьДатыРасчета(ВидыОбновленияДат.НеРанееЧемЧерез, 
                колвоДней, 
                типДней,
                этап,
                сдвигатьНаРабочийДень,
                цитата));

            return this;
        }

        /// <summary>
        /// Lower-bound rule whose offset is zero and whose shift flag is false, so only the kind
        /// НачинаяС, the stage and the quote matter; ТипДней.Рабочие carries no offset here.
        /// </summary>
        public ЭтапBuilder НачинаяС(IЭтапСкп этап, string цитата = "")
        {
            ТекущийЭтап.ДатаС.ЗависимостиОтДругихДат.Add(new ЗависимостьДатыРасчета(ВидыОбновленияДат.НачинаяС,
                0,
                ТипДней.Рабочие,
                этап,
                false,
                цитата));

            return this;
        }

        /// <summary>
        /// Upper-bound rule on ДатаДо; besides the offset it records which date of этап the count
        /// starts from, by default that stage's selected date.
        /// </summary>
        public ЭтапBuilder НеПозднее(int колвоДней, ТипДней типДней, IЭтапСкп этап, bool соСдвигомНаРабочийДень = false, string цитата = "", ДатаОтКоторойРасчитываем датаОтКоторой = ДатаОтКоторойРасчитываем.ВыбраннаяДата)
        {
            ТекущийЭтап.ДатаДо.ЗависимостиОтДругихДат.Add(new ЗависимостьДатыРасчета(ВидыОбновленияДат.НеПозднее,
                колвоДней, 
                типДней,
                этап,
                соСдвигомНаРабочийДень,
                цитата)
            {
                ДатаОтКоторойРасчитываем = датаОтКоторой
            });

            return this;
        }

        /// <summary>
        /// Same shape as the long НеПозднее overload but stored with kind ВТечение, so the two
        /// differ only in how the reader of ЗависимостиОтДругихДат treats the kind.
        /// </summary>
        public ЭтапBuilder ВТечение(int колвоДней, ТипДней типДней, IЭтапСкп этап, bool соСдвигомНарабочийДень = false, string цитата = "", ДатаОтКоторойРасчитываем датаОтКоторой = ДатаОтКоторойРасчитываем.ВыбраннаяДата)
        {
            ТекущийЭтап.ДатаДо.ЗависимостиОтДругихДат.Add(new ЗависимостьДатыРасчета(ВидыОбновленияДат.ВТечение,
                колвоДней,
                типДней, 
                этап,
                соСдвигомНарабочийДень,
                цитата)
            {
                ДатаОтКоторойРасчитываем = датаОтКоторой
            });

            return this;
        }

        /// <summary>
        /// Upper-bound rule of kind НеПозднееЧемЗа; unlike the overload below it passes no Friday
        /// flag to the dependency.
        /// </summary>
        public ЭтапBuilder НеПозднееЧемЗа(int колвоДней, ТипДней типДней, IЭтапСкп этап, bool сдвигатьКалендарныйДеньНазадДоБлижайшегоРабочегоДня = false, string цитата = "")
        {
            ТекущийЭтап.ДатаДо.ЗависимостиОтДругихДат.Add(new ЗависимостьДатыРасчета(ВидыОбновленияДат.НеПозднееЧемЗа,
                колвоДней, 
                типДней, 
                этап,
                сдвигатьКалендарныйДеньНазадДоБлижайшегоРабочегоДня, 
                цитата));

            return this;
        }

        /// <summary>
        /// Passes the extra Friday flag to the dependency's seven-argument constructor; the
        /// backward working-day shift flag has no default here.
        /// </summary>
        public ЭтапBuilder НеПозднееЧемЗа(int колвоДней, ТипДней типДней, IЭтапСкп этап, bool сдвигатьКалендарныйДеньНазадДоБлижайшегоРабочегоДня, bool сдвигатьПятницуНаКонецНедели, string цитата = "")
        {
            ТекущийЭтап.ДатаДо.ЗависимостиОтДругихДат.Add(new ЗависимостьДатыРасчета(ВидыОбновленияДат.НеПозднееЧемЗа,
                колвоДней,
                типДней,
                этап,
                сдвигатьКалендарныйДеньНазадДоБлижайшегоРабочегоДня,
                сдвигатьПятницуНаКонецНедели,
                цитата));

            return this;
        }

        /// <summary>
        /// Upper-bound rule of kind НеПозднееЧемЗаСоСдвигомВперед; here the shift flag and the
        /// quote are both required.
        /// </summary>
        public ЭтапBuilder НеПозднееЧемЗаСоСдвигомВперед(int колвоДней, ТипДней типДней, IЭтапСкп этап, bool соСдвигомНаРабочийДень, string цитата)
        {
            ТекущийЭтап.ДатаДо.ЗависимостиОтДругихДат.Add(new ЗависимостьДатыРасчета(ВидыОбновленияДат.НеПозднееЧемЗаСоСдвигомВперед,
                колвоДней,
                типДней,
                этап,
                соСдвигомНаРабочийДень,
                цитата));

            return this;
        }

        /// <summary>
        /// Adds to СдвигиПослеПримененияЗависимостей, a list on ДатаС separate from
        /// ЗависимостиОтДругихДат. The rule counts from этапОтКоторогоСдвиг and is active only
        /// while its condition holds. A caller-supplied условиеПрименения replaces the default
        /// check entirely rather than being combined with it.
        /// </summary>
        public ЭтапBuilder СдвинутьДатуНачалаЕслиЗаполненаДата(IЭтапСкп этапКоторыйДолженБытьЗаполнен, IЭтапСкп этапОтКоторогоСдвиг, int колвоДней, ТипДней типДней = ТипДней.Календарные, bool сдвигатьНаРабочийДень = false, string цитата = "", Func<bool> условиеПрименения = null)
        {
            var зависимость = new ЗависимостьДатыРасчета(ВидыОбновленияДат.НеРанееЧемЧерез, колвоДней, типДней, этапОтКоторогоСдвиг, сдвигатьНаРабочийДень, цитата);
            // Default condition: true only when этапКоторыйДолженБытьЗаполнен has a ВыбраннаяДата
            // object and its Дата is set, so a stage whose date was never picked leaves the shift
            // inactive; the check runs on each evaluation, not now.
            зависимость.УсловиеПрименения = условиеПрименения ?? (() => { var x = этапКоторыйДолженБытьЗаполнен.ВыбраннаяДата; if (x == null) { return false; } return x.Дата != null; });
            ТекущийЭтап.ДатаС.СдвигиПослеПримененияЗависимостей.Add(зависимость);

            return this;
        }

        /// <summary>
        /// Same pattern as the method above, but with kind НачинаяС and with no way to override the
        /// condition.
        /// </summary>
        public ЭтапBuilder НачинаяСЕслиЗаполненаДата(IЭтапСкп этапКоторыйДолженБытьЗаполнен, IЭтапСкп этапОтКоторогоСдвиг, int колвоДней, ТипДней типДней, bool сдвигатьНаРабочийДень, string цитата = "")
        {
            var зависимость = new ЗависимостьДатыРасчета(ВидыОбновленияДат.НачинаяС, колвоДней, типДней, этапОтКоторогоСдвиг, сдвигатьНаРабочийДень, цитата);
            зависимость.УсловиеПрименения = () => { var x = этапКоторыйДолженБытьЗаполнен.ВыбраннаяДата; if (x == null) { return false; } return x.Дата != null; };
            ТекущийЭтап.ДатаС.СдвигиПослеПримененияЗависимостей.Add(зависимость);

            return this;
        }

        /// <summary>
        /// Registers two НачинаяС rules whose conditions test the same property with opposite
        /// results, so exactly one is active at any evaluation: once этапЕслиЗаполнен has a date
        /// the start follows it, otherwise it follows этапПоУмолчанию.
        /// </summary>
        public ЭтапBuilder НачинаяСЭтапаПоУмолчаниюЕслиНеЗаполненИначеВыбранныйЭтап(IЭтапСкп этапПоУмолчанию, IЭтапСкп этапЕслиЗаполнен, string цитата = "")
        {
            var зависимостьПоУмолчанию = new ЗависимостьДатыРасчета(ВидыОбновленияДат.НачинаяС, 0, ТипДней.Рабочие, этапПоУмолчанию, false, цитата);
            зависимостьПоУмолчанию.УсловиеПрименения = () => !этапЕслиЗаполнен.ВыбраннаяДатаСуществует;
            ТекущийЭтап.ДатаС.ЗависимостиОтДругихДат.Add(зависимостьПоУмолчанию);

            var зависимостьЕслиЗаполнен = new ЗависимостьДатыРасчета(ВидыОбновленияДат.НачинаяС, 0, ТипДней.Рабочие, этапЕслиЗаполнен, false, цитата);
            зависимостьЕслиЗаполнен.УсловиеПрименения = () => этапЕслиЗаполнен.ВыбраннаяДатаСуществует;
            ТекущийЭтап.ДатаС.ЗависимостиОтДругихДат.Add(зависимостьЕслиЗаполнен);

            return this;
        }

        /// <summary>
        /// Like the long НеПозднее overload, but the rule is active only while условие returns
        /// true.
        /// </summary>
        public ЭтапBuilder НеПозднееПриУсловии(int колвоДней, ТипДней типДней, IЭтапСкп этап, bool соСдвигомНаРабочийДень, Func<bool> условие, string цитата = "", ДатаОтКоторойРасчитываем датаОтКоторой = ДатаОтКоторойРасчитываем.ВыбраннаяДата)
        {
            var зависимость = new ЗависимостьДатыРасчета(ВидыОбновленияДат.НеПозднее, колвоДней, типДней, этап, соСдвигомНаРабочийДень, цитата)
            {
                ДатаОтКоторойРасчитываем = датаОтКоторой
            };
            зависимость.УсловиеПрименения = условие;
            ТекущийЭтап.ДатаДо.ЗависимостиОтДругихДат.Add(зависимость);

            return this;
        }

        /// <summary>
        /// Wraps the current Видимый delegate rather than replacing it, so visibility conditions
        /// accumulate with AND across calls, each call adding one more layer around the delegate
        /// captured at that moment.
        /// </summary>
        public ЭтапBuilder ОтображатьЕслиЗаполненаДата(IЭтапСкп этап)
        {
            var старыйЛямбда = ТекущийЭтап.Видимый;
            ТекущийЭтап.Видимый = () => старыйЛямбда() && этап.ВыбраннаяДата?.Дата != null;
            return this;
        }

        /// <summary>
        /// Inverse test of the method above, combined the same way; applying both with the same
        /// этап yields false for every state of that stage's date.
        /// </summary>
        public ЭтапBuilder СкрыватьЕслиЗаполненаДата(IЭтапСкп этап)
        {
            var старыйЛямбда = ТекущийЭтап.Видимый;
            ТекущийЭтап.Видимый = () => старыйЛямбда() && этап.ВыбраннаяДата?.Дата == null;
            return this;
        }

        public ЭтапBuilder СкрыватьПодсказку()
        {
            ТекущийЭтап.СкрыватьПодсказку = true;
            return this;
        }

        /// <summary>
        /// Only stores the shift mode and the always-shift flag on ВыбраннаяДата; the actual move
        /// is done by the code that reads them.
        /// </summary>
        public ЭтапBuilder ВернутьДатуЭтапаВДопустимыйДиапазон(СмещениеДатыВДиапазоне смещениеДаты = СмещениеДатыВДиапазоне.НачалоДиапазона, bool сдвигатьДатуВсегда=false)
        {
            ТекущийЭтап.ВыбраннаяДата.АвтоматическийСдвигДаты = смещениеДаты;
            ТекущийЭтап.ВыбраннаяДата.СдвигатьДатуВсегда = сдвигатьДатуВсегда;
            return this;
        }

        /// <summary>
        /// Sets every field used by the mode НаНесколькоДнейВпередОтНачалаДиапазона. For example, 3
        /// working days relative to этап stores СмещениеВДнях 3, ТипДней Рабочие and
        /// ОтносительноЭтапа этап. Any mode set earlier by ВернутьДатуЭтапаВДопустимыйДиапазон is
        /// overwritten.
        /// </summary>
        public ЭтапBuilder СместитьДатуОтносительно(int количествоДней, ТипДней типДней, IЭтапСкп этап, bool сдвигатьДатуВсегда = false)
        {
            ТекущийЭтап.ВыбраннаяДата.СмещениеВДнях = количествоДней;
            ТекущийЭтап.ВыбраннаяДата.АвтоматическийСдвигДаты = СмещениеДатыВДиапазоне.НаНесколькоДнейВпередОтНачалаДиапазона;
            ТекущийЭтап.ВыбраннаяДата.ОтносительноЭтапа = этап;
            ТекущийЭтап.ВыбраннаяДата.ТипДней = типДней;
            ТекущийЭтап.ВыбраннаяДата.СдвигатьДатуВсегда = сдвигатьДатуВсегда;
            return this;
        }

        /// <summary>
        /// Attaches the then branch under condition and the else branch under its negation, both to
        /// ДатаС, overwriting any condition the branches already carried. condition is called on
        /// every evaluation. thenBranch must not be null because its property is set
        /// unconditionally. elseBranch may be null, and then nothing from this call applies while
        /// condition is false.
        /// </summary>
        public ЭтапBuilder iifForDateFrom(Func<bool> condition, IЗависимостьДатыРасчета thenBranch, IЗависимостьДатыРасчета elseBranch)
        {
            thenBranch.УсловиеПрименения = () => condition();
            ТекущийЭтап.ДатаС.ЗависимостиОтДругихДат.Add(thenBranch);

            if (elseBranch != null)
            {
                elseBranch.УсловиеПрименения = () => !condition();
                ТекущийЭтап.ДатаС.ЗависимостиОтДругихДат.Add(elseBranch);
            }

            return this;
        }

        /// <summary>
        /// Same as iifForDateFrom, but both branches go into ДатаДо.
        /// </summary>
        public ЭтапBuilder iifForDateTo(Func<bool> condition, IЗависимостьДатыРасчета thenBranch, IЗависимостьДатыРасчета elseBranch)
        {
            thenBranch.УсловиеПрименения = () => condition();
            ТекущийЭтап.ДатаДо.ЗависимостиОтДругихДат.Add(thenBranch);

            if (elseBranch != null)
            {
                elseBranch.УсловиеПрименения = () => !condition();
                ТекущийЭтап.ДатаДо.ЗависимостиОтДругихДат.Add(elseBranch);
            }

            return this;
        }

        /// <summary>
        /// Adds the dependency as given, keeping whatever condition it already carries.
        /// </summary>
        public ЭтапBuilder AddForDateTo(IЗависимостьДатыРасчета зависимость)
        {
            ТекущийЭтап.ДатаДо.ЗависимостиОтДругихДат.Add(зависимость);
            return this;
        }

        public ЭтапBuilder AddForDateFrom(IЗависимостьДатыРасчета зависимость)
        {
            ТекущийЭтап.ДатаС.ЗависимостиОтДругихДат.Add(зависимость);
            return this;
        }

        /// <summary>
        /// Gives first-match switch behaviour on ДатаДо: thenArr[i] is active only when caseArr[i]
        /// is true and every earlier case is false. For example, cases false, true, true activate
        /// only thenArr[1]. thenArr needs at least as many entries as caseArr or indexing throws;
        /// extra entries are never added.
        /// </summary>
        public ЭтапBuilder switchForDateTo(Func<bool>[] caseArr, params IЗависимостьДатыРасчета[] thenArr)
        {
            for (int i = 0; i < caseArr.Length; i++)
            {
                // Per-iteration copy of the loop index; a for-loop variable is shared by all
                // iterations, so without it every lambda would see the final value caseArr.Length.
                int innerIdx = i;
                // The earlier cases, whose delegates are re-run on each evaluation, so an earlier
                // case that later turns true disables this branch.
                var conditions = caseArr.Take(innerIdx).ToArray();
                thenArr[innerIdx].УсловиеПрименения = () =>
                {
                        bool firstConditionClause = caseArr[innerIdx]();
                        bool restConditionClause = conditions.All(f => !f());
                        return firstConditionClause && restConditionClause;
                };
                ТекущийЭтап.ДатаДо.ЗависимостиОтДругихДат.Add(thenArr[innerIdx]);
            }

            return this;
        }

        /// <summary>
        /// Only sets the flag on ВыбраннаяДата; the method is internal, unlike the rest of the
        /// builder.
        /// </summary>
        internal ЭтапBuilder ДатаМожетБытьСтерта()
        {
            ТекущийЭтап.ВыбраннаяДата.ДатаМожетБытьСтерта = true;
            return this;
        }


        /// <summary>
        /// Short form of НеПозднее: zero calendar days, no shift and the default reference date.
        /// </summary>
        public ЭтапBuilder НеПозднее(IЭтапСкп stage, string цитата = "")
        {
            ТекущийЭтап.ДатаДо.ЗависимостиОтДругихДат.Add(new ЗависимостьДатыРасчета(ВидыОбновленияДат.НеПозднее, 0,
                ТипДней.Календарные, stage, false, цитата));
            return this;
        }

        /// <summary>
        /// Ties both bounds to этап: a НачинаяС lower bound plus a zero-day calendar НеПозднее
        /// upper bound without shift, both carrying the same quote.
        /// </summary>
        public ЭтапBuilder ВТотЖеДень(IЭтапСкп этап, string цитата = "")
        {
            НачинаяС(этап, цитата)
                .НеПозднее(0, ТипДней.Календарные, этап, false, цитата);
            return this;
        }

        /// <summary>
        /// Adds a НеРанееЧемЧерез lower bound with 0 days and a ВТечение upper bound with 1 day,
        /// both on этап with the same day type, shift flag and quote.
        /// </summary>
        public ЭтапBuilder НаСледующийДень(ТипДней типДней, IЭтапСкп этап, bool сдвигатьНаРабочий, string цитата)
        {
            НеРанееЧемЧерез(0, типДней, сдвигатьНаРабочий, этап, цитата);
            ТекущийЭтап.ДатаДо.ЗависимостиОтДругихДат.Add(new ЗависимостьДатыРасчета(ВидыОбновленияДат.ВТечение, 
                1, 
                типДней, 
                этап,
                сдвигатьНаРабочий, 
                цитата));
            return this;
        }

        /// <summary>
        /// The lower bound is added without a shift, while the ВТечение upper bound always has the
        /// shift flag set, whatever the caller passes.
        /// </summary>
        public ЭтапBuilder СоСледующегоДняВТечение(int колвоДней, ТипДней типДней, IЭтапСкп этап, string цитата)
        {

            НеРанееЧемЧерез(0, типДней, false, этап, цитата);
            ТекущийЭтап.ДатаДо.ЗависимостиОтДругихДат.Add(new ЗависимостьДатыРасчета(ВидыОбновленияДат.ВТечение, 
                колвоДней, 
                типДней,
                этап, 
                true, 
                цитата));
            return this;
        }

        /// <summary>
        /// Pairs a НачинаяС lower bound on этап with a ВТечение upper bound that always has the
        /// shift flag set and counts from датаОтКоторой.
        /// </summary>
        public ЭтапBuilder СТекущегоДняВТечение(int колвоДней, ТипДней типДней, IЭтапСкп этап, string цитата, ДатаОтКоторойРасчитываем датаОтКоторой = ДатаОтКоторойРасчитываем.ВыбраннаяДата)
        {
            НачинаяС(этап, цитата);
            ТекущийЭтап.ДатаДо.ЗависимостиОтДругихДат.Add(new ЗависимостьДатыРасчета(ВидыОбновленияДат.ВТечение,
                колвоДней,
                типДней,
                этап,
                true,
                цитата)
            {
                ДатаОтКоторойРасчитываем = датаОтКоторой
            });
            return this;
        }

        /// <summary>
        /// Upper bound of kind НеМожетПревышать, always with the shift flag false.
        /// </summary>
        public ЭтапBuilder НеМожетПревышать(int колвоДней, ТипДней типДней, IЭтапСкп этап, string цитата, ДатаОтКоторойРасчитываем датаОтКоторой = ДатаОтКоторойРасчитываем.ВыбраннаяДата)
        {
            ТекущийЭтап.ДатаДо.ЗависимостиОтДругихДат.Add(new ЗависимостьДатыРасчета(ВидыОбновленияДат.НеМожетПревышать, 
                колвоДней, 
                типДней, 
                этап, 
                false,
                цитата)
            {
                ДатаОтКоторойРасчитываем = датаОтКоторой
            });
            return this;
        }
    }


}
