/*
 * Models a 20-character budget classification code whose layout depends on ТипКБК. For До2016 the
 * code is a 14-character first part, a 3-character expense kind, then 3 characters read as КОСГУ.
 * For После2016 the first part is 17 characters and the last 3 are the expense kind. The derived
 * members and the display text slice Код at these fixed offsets, and when Код is not exactly 20
 * characters they return "", false or null instead of slicing. Set ТипКБК before reading them,
 * because it picks the offsets.
 */
using System;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
    /// <summary>
    /// Бюджетная классификация
    /// </summary>
    [Description("КБК")]
    public class КБК : VersionedEntityImpl, IValidable, ICopyFactory<КБК>
    {
        public const int КБК_ДЛИНА = 20;
        public const int КБК_ГОД2016 = 2016;
        public const int ВИДРАСХОДА_ДЛИНА_ПОЛЯ = 3;
        public const int КОСГУ_ДЛИНА_ПОЛЯ = 3;
        public const int ПерваяЧастьКБК_Длина_До2016 = 14;
        public const int ПерваяЧастьКБК_Длина_После2016 = 17;
        /// <summary>
        /// SetВидРасхода uses this as the base when Код is missing or malformed, and
        /// CreateКбкСНулями uses it as its code.
        /// </summary>
        public const string ZERO_КБК = "00000000000000000000";

        public КБК()
        {
            // New instances default to the post-2016 layout. Object-initializer assignments run
            // after this and can override it, as CreateCopy and CreateКбкСНулями do.
            ТипКБК = ТипКБК.После2016;
        }

        public КБК(string код)
            : this()
        {
            // Null, whitespace-only or wrong-length codes throw, so a КБК built here starts with a
            // 20-character Код. The parameterless constructor and the Код setter do not check.
            if (string.IsNullOrWhiteSpace(код) || код.Length != КБК_ДЛИНА)
                throw new ArgumentOutOfRangeException();

            Код = код;
        }

        [Obsolete]
        public КБК(string перваяЧастьКбк, string видРасхода, string косгу)
            : this(перваяЧастьКбк + видРасхода + косгу)
        {
        }

        /// <summary>
        /// статья.КОСГУ yields "000" when the article code does not start with three digits. The
        /// concatenated result must still total 20 characters, or the chained constructor throws.
        /// </summary>
        [Obsolete]
        public КБК(string перваяЧастьКбк, string видРасхода, Статья статья)
            : this(перваяЧастьКбк + видРасхода + статья.КОСГУ)
        {
        }

        public virtual string Код { get; set; }

        public virtual string Название { get; set; }

        public virtual ТипКБК ТипКБК { get; set; }

        public virtual string ВидРасхода
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Код) || Код.Length != КБК_ДЛИНА)
                    return "";

                // For "12345678901234567890", После2016 gives "890" (characters 17–19) and До2016
                // gives "567" (characters 14–16).
                return ТипКБК == ТипКБК.После2016
                    ? Код.Substring(ПерваяЧастьКБК_Длина_После2016, ВИДРАСХОДА_ДЛИНА_ПОЛЯ)
                    : Код.Substring(ПерваяЧастьКБК_Длина_До2016, ВИДРАСХОДА_ДЛИНА_ПОЛЯ);
            }
        }

        public virtual void SetВидРасхода(string квр)
        {
            // Only the post-2016 layout can be edited. Null and lengths other than 3 are rejected
            // before Код is touched.
            if (ТипКБК != ТипКБК.После2016)
                throw new InvalidOperationException("до 2016 года не поддерживается КВР");

            if (квр.IsNull())
                throw new ArgumentNullException("квр");
            if (квр.Length != ВИДРАСХОДА_ДЛИНА_ПОЛЯ)
                throw new ArgumentException("квр");

            if (Код.IsNull() || Код.Length != КБК_ДЛИНА)
                Код = ZERO_КБК;

            // Substring(КБК_ДЛИНА) of a 20-character string is empty, so the result is the first
            // 17 characters followed by квр. For example, ZERO_КБК with "244" becomes seventeen
            // zeros then "244".
            Код = Код.Substring(0, ПерваяЧастьКБК_Длина_После2016)
                + квр
                + Код.Substring(КБК_ДЛИНА);
        }

        public virtual string КодКОСГУ
        {
            get
            {
                // КОСГУ is read only in the pre-2016 layout, from the last three characters.
                if (ТипКБК == ТипКБК.После2016)
                    return "";

                if (string.IsNullOrWhiteSpace(Код) || Код.Length != КБК_ДЛИНА)
                    return "";
                return Код.Substring(ПерваяЧастьКБК_Длина_После2016, КОСГУ_ДЛИНА_ПОЛЯ);
            }
        }

        public virtual string КодКОСГУИлиКВР
        {
            get
            {
                if (ТипКБК == ТипКБК.После2016)
                    return ВидРасхода;

                return КодКОСГУ;
            }
        }

        /// <summary>
        /// "Признак КБК, для которого есть детализация по видам расходов или по КОСГУ"
        /// </summary>
        public virtual bool ЕстьДетализация
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Код) || Код.Length != КБК_ДЛИНА)
                    return false;
                string перваяПоловинаКбк;
                switch (ТипКБК)
                {
                    case ТипКБК.До2016:
                        перваяПоловинаКбк = Код.Substring(0, ПерваяЧастьКБК_Длина_До2016);
                        break;
                    case ТипКБК.После2016:
                        перваяПоловинаКбк = Код.Substring(0, ПерваяЧастьКБК_Длина_После2016);
                        break;
                    default:
                        return false;
                }
                // True when the first part has any character other than '0'. Any ТипКБК value
                // besides the two handled cases yields false.
                return !перваяПоловинаКбк.All(c => c == '0');
            }
        }

        public virtual string TargetArticle
        {
            // Takes the ten characters at positions 7–16, the third group that SmartSplittedText
            // shows for После2016. It is null for a malformed Код.
            get { return Код?.Length == КБК_ДЛИНА ? Код.Substring(7, 10) : null; }
        }

        public virtual bool IsValid
        {
            get { return IsКодValid(Код); }
        }

        public static bool IsКодValid(string код)
        {
            // Only the length is checked, and a null код makes the lifted comparison false.
            return код?.Length == КБК_ДЛИНА;
        }

        /// <summary>
        /// "Признак того, что КБК НЕ содержит целевую статью расходов"
        /// </summary>
        public virtual bool TargetArticleIsEmpty
        {
            // A null TargetArticle is not equal to the literal, so a malformed Код gives false
            // here and null from TargetArticleOrNull.
            get { return TargetArticle == "0000000000"; }
        }

        public virtual string TargetArticleOrNull
        {
            get { return TargetArticle == "0000000000" ? null : TargetArticle; }
        }

        /// <summary>
        /// The copy keeps Код, Название and ТипКБК.
        /// </summary>
        public virtual КБК CreateCopy()
        {
            // The copy goes through the validating constructor, so copying a КБК whose Код is not
            // 20 characters throws.
            return new КБК(Код) { ТипКБК = ТипКБК, Название = Название };
        }

        /// <summary>
        /// Метод проверки объекта на корректность заполнения его полей
        /// </summary>
        /// <returns>Результат проверки</returns>
        public virtual ValidationResult Validate()
        {
            var result = new ValidationResult();

            // These problems are reported as warnings, not errors. Only whitespace between the
            // first and last non-space characters is flagged.
            if (Код == null || Код.Length != КБК_ДЛИНА)
            {
                result.AddWarningFormat("Код КБК должен состоять из {0} символов.", КБК_ДЛИНА);
            }
            else if (Код.Trim().Any(char.IsWhiteSpace))
            {
                result.AddWarning("Код КБК не должен содержать пробелы");
            }

            return result;
        }

        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Название))
            {
                return string.Format("{0} ({1})", Название, SmartSplittedText());
            }
            return string.Format("{0}", SmartSplittedText());
        }

        // РазбивкаПоЧастям таким образом, чтобы 
        // до 2016: раздел.подраздел + ПК и статья доходов + код вида расходов + остаток
        // после 2016: раздел.подраздел + ПК и статья(вид) расходов + код вида расходов + остаток
        private string SmartSplittedText()
        {
            // A malformed or null Код is returned unchanged, and ToString then formats it as is.
            if (string.IsNullOrWhiteSpace(Код) || Код.Length != КБК_ДЛИНА)
                return Код;

            if (ТипКБК == ТипКБК.До2016)
            {
                // "12345678901234567890" becomes "123 4567 8901234 567 890".
                return string.Format("{0} {1} {2} {3} {4}", 
                    Код.Substring(0, 3),
                    Код.Substring(3, 4),
                    Код.Substring(7, 7), 
                    Код.Substring(ПерваяЧастьКБК_Длина_До2016, 3),
                    Код.Substring(ПерваяЧастьКБК_Длина_После2016, 3));
            }

            // "12345678901234567890" becomes "123 4567 8901234567 890".
            return string.Format("{0} {1} {2} {3}",
                    Код.Substring(0, 3),
                    Код.Substring(3, 4),
                    Код.Substring(7, 10),
                    Код.Substring(ПерваяЧастьКБК_Длина_После2016, 3));
        }

        public static КБК CreateКбкСНулями()
        {
            return new КБК(ZERO_КБК) {Название = "Нулевой КБК", ТипКБК = ТипКБК.После2016};
        }
    }
}
