/*
 * Models a procurement method as a set of law, placement type, subtype, case, electronic-form and
 * article 111 flags, plus a display name, ЕИС codes and permanence and actuality flags. Three
 * equality checks differ in what they compare. EqualsБезНаименования uses the flags including
 * Перманентный but not the name, Equals adds the name, and AreEquivalent compares the name and
 * flags but not Перманентный; the == operator routes to Equals. Static factories return fresh
 * reference methods. The list overload of Enrich uses the extension predicates to set ЕИС codes on
 * matching permanent entries and appends any reference method the list lacks. The extension class
 * classifies a method as actual, competitive, single-supplier and so on.
 */
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Costs.Domain.Interfaces;


namespace Costs.Domain
{
    [Description("Способ закупки")]
    public class СпособЗакупки : VersionedEntityImpl, ICloneable, IСпособЗакупкиДляПостановлений, ICopyFactory<СпособЗакупки>, 
        IValidable,
        IAggregateRoot
    {
        /// <summary>
        /// The first test goes through the overloaded ==, so it is already true when Equals holds
        /// or both are null. Otherwise the name and the six law, type and flag fields decide, while
        /// Перманентный, Актуальный and the ЕИС codes are ignored.
        /// </summary>
        public static bool AreEquivalent(СпособЗакупки x, СпособЗакупки y)
        {
            if (x == y) return true;
            if (x == null || y == null) return false;
            return x.ВЭлектроннойФорме == y.ВЭлектроннойФорме &&
                   x.Закон == y.Закон &&
                   x.Наименование == y.Наименование &&
                   x.ПодтипРазмещения == y.ПодтипРазмещения &&
                   x.ПоСтатье111 == y.ПоСтатье111 &&
                   x.СлучайРазмещения == y.СлучайРазмещения &&
                   x.ТипРазмещения == y.ТипРазмещения;
        }

        public static readonly decimal EZK_LIMIT = 10000000m; //10 000 000 руб - лимит для запроса котировок

        public virtual Закон Закон { get; set; }

        public virtual ТипРазмещения ТипРазмещения { get; set; }

        public virtual ПодтипРазмещения ПодтипРазмещения { get; set; }

        public virtual СлучайРазмещения СлучайРазмещения { get; set; }

        public virtual bool ВЭлектроннойФорме { get; set; }

        public virtual bool ПоСтатье111 { get; set; }

        /// <summary>
        /// Defaults to true in the parameterless constructor and is cleared by CreateCopy.
        /// EqualsБезНаименования compares it, so a copy no longer matches its source or the
        /// permanent reference methods built by the static factories.
        /// </summary>
        public virtual bool Перманентный { get; set; }
        public virtual bool Актуальный { get; set; }

        /// <summary>
        /// Список кодов ВЕИС выбранных при разрешении конфликта
        /// - используется при сопоставлении плана закупок из ЕИС
        /// </summary>
        public virtual string КодыВЕисЧерезЗапятую { get; set; }

        /// <summary>
        /// Главный код ВЕИС, по которому производится сопоставление конфликта
        /// - используется при разрешении конфликта
        /// </summary>
        public virtual string ГлавныйКодВЕис { get; set; }

        /// <summary>
        /// Splits on commas without trimming: "EA44,EAP44" gives two codes, while "EA44, EAP44"
        /// keeps a leading space on the second. Null or empty gives an empty array rather than one
        /// empty code.
        /// </summary>
        public virtual string[] GetВсеКодыВЕис()
        {
            if (string.IsNullOrEmpty(КодыВЕисЧерезЗапятую))
                return new string[0];
            return КодыВЕисЧерезЗапятую.Split(',');
        }

        /// <summary>
        /// Starts as an empty string, which ToString(bool) treats as absent, so it falls back to
        /// building a text from the enums.
        /// </summary>
        public virtual string Наименование { get; set; } = string.Empty;

        public СпособЗакупки()
        {
            Перманентный = true;
        }

        /// <summary>
        /// Chains to this() and then sets Перманентный again from the argument, so passing false
        /// overrides the default; Наименование and the ЕИС codes stay unset.
        /// </summary>
        public СпособЗакупки(Закон закон, ТипРазмещения типРазмещения, ПодтипРазмещения подтипРазмещения, СлучайРазмещения случайРазмещения = СлучайРазмещения.НеУказан, bool вЭлектроннойФорме = false, bool перманентный = true)
            : this()
        {
            Закон = закон;
            ТипРазмещения = типРазмещения;
            ПодтипРазмещения = подтипРазмещения;
            СлучайРазмещения = случайРазмещения;
            ВЭлектроннойФорме = вЭлектроннойФорме;
            Перманентный = перманентный;
        }

        /// <summary>
        /// Same as the main constructor, with the subtype fixed to ПодтипРазмещения.НеУказан.
        /// </summary>
        public СпособЗакупки(Закон закон, ТипРазмещения типРазмещения, СлучайРазмещения случайРазмещения = СлучайРазмещения.НеУказан, bool вЭлектроннойФорме = false, bool перманентный = true)
            : this(закон, типРазмещения, ПодтипРазмещения.НеУказан, случайРазмещения, вЭлектроннойФорме, перманентный) { }

        [Obsolete("Лучше использовать ToString(bool includeЗакон). Еще лучше не использовать Tostring кроме как для отладки")]
        public override string ToString()
        {
            return ToString(includeЗакон: true);
        }

        /// <summary>
        /// A non-blank Наименование wins outright; otherwise an unspecified law gives "Не указано".
        /// Only then is the text built from enum descriptions, adding the subtype and case only
        /// when they are non-zero and the article 111 and electronic suffixes when set. Example: a
        /// 44-ФЗ electronic auction with no subtype or case gives the law description, a space, the
        /// type description, then " электронный".
        /// </summary>
        public virtual string ToString(bool includeЗакон)
        {
            if (!string.IsNullOrWhiteSpace(Наименование))
            {
                return Наименование;
            }
            if (Закон == Закон.НеУказан)
                return "Не указано";
            StringBuilder sb = new StringBuilder();
            if (includeЗакон)
            {
                sb.Append(Закон.GetDescription());
                sb.Append(" ");
            }

            sb.Append(ТипРазмещения.GetDescription());

            if (ПодтипРазмещения != 0)
            {
                sb.Append(" ");
                sb.Append(ПодтипРазмещения.GetDescription());
            }

            if (СлучайРазмещения != 0)
            {
                sb.Append(". ");
                sb.Append(СлучайРазмещения.GetDescription());
            }
            if (ПоСтатье111)
            {
                sb.Append(" по ст. 111");
            }
            if (ВЭлектроннойФорме)
                sb.Append(" электронный");
            return sb.ToString();
        }

        /// <summary>
        /// Compares the law, type, subtype, case, electronic and article 111 fields plus
        /// Перманентный, ignoring the name, the ЕИС codes and Актуальный. Enrich and
        /// IsЕПЗакупкаТоваровПоЧ12Ст93 use it to match entries against reference methods.
        /// </summary>
        public virtual bool EqualsБезНаименования(СпособЗакупки other)
        {
            if (other == null) return false;
            return Закон == other.Закон &&
                   ТипРазмещения == other.ТипРазмещения &&
                   ПодтипРазмещения == other.ПодтипРазмещения &&
                   СлучайРазмещения == other.СлучайРазмещения &&
                   ВЭлектроннойФорме == other.ВЭлектроннойФорме &&
                   Перманентный == other.Перманентный &&
                   ПоСтатье111 == other.ПоСтатье111;
        }

        public override bool Equals(object obj)
        {
            var other = obj as СпособЗакупки;
            if (other == null)
                return false;
            // Adds the name to EqualsБезНаименования, so two methods that differ only in ЕИС codes
            // or Актуальный are still equal.
            return EqualsБезНаименования(other) && Наименование == other.Наименование;
        }

        public override int GetHashCode()
        {
            // Hashes only the name and the four enum fields, each of which Equals also compares,
            // so equal methods get equal hash codes.
            var nameHash = (Наименование ?? "").GetHashCode();
            return nameHash << 32 + (int)Закон << 16 + (int)ТипРазмещения << 8 + (int)ПодтипРазмещения << 4 + (int)СлучайРазмещения;
        }

        public static bool operator ==(СпособЗакупки left, СпособЗакупки right)
        {
            // object.Equals returns true for the same reference or two nulls and false when only
            // one side is null; otherwise it calls the Equals override, so == compares values
            // rather than references.
            return object.Equals(left, right);
        }

        public static bool operator !=(СпособЗакупки left, СпособЗакупки right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Один из закрытых способов закупки по 44 ФЗ
        /// </summary>
        public virtual bool IsОдинИзЗакрытыхСпособов()
        {
            // True for a Закрытый or СОграниченнымУчастием subtype; the law and type are not
            // checked.
            return ПодтипРазмещения == ПодтипРазмещения.Закрытый
            || ПодтипРазмещения == ПодтипРазмещения.СОграниченнымУчастием
            || ПодтипРазмещения == ПодтипРазмещения.СОграниченнымУчастием;
        }

        /// <summary>
        /// Единственный поставщик по 44 ФЗ
        /// </summary>
        public virtual bool ЕдинственныйПоставщик()
        {
            return ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик;
        }

        /// <summary>
        /// Единственный поставщик по 44 ФЗ без извещения
        /// </summary>
        public virtual bool ЕдинственныйПоставщикБезИзвещения()
        {
            // Any single-supplier case other than ЗакупкаТоваровПоСт93 counts, including НеУказан;
            // IsЕППростой and БезИзвещения give the same answer.
            return ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик &&
                СлучайРазмещения != СлучайРазмещения.ЗакупкаТоваровПоСт93;
        }

        /// <summary>
        /// Единственный поставщик по 44 ФЗ по ст 93 ч12
        /// </summary>
        public virtual bool ЕдинственныйПоставщикПоСт93()
        {
            // Checks only the type and case. IsЕПЗакупкаТоваровПоЧ12Ст93, by contrast, also
            // requires the law, electronic form, subtype and permanence of the reference method.
            return ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик &&
                СлучайРазмещения == СлучайРазмещения.ЗакупкаТоваровПоСт93;
        }

        public virtual object Clone()
        {
            // Shallow copy of every field, keeping whatever identity the base class holds, whereas
            // CreateCopy goes through CloneWithoutId and clears Перманентный.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Создает копию с изменением на перманентная = false
        /// </summary>
        public virtual СпособЗакупки CreateCopy()
        {
            // Because the copy is not permanent, Enrich's lookups skip it, and it no longer equals
            // its source under Equals or EqualsБезНаименования.
            var copy = (СпособЗакупки)this.CloneWithoutId();
            copy.Перманентный = false;
            return copy;
        }

        public virtual ValidationResult Validate()
        {
            // There are no rules here, so every method passes validation.
            return ValidationResult.Ok;
        }

        /// <summary>
        /// Аналогично ЕдинственныйПоставщикБезИзвещения
        /// </summary>
        public virtual bool БезИзвещения() //Это просто более удачное имя метода, который был уже написан
        {
            return ЕдинственныйПоставщикБезИзвещения();
        }

        public virtual bool IsЕПЗакупкаТоваровПоЧ12Ст93()
        {
            // The reference has Закон ФЗ_44, electronic form, no subtype, no article 111 and, from
            // the parameterless constructor, Перманентный true. So a non-permanent copy of an
            // otherwise identical method returns false.
            return EqualsБезНаименования(GetЕПЗакупкаТоваровПоЧ12Ст93());
        }

        /// <summary>
        /// Единый поставщик, кроме поставщиков по ст 93 ч12
        /// </summary>
        public virtual bool IsЕППростой()
        {
            return ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик && СлучайРазмещения != СлучайРазмещения.ЗакупкаТоваровПоСт93;
        }
        

        public static СпособЗакупки GetЕПЗакупкаТоваровПоЧ12Ст93()
        {
            // Each factory call returns a new object, so callers may change it without affecting
            // later calls; this one has an empty name and no ЕИС codes.
            return new СпособЗакупки()
            {
                ТипРазмещения = ТипРазмещения.ЕдинственныйПоставщик,
                ПодтипРазмещения = ПодтипРазмещения.НеУказан,
                ВЭлектроннойФорме = true,
                ПоСтатье111 = false,
                СлучайРазмещения = СлучайРазмещения.ЗакупкаТоваровПоСт93,
                Закон = Закон.ФЗ_44,
            };
        }

        /// <summary>
        /// Возвращает класс ЕП, но без редактирования перманентных значений, а так же добавления их в коллекцию
        /// </summary>
        public static СпособЗакупки GetЕП44()
        {
            return new СпособЗакупки()
            {
                ТипРазмещения = ТипРазмещения.ЕдинственныйПоставщик,
                ПодтипРазмещения = ПодтипРазмещения.НеУказан,
                ВЭлектроннойФорме = true,
                ПоСтатье111 = false,
                СлучайРазмещения = СлучайРазмещения.НеУказан,
                Закон = Закон.ФЗ_44
            };
        }

        /// <summary>
        /// Возвращает класс ЕОК, но без редактирования перманентных значений, а так же добавления их в коллекцию
        /// </summary>
        public static СпособЗакупки GetEOK20Строительство()
        {
            // Its ЕИС codes and name are set here, so Enrich can append it as it is when the list
            // has no entry equal to it apart from the name.
            return new СпособЗакупки()
            {
                ТипРазмещения = ТипРазмещения.Конкурс,
                ПодтипРазмещения = ПодтипРазмещения.ПоКапитальномуРемонту,
                ВЭлектроннойФорме = true,
                ПоСтатье111 = false,
                СлучайРазмещения = СлучайРазмещения.НеУказан,
                Закон = Закон.ФЗ_44,
                КодыВЕисЧерезЗапятую = "OKB20",
                ГлавныйКодВЕис = "OKB20",
                Актуальный = true,
                Перманентный = true,
                Наименование = "44-ФЗ Конкурс открытый электронный по строительству, реконструкции, кап. ремонту, сносу объекта кап. строительства"
            };
        }

        /// <summary>
        /// Возвращает класс ЕЗК, но без редактирования перманентных значений, а так же добавления их в коллекцию
        /// </summary>
        public static СпособЗакупки GetEZKB20Строительство()
        {
            return new СпособЗакупки()
            {
                ТипРазмещения = ТипРазмещения.ЗапросКотировок,
                ПодтипРазмещения = ПодтипРазмещения.ПоКапитальномуРемонту,
                ВЭлектроннойФорме = true,
                ПоСтатье111 = false,
                СлучайРазмещения = СлучайРазмещения.НеУказан,
                Закон = Закон.ФЗ_44,
                КодыВЕисЧерезЗапятую = "EZKB20",
                ГлавныйКодВЕис = "EZKB20",
                Актуальный = true,
                Перманентный = true,
                Наименование = "44-ФЗ Запрос котировок в электронной форме на проведение работ по строительству, реконструкции, кап. ремонту, сносу объекта кап. строительства в соответствии с п. 8 ч. 1 ст. 33"
            };
        }

        /// <summary>
        /// 223-ФЗ Конкурс электронный СМСП
        /// Возвращает класс Конкурс электронный СМСП, но без редактирования перманентных значений, а так же добавления их в коллекцию
        /// </summary>
        public static СпособЗакупки Get223KESMBOКонкурсЭлСмсп()
        {
            return new СпособЗакупки()
            {
                ТипРазмещения = ТипРазмещения.Конкурс,
                ПодтипРазмещения = ПодтипРазмещения.СМСП,
                ВЭлектроннойФорме = true,
                ПоСтатье111 = false,
                СлучайРазмещения = СлучайРазмещения.НеУказан,
                Закон = Закон.ФЗ_223,
                КодыВЕисЧерезЗапятую = null,
                ГлавныйКодВЕис = null,
                Актуальный = true,
                Перманентный = true,
                Наименование = "223-ФЗ Конкурс электронный СМСП"
            };
        }

        /// <summary>
        /// 223-ФЗ Иной способ
        /// Возвращает класс "Иной" по 223-ФЗ, но без редактирования перманентных значений, а так же добавления их в коллекцию
        /// </summary>
        public static СпособЗакупки Get223Иной()
        {
            // Not electronic and without a name or ЕИС codes, so ToString(bool) builds its text
            // from the enums.
            return new СпособЗакупки()
            {
                ТипРазмещения = ТипРазмещения.Иной223,
                ПодтипРазмещения = ПодтипРазмещения.НеУказан,
                ВЭлектроннойФорме = false,
                ПоСтатье111 = false,
                СлучайРазмещения = СлучайРазмещения.НеУказан,
                Закон = Закон.ФЗ_223,
                Перманентный = true,
            };
        }

        /// <summary>
        /// Возвращает класс "Аукцион"
        /// </summary>
        public static СпособЗакупки Get44ЭАЗакрытый()
        {
            return new СпособЗакупки()
            {
                ТипРазмещения = ТипРазмещения.Аукцион,
                ПодтипРазмещения = ПодтипРазмещения.Закрытый,
                ВЭлектроннойФорме = true,
                ПоСтатье111 = false,
                СлучайРазмещения = СлучайРазмещения.НеУказан,
                Закон = Закон.ФЗ_44,
                КодыВЕисЧерезЗапятую = null,
                ГлавныйКодВЕис = null,
                Актуальный = true,
                Перманентный = true,
                Наименование = "44-ФЗ Аукцион закрытый электронный"
            };
        }

        /// <summary>
        /// Возвращает класс "Аукцион электронный"
        /// </summary>
        public static СпособЗакупки Get44ЭА()
        {
            // Matches IsEF, the predicate Enrich uses to find the permanent auction entry that
            // receives the EA44 family of codes. Enrich does not append this method itself.
            return new СпособЗакупки()
            {
                ТипРазмещения = ТипРазмещения.Аукцион,
                ПодтипРазмещения = ПодтипРазмещения.НеУказан,
                ВЭлектроннойФорме = true,
                ПоСтатье111 = false,
                СлучайРазмещения = СлучайРазмещения.НеУказан,
                Закон = Закон.ФЗ_44,
                Актуальный = true,
                Перманентный = true,
                Наименование = "44-ФЗ Аукцион электронный"
            };
        }

        
        /// <summary>
        /// Mutates and returns the same list. Each SingleOrDefault throws InvalidOperationException
        /// when more than one permanent entry matches. The open-contest lookup instead uses Count()
        /// == 1 and leaves codes untouched on zero or several matches. Only permanent entries
        /// receive codes, and codes an entry already carries are overwritten.
        /// </summary>
        public static IList<СпособЗакупки> Enrich(List<СпособЗакупки> способы)
        {
            // IsEF needs subtype НеУказан, so construction auctions with subtype
            // ПоКапитальномуРемонту are handled by the next lookup instead.
            СпособЗакупки ea44 = способы.SingleOrDefault(x =>
                x.IsEF() && x.Перманентный);
            if (ea44 != null)
                ea44.КодыВЕисЧерезЗапятую = "EA44,EAP44,EA20,EAP20";

            СпособЗакупки eab44 = способы.SingleOrDefault(x =>
                x.IsEFСтроительство() && x.Перманентный);
            if (eab44 != null)
                eab44.КодыВЕисЧерезЗапятую = "EAB44,EAB20";

            СпособЗакупки ezk20 = способы.SingleOrDefault(x =>
                x.IsEZK2020() && x.Перманентный);
            if (ezk20 != null)
            {
                // Sets both the full code list and ГлавныйКодВЕис, unlike the auction entries
                // above, which get only the list.
                ezk20.КодыВЕисЧерезЗапятую = "ZK504,ZKP504,ZKP20,ZK20";
                ezk20.ГлавныйКодВЕис = "ZKP20";
            }

            // IsEOK also accepts ПоКапитальномуРемонту, so the subtype filter keeps the
            // construction contest out; that one is supplied by GetEOK20Строительство below.
            var eok20 = способы.Where(x => x.IsEOK() && x.Перманентный && x.ПодтипРазмещения == ПодтипРазмещения.Открытый);
            if (eok20.Count() == 1)
            {
                var eok = eok20.First();
                eok.КодыВЕисЧерезЗапятую = "OK504,OKP504,EOK504,OKP20,OK20";
                eok.ГлавныйКодВЕис = "OK20";
            }

            // Appends a reference method only when no entry matches it ignoring the name. Because
            // the reference is permanent, a non-permanent entry with the same fields does not
            // count and the reference is still added. Example: an empty list ends with the four
            // reference methods.
            var eok20Строительство = GetEOK20Строительство();
            if (!способы.Any(x => x.EqualsБезНаименования(eok20Строительство)))
            {
                способы.Add(eok20Строительство);
            }

            var EZKB20 = GetEZKB20Строительство();
            if (!способы.Any(x => x.EqualsБезНаименования(EZKB20)))
            {
                способы.Add(EZKB20);
            }

            var KESMBOКонкурсЭлСмсп = Get223KESMBOКонкурсЭлСмсп();
            if (!способы.Any(x => x.EqualsБезНаименования(KESMBOКонкурсЭлСмсп)))
            {
                способы.Add(KESMBOКонкурсЭлСмсп);
            }

            var закрытыйЭА44 = Get44ЭАЗакрытый();
            if (!способы.Any(x => x.EqualsБезНаименования(закрытыйЭА44)))
            {
                способы.Add(закрытыйЭА44);
            }

            return способы;
        }

        /// <summary>
        /// Добавляет (или возвращает) перманентный способ ТОЛЬКО если их нет в списке и устанавливает их параметры при их наличии 
        /// </summary>
        public static СпособЗакупки Enrich(СпособЗакупки entity)
        {
            // A null entity returns null without building a list.
            if (entity is null)
                return null;
            var everything = new List<СпособЗакупки> { entity };
            Enrich(everything);
            // Enrich only appends after existing items, so index 0 is still the given entity, now
            // possibly carrying ЕИС codes. The reference methods appended behind it are discarded
            // with the local list.
            return everything[0];
        }
    }

    public static class СпособЗакупкиExtension
    {
        /// <summary>
        ///  Для того чтобы исключить из отображения в интерфейсе все недействующие по закону способы. (Вводится чуть позже, чем все остальные фичи). Функция возвращает true, если способ является действующим. Формируется с помощью закона, вида размещения и признака электронной формы. 
        /// </summary>
        public static bool IsActual(this СпособЗакупки способЗакупки)
        {
            // A null method is never actual.
            if (способЗакупки is null)
                return false;
            // Only 44-ФЗ has rules: a single supplier is never actual, quotation requests only in
            // electronic form, and contests only when electronic with subtype Открытый or
            // ПоКапитальномуРемонту. Every other type, and every method under another law, is
            // actual; for example, a non-electronic 44-ФЗ auction returns true.
            if(способЗакупки.Закон == Закон.ФЗ_44)
            {
                if (способЗакупки.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик)
                    return false;
                if (способЗакупки.ТипРазмещения == ТипРазмещения.ЗапросКотировок)
                    return способЗакупки.ВЭлектроннойФорме;
                if (способЗакупки.ТипРазмещения == ТипРазмещения.Конкурс)
                    return способЗакупки.ВЭлектроннойФорме && (способЗакупки.ПодтипРазмещения == ПодтипРазмещения.Открытый || способЗакупки.ПодтипРазмещения == ПодтипРазмещения.ПоКапитальномуРемонту);
            }
            return true;
        }

        /// <summary>
        /// Возвращает, является ли данный план запросом цен (КОНКУРС, АУКЦИОН либо КОТИРОВКА)
        /// </summary>
        public static bool IsЗапросЦен(this СпособЗакупки способЗакупки)
        {
            if (способЗакупки is null)
                return false;
            // The law and electronic form are not checked, so 223-ФЗ contests count as well.
            return способЗакупки.ТипРазмещения == ТипРазмещения.Конкурс
                || способЗакупки.ТипРазмещения == ТипРазмещения.Аукцион
                || способЗакупки.ТипРазмещения == ТипРазмещения.ЗапросКотировок;
        }

        /// <summary>
        /// Возвращает, является ли данный план планом Аукцион(Аукцион электронный)
        /// </summary>
        public static bool IsEF(this СпособЗакупки способЗакупки)
        {
            // All conditions must hold, and Перманентный plays no role. Get44ЭА() matches, while
            // Get44ЭАЗакрытый() fails on its Закрытый subtype.
            return способЗакупки is not null
                && способЗакупки.ВЭлектроннойФорме
                && способЗакупки.ТипРазмещения == ТипРазмещения.Аукцион
                && способЗакупки.Закон == Закон.ФЗ_44
                && способЗакупки.ПодтипРазмещения == ПодтипРазмещения.НеУказан
                && способЗакупки.СлучайРазмещения == СлучайРазмещения.НеУказан
                && !способЗакупки.ПоСтатье111;
        }

        /// <summary>
        /// Возвращает, является ли данный план планом Аукцион(Аукцион электронный се Аукцион(Аукцион электронный) и Аукцион электронный на строительно монтажные работы
        /// </summary>
        public static bool IsEF2020(this СпособЗакупки способЗакупки)
        {
            // Both callees check for null, so a null argument gives false.
            return способЗакупки.IsEF() || способЗакупки.IsEFСтроительство();
        }

        /// <summary>
        /// Возвращает, является ли данный план планом Аукцион(Аукцион электронный)(Аукцион электронный на строительно монтажные работы
        /// </summary>
        public static bool IsEFСтроительство(this СпособЗакупки способЗакупки)
        {
            return способЗакупки is not null
                && способЗакупки.ВЭлектроннойФорме
                && способЗакупки.ТипРазмещения == ТипРазмещения.Аукцион
                && способЗакупки.Закон == Закон.ФЗ_44
                && способЗакупки.ПодтипРазмещения == ПодтипРазмещения.ПоКапитальномуРемонту
                && способЗакупки.СлучайРазмещения == СлучайРазмещения.НеУказан
                && !способЗакупки.ПоСтатье111;
        }

        public static bool IsEZK(this СпособЗакупки способЗакупки)
        {
            // Union of the plain and construction quotation-request checks;
            // GetEZKB20Строительство() matches the second.
            return способЗакупки.IsEZK2020() || способЗакупки.IsEZK2020Строительство();
        }

        public static bool IsEZK2020(this СпособЗакупки способЗакупки)
        {
            return способЗакупки is not null
                && способЗакупки.ВЭлектроннойФорме
                && способЗакупки.ТипРазмещения == ТипРазмещения.ЗапросКотировок
                && способЗакупки.Закон == Закон.ФЗ_44
                && способЗакупки.ПодтипРазмещения == ПодтипРазмещения.НеУказан
                && способЗакупки.СлучайРазмещения == СлучайРазмещения.НеУказан
                && !способЗакупки.ПоСтатье111;
        }

        public static bool IsEZK2020Строительство(this СпособЗакупки способЗакупки)
        {
            return способЗакупки is not null
                && способЗакупки.ВЭлектроннойФорме
                && способЗакупки.ТипРазмещения == ТипРазмещения.ЗапросКотировок
                && способЗакупки.Закон == Закон.ФЗ_44
                && способЗакупки.ПодтипРазмещения == ПодтипРазмещения.ПоКапитальномуРемонту
                && способЗакупки.СлучайРазмещения == СлучайРазмещения.НеУказан
                && !способЗакупки.ПоСтатье111;
        }

        public static bool IsEOK(this СпособЗакупки способЗакупки)
        {
            // The `is Открытый or ПоКапитальномуРемонту` pattern covers only the subtype, so the
            // remaining && conditions still apply; GetEOK20Строительство() matches.
            return способЗакупки is not null
                && способЗакупки.ВЭлектроннойФорме
                && способЗакупки.ТипРазмещения == ТипРазмещения.Конкурс
                && способЗакупки.Закон == Закон.ФЗ_44
                && способЗакупки.ПодтипРазмещения is ПодтипРазмещения.Открытый
                    or ПодтипРазмещения.ПоКапитальномуРемонту
                && способЗакупки.СлучайРазмещения == СлучайРазмещения.НеУказан
                && !способЗакупки.ПоСтатье111;
        }

        public static bool IsEOK2020(this СпособЗакупки способЗакупки, DateTime датаПубликации)
        {
            // Requires IsEOK plus a publication date on or after the fixed cutoff, which is
            // inclusive.
            return способЗакупки.IsEOK() && датаПубликации >= new DateTime(2021, 1, 1);
        }

        public static bool IsEZT2020(this СпособЗакупки способЗакупки)
        {
            // Calls an instance method on the argument, so unlike the neighbouring predicates it
            // needs a non-null method.
            return способЗакупки.IsЕПЗакупкаТоваровПоЧ12Ст93();
        }

        public static bool IsEZakK(this СпособЗакупки способЗакупки)
        {
            // Like IsEOK but with subtype Закрытый, so a closed electronic contest is matched here
            // and not by IsEOK.
            return способЗакупки is not null
                && способЗакупки.ВЭлектроннойФорме
                && способЗакупки.ТипРазмещения == ТипРазмещения.Конкурс
                && способЗакупки.Закон == Закон.ФЗ_44
                && способЗакупки.ПодтипРазмещения == ПодтипРазмещения.Закрытый
                && способЗакупки.СлучайРазмещения == СлучайРазмещения.НеУказан
                && !способЗакупки.ПоСтатье111;
        }

        /// <summary>
        /// По 223ФЗ все провоцируют только движение в этап PLANNED все кроме МП
        /// Согласовано с бизнесом: сейчас все не из ЕИС должны быть с условием перехода на этап подготовки к проведению.
        /// </summary>
        public static bool ПредполагаетЭтапПроведение(this СпособЗакупки способЗакупки)
        {
            // A single supplier passes only with case ЗакупкаТоваровПоСт93, and Другой never
            // passes; the law is not checked. Example: ЕП with case НеУказан gives false, ЕП under
            // ст. 93 gives true, and a contest gives true.
            if (способЗакупки != null)
                return (способЗакупки.ТипРазмещения != ТипРазмещения.ЕдинственныйПоставщик ||
                        способЗакупки.СлучайРазмещения == СлучайРазмещения.ЗакупкаТоваровПоСт93) &&
                       способЗакупки.ТипРазмещения != ТипРазмещения.Другой;
            return false;
        }

        public static bool IsНеУказан(this СпособЗакупки способЗакупки)
        {
            // A null method counts as unspecified.
            return способЗакупки is null || способЗакупки.ТипРазмещения == ТипРазмещения.НеУказан;
        }

        public static bool IsКонкурентный(this СпособЗакупки способЗакупки)
        {

            if (способЗакупки is null)
                return false;

            // Under 44-ФЗ every non-single-supplier type is competitive. A single supplier is
            // competitive only if it equals the ч. 12 ст. 93 reference ignoring the name, which
            // also requires electronic form and Перманентный true.
            if (способЗакупки.Закон == Закон.ФЗ_44)
            {
                if (способЗакупки.ТипРазмещения != ТипРазмещения.ЕдинственныйПоставщик)
                    return true;
                return способЗакупки.IsЕПЗакупкаТоваровПоЧ12Ст93();
            }
            // Under 223-ФЗ everything except single supplier and Другой is competitive, and any
            // other law gives false.
            if (способЗакупки.Закон == Закон.ФЗ_223)
            {
                if (способЗакупки.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик)
                    return false;
                if (способЗакупки.ТипРазмещения == ТипРазмещения.Другой)
                    return false;
                return true;
            }
            return false;
        }
    }
}
