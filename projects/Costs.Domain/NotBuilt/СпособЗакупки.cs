/*
 * Defines a procurement-method value entity built from a law, a placement type, a subtype and a
 * case, plus flags, and gives it value equality, a readable label and classification helpers.
 * Equality comes in two strengths: EqualsБезНаименования compares the classifying fields and
 * flags, while Equals and the == operator also require a matching Наименование. Objects made by
 * the constructors or the static factories start permanent, and CreateCopy yields a non-permanent
 * copy. The static Enrich methods take a list of methods and fill ЕИС code lists on the permanent
 * entries that the extension predicates recognise. They also append two factory-made methods when
 * no list entry already matches them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using JetBrains.Annotations;
using Costs.Domain.Interfaces;

namespace Costs.Domain
{
	/// <summary>
	/// Способ закупки
	/// </summary>
	[Description("Способ закупки")]
	public class СпособЗакупки : VersionedEntityImpl, ICloneable, IСпособЗакупкиДляПостановлений, ICopyFactory<СпособЗакупки>, IValidable
	{
        #region Properties

        /// <summary>
        /// Вид ФЗ
        /// </summary>
		public virtual Закон Закон { get; set; }

        /// <summary>
        /// ТипРазмещения
        /// </summary>
	    public virtual ТипРазмещения ТипРазмещения { get; set; }

        /// <summary>
        /// ПодтипРазмещения
        /// </summary>
		public virtual ПодтипРазмещения ПодтипРазмещения { get; set; }

        /// <summary>
        /// СлучайРазмещения
        /// </summary>
		public virtual СлучайРазмещения СлучайРазмещения { get; set; }

        /// <summary>
        /// В электронной форме
        /// </summary>
        public virtual bool ВЭлектроннойФорме { get; set; }

        /// <summary>
        /// По статье 111
        /// </summary>
        public virtual bool ПоСтатье111 { get; set; }

        /// <summary>
        /// Перманентный
        /// </summary>
        public virtual bool Перманентный { get; set; }

        /// <summary>
        /// Актуальный
        /// </summary>
        public virtual bool Актуальный { get; set; }

        /// <summary>
        /// Коды в ЕИС через запятую
        /// </summary>
        public virtual string КодыВЕисЧерезЗапятую { get; set; }

        /// <summary>
        /// Главный код в ЕИС
        /// </summary>
        public virtual string ГлавныйКодВЕис { get; set; }

        /// <summary>
        /// Splits the stored comma-separated codes without trimming, so "A,B" gives ["A","B"] but
        /// "A, B" gives ["A"," B"].
        /// </summary>
        public virtual string[] GetВсеКодыВЕис()
        {
            // Null or empty storage yields an empty array rather than null, so callers can
            // enumerate the result directly.
            if (string.IsNullOrEmpty(КодыВЕисЧерезЗапятую)) return new string[0];

            return КодыВЕисЧерезЗапятую.Split(',');
        }

        #endregion

        #region Aggregations

        public virtual string Наименование { get; set; } = string.Empty;

        #endregion

        #region Extra
        
		/// <summary>
		/// The first == goes through the overloaded operator, so it already returns true for two
		/// nulls and for value-equal objects. The field comparison below therefore only repeats the
		/// checks that Equals makes.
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

        /// <summary>
        /// Перманентный слепок
        /// </summary>
        public СпособЗакупки()
        {
            // Permanent is the default state, and object initializers in the static factories keep
            // it unless they set the flag themselves.
            Перманентный = true;
        }

		/// <summary>
		/// The delegating constructor runs first, so the перманентный argument is the one that
		/// finally decides the flag.
		/// </summary>
		public СпособЗакупки(Закон закон, ТипРазмещения типРазмещения, ПодтипРазмещения подтипРазмещения, СлучайРазмещения случайРазмещения = СлучайРазмещения.НеТребуется, bool вЭлектроннойФорме = false, bool перманентный = true)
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
        /// Перманентный слепок
        /// </summary>
        public СпособЗакупки(Закон закон, ТипРазмещения типРазмещения, СлучайРазмещения случайРазмещения = СлучайРазмещения.НеТребуется, bool вЭлектроннойФорме = false, bool перманентный = true)
			: this(закон, типРазмещения, ПодтипРазмещения.НеУказан, случайРазмещения, вЭлектроннойФорме, перманентный)
		{

		}

	    /// <summary>
	    /// Delegates with the law included, so it produces the same text as ToString(true).
	    /// </summary>
	    [Obsolete("Лучше использовать ToString(bool includeЗакон). Еще лучше не использовать Tostring кроме как для отладки")]
        public override string ToString()
		{
            return ToString(true);
		}

        /// <summary>
        /// Builds a label from the enum descriptions only when no explicit name is set. Example:
        /// with no name, law X, type T, no subtype, no case and the electronic flag set, the result
        /// is "X T электронный".
        /// </summary>
        public virtual string ToString(bool includeЗакон)
        {
            if (!string.IsNullOrWhiteSpace(Наименование))
                return Наименование;

            // An unknown law short-circuits, so the type, subtype and flags are not shown for such
            // objects.
            if (Закон == Закон.Неизвестен)
                return "Не указано";

            var sb = new StringBuilder();

            if (includeЗакон)
            {
                sb.Append(Закон.GetDescription());
                sb.Append(" ");
            }

            sb.Append(ТипРазмещения.GetDescription());

            if (ПодтипРазмещения != ПодтипРазмещения.НеУказан)
            {
                sb.Append(" ");
                sb.Append(ПодтипРазмещения.GetDescription());
            }

            // The case is set off by ". " rather than a space, so it reads as a separate clause
            // after the type and subtype.
            if (СлучайРазмещения != СлучайРазмещения.НеТребуется)
            {
                sb.Append(". ");
                sb.Append(СлучайРазмещения.GetDescription());
            }

            if (ПоСтатье111)
            {
                sb.Append(" по ст. 111");
            }

            if (ВЭлектроннойФорме)
            {
                sb.Append(" электронный");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Compares the law, type, subtype, case and both flags, but not the name, Актуальный,
        /// Перманентный or the ЕИС codes. Enrich and IsЕПЗакупкаТоваровПоЧ12Ст93 rely on it to
        /// match templates that carry different names.
        /// </summary>
        public virtual bool EqualsБезНаименования(СпособЗакупки other)
        {
            if (other == null)
                return false;

            return this.Закон == other.Закон &&
                   this.ТипРазмещения == other.ТипРазмещения &&
                   this.ПодтипРазмещения == other.ПодтипРазмещения &&
                   this.СлучайРазмещения == other.СлучайРазмещения &&
                   this.ВЭлектроннойФорме == other.ВЭлектроннойФорме &&
                   this.ПоСтатье111 == other.ПоСтатье111;
        }

		/// <summary>
		/// The cast yields null for any other type. The null check runs through the overloaded
		/// operator, which resolves reference and null cases without calling this method again.
		/// </summary>
		public override bool Equals(object obj)
		{
			var equals = obj as СпособЗакупки;
			if (equals == null)
				return false;

            return EqualsБезНаименования(equals) && this.Наименование == equals.Наименование;
		}

		/// <summary>
		/// Uses only the name and the four enum fields, all of which Equals also compares, so
		/// instances that Equals treats as equal get equal hashes. The two boolean flags are left
		/// out of the hash.
		/// </summary>
		public override int GetHashCode()
		{
		    return (Наименование ?? "").GetHashCode() << 32 +
		           (int)Закон << 16 +
		           (int)ТипРазмещения << 8 +
		           (int)ПодтипРазмещения << 4 +
		           (int)СлучайРазмещения;
		}

		/// <summary>
		/// object.Equals handles identical references and nulls first and only then calls the
		/// Equals override, so any comparison with null through == is safe.
		/// </summary>
		public static bool operator ==(СпособЗакупки left, СпособЗакупки right)
		{
			return object.Equals(left, right);
		}

		public static bool operator !=(СпособЗакупки left, СпособЗакупки right)
		{
			return !(left == right);
		}

		#endregion

		#region Helpers

        public virtual bool IsОдинИзЗакрытыхСпособов()
        {
            return ПодтипРазмещения == ПодтипРазмещения.ЕПЗакупкаЗамещаюЗакрытыйКонкурс
                || ПодтипРазмещения == ПодтипРазмещения.Закупка111ЗакрываетОткрыт
                || ПодтипРазмещения == ПодтипРазмещения.ЕПЗакупкаЗамещаюЗакрытыйАукцион;
        }

        public virtual bool ЕдинственныйПоставщик()
        {
            return ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик;
        }

        /// <summary>
        /// True for single-supplier methods under any case except the part 12 of article 93 case.
        /// IsЕППростой and БезИзвещения give the same answer.
        /// </summary>
        public virtual bool ЕдинственныйПоставщикБезИзвещения()
        {
            return ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик && СлучайРазмещения != СлучайРазмещения.ЗакупкаЕдПоставщикаПоЧ12Ст93;
        }

        /// <summary>
        /// Checks only the type and the case, unlike IsЕПЗакупкаТоваровПоЧ12Ст93, which also
        /// requires the law, the electronic flag, no subtype and no article-111 flag.
        /// </summary>
        public virtual bool ЕдинственныйПоставщикПоСт93()
        {
            return ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик && СлучайРазмещения == СлучайРазмещения.ЗакупкаЕдПоставщикаПоЧ12Ст93;
        }

        #endregion

        /// <summary>
        /// Produces a shallow copy that keeps the identity fields and the permanent flag, unlike
        /// CreateCopy.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }

        public virtual СпособЗакупки CreateCopy()
        {
            var clone = (СпособЗакупки) this.CloneWithoutId();
            // ReSharper disable once PossibleNullReferenceException
            clone.Перманентный = false;
            // The copy is marked non-permanent, whatever the flag on the source.
            return clone;
        }

        public virtual ValidationResult Validate()
        {
            return ValidationResult.Ok;
        }

        public virtual bool БезИзвещения()
        {
            return ЕдинственныйПоставщикБезИзвещения();
        }

        /// <summary>
        /// Builds a fresh template on every call and compares against it while ignoring the name.
        /// </summary>
        public virtual bool IsЕПЗакупкаТоваровПоЧ12Ст93() 
            => EqualsБезНаименования(GetЕПЗакупкаТоваровПоЧ12Ст93());

        public virtual bool IsЕППростой()
        {
            return ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик && СлучайРазмещения != СлучайРазмещения.ЗакупкаЕдПоставщикаПоЧ12Ст93;
        }

        /// <summary>
        /// Has no name or ЕИС codes and stays permanent through the parameterless constructor.
        /// </summary>
        public static СпособЗакупки GetЕПЗакупкаТоваровПоЧ12Ст93()
        {
            return new СпособЗакупки
                {
                    ТипРазмещения = ТипРазмещения.ЕдинственныйПоставщик,
                    ПодтипРазмещения = ПодтипРазмещения.НеУказан,
                    ВЭлектроннойФорме = true,
                    ПоСтатье111 = false,
                    СлучайРазмещения = СлучайРазмещения.ЗакупкаЕдПоставщикаПоЧ12Ст93,
                    Закон = Закон.ФЗ_44
                };
        }

        /// <summary>
        /// Carries a fixed name and codes. Enrich appends it when no list entry matches it by
        /// EqualsБезНаименования.
        /// </summary>
        public static СпособЗакупки GetEOK20Строительство()
        {
            return new СпособЗакупки
            {
                ТипРазмещения = ТипРазмещения.Конкурс,
                ПодтипРазмещения = ПодтипРазмещения.КИО,
                ВЭлектроннойФорме = true,
                ПоСтатье111 = false,
                СлучайРазмещения = СлучайРазмещения.НеТребуется,
                Закон = Закон.ФЗ_44,

                КодыВЕисЧерезЗапятую = "OKB20",
                ГлавныйКодВЕис = "OKB20",

                Актуальный = true,
                Перманентный = true,

                Наименование = "44-ФЗ Конкурс открытый электронный по строительству, реконструкции, кап. ремонту, сносу объекта кап. строительства"
            };
        }

        public static СпособЗакупки Get223KESMBOКонкурсЭлСмсп()
        {
            return new СпособЗакупки
            {
                ТипРазмещения = ТипРазмещения.Конкурс,
                ПодтипРазмещения = ПодтипРазмещения.КЭСМБО,
                ВЭлектроннойФорме = true,
                ПоСтатье111 = false,
                СлучайРазмещения = СлучайРазмещения.НеТребуется,
                Закон = Закон.ФЗ_223,

                КодыВЕисЧерезЗапятую = null,
                ГлавныйКодВЕис = null,

                Актуальный = true,
                Перманентный = true,

                Наименование = "223-ФЗ Конкурс электронный СМСП"
            };
        }

        /// <summary>
        /// Null input returns null. The method wraps the object in a one-element list, so it
        /// returns the same object, changed in place if it matches, and drops any items Enrich
        /// appends.
        /// </summary>
        public static СпособЗакупки Enrich([CanBeNull] СпособЗакупки entity)
        {
            if (entity == null) return null;
            var spsec = new List<СпособЗакупки> { entity };
            Enrich(spsec);
            return spsec[0];
        }

        /// <summary>
        /// Changes the passed list and its items in place and returns that same list.
        /// </summary>
        public static IList<СпособЗакупки> Enrich(List<СпособЗакупки> способы)
        {
            #region ЕФ

            // SingleOrDefault throws when more than one permanent entry matches, so the list must
            // hold at most one of each such method. Non-permanent copies are never given codes.
            var ef44 = способы.SingleOrDefault(x => x.IsEF() && x.Перманентный);
            if (ef44 != null)
                ef44.КодыВЕисЧерезЗапятую = "EA44,EAP44,EA20,EAP20";

            var efStroyka20 = способы.SingleOrDefault(x => x.IsEFСтроительство() && x.Перманентный);
            if (efStroyka20 != null)
                efStroyka20.КодыВЕисЧерезЗапятую = "EAB44,EAB20";

            #endregion

            #region ЗК

            var zk = способы.SingleOrDefault(x => x.IsEZK2020() && x.Перманентный);

            if (zk != null)
            {
                zk.КодыВЕисЧерезЗапятую = "ZK504,ZKP504,ZKP20,ZK20";
                zk.ГлавныйКодВЕис = "ZKP20";
            }

            #endregion

            #region ЭОК/ОК

            // The КИО subtype also passes IsEOK, so the second filter narrows the query to the
            // КООТВО entries.
            var eok20 = способы
                .Where(x => x.IsEOK() && x.Перманентный)
                .Where(x => x.ПодтипРазмещения == ПодтипРазмещения.КООТВО);

            // Unlike the SingleOrDefault lookups above, this check skips assignment when there are
            // zero or several matches instead of throwing.
            if (eok20.Count() == 1)
            {
                var eok = eok20.First();

                eok.КодыВЕисЧерезЗапятую = "OK504,OKP504,EOK504,OKP20,OK20";
                eok.ГлавныйКодВЕис = "OK20";
            }

            var eok20Строительство = GetEOK20Строительство();

            // The match ignores the name, so an existing entry with the same fields but a
            // different name prevents the append.
            if (!способы.Any(x => x.EqualsБезНаименования(eok20Строительство)))
                способы.Add(eok20Строительство);

            #endregion

            #region КЭСМБО СМСП

            var KESMBOКонкурсЭлСмсп = Get223KESMBOКонкурсЭлСмсп();

            if (!способы.Any(x => x.EqualsБезНаименования(KESMBOКонкурсЭлСмсп)))
                способы.Add(KESMBOКонкурсЭлСмсп);

            #endregion

            return способы;
        }

        public const decimal EZK_LIMIT = 10000000;
    }
}
