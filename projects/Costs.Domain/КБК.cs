/*
 * Models a 20-character budget classification code and reads or rewrites fields at fixed positions
 * in it. ТипКБК decides how the code is read. For После2016, which the constructor sets by
 * default, the last three characters are ВидРасхода and the first 17 decide whether there is
 * detail. For До2016, the same last three characters are returned as КодКОСГУ. Most accessors
 * first check that Код is exactly 20 characters and return an empty string, null or false if it is
 * not, while the string constructor and SetВидРасхода enforce or restore that length.
 */
using System;
using System.Linq;

using Costs.Domain;

using Mirivex.Domain;              // VersionedEntityImpl, IValidable
using Mirivex.Clr.Standard;    // ValidationResult
using Mirivex.Domain.Standard_1_2; // ICopyFactory


namespace Costs.Domain
{
    /// <summary> КБК. </summary>

    [Description("КБК")]
    public class КБК: VersionedEntityImpl, IValidable, ICopyFactory<КБК>
    {
        /// <summary> Код КБК. </summary>
        public virtual   string Код { get; set; }
        /// <summary>
        /// Every positional field below assumes a code of exactly this length.
        /// </summary>
        public  const    int    КБК_ДЛИНА      = 20;

        /// <summary> Название КБК. </summary>
        public virtual   string Название { get; set; }
        public  const    int    КБК_ГОД2016 = 2016;

        /// <summary> Тип КБК. </summary>
        public virtual              ТипКБК ТипКБК { get; set; }

        public const    int ВИДРАСХОДА_ДЛИНА_ПОЛЯ = 3; 

        /// <summary> Поле ВидРасхода для КБК после 2016. </summary>
        public virtual   string ВидРасхода
        {
            get { return GetВидРасхода(Код); }
        }

        /// <summary> Поле ВидРасхода для КБК после 2016. </summary>
        public static string GetВидРасхода(string код)
        {
            // Only blankness and length are checked here, so a 20-character code containing spaces
            // still yields a slice.
            if (String.IsNullOrWhiteSpace(код) || код.Length != КБК_ДЛИНА)
            {
                return "";
            }

            // Indices 17 to 19, the last three characters: for 12345678901234567890 this returns
            // 890.
            return код.Substring(ПерваяЧастьКБК_Длина_После2016, ВИДРАСХОДА_ДЛИНА_ПОЛЯ);
        }

        /// <summary>
        /// Устанавливает код вида расходов в коде КБК.
        /// КБК - 20 знаков.
        /// 
        /// Код вида расходов - последние 3 знака первой части КБК.
        /// Эти знаки указываются соответственно виду расхода.
        /// </summary>
        /// <param name="квр"></param>
        public virtual void SetВидРасхода(string квр)
        {
            // Checked before the argument checks, so a До2016 code throws
            // InvalidOperationException even when квр is null.
            if (ТипКБК != ТипКБК.После2016)
            {
                throw new InvalidOperationException("до 2016 года не поддерживается КВР");
            }

            if (квр == null)
            {
                throw new ArgumentNullException("квр");
            }

            // квр must be exactly three characters; null and a wrong length throw different
            // exception types.
            if (квр.Length != 3)
            {
                throw new ArgumentException("квр");
            }

            // A missing or malformed code is first replaced by twenty zeros, so the result always
            // has 20 characters.
            if (Код == null || Код.Length != КБК_ДЛИНА)
            {
                Код = КБК.ZERO_КБК;
            }

            // Keeps the first 17 characters and appends квр; Substring(КБК_ДЛИНА) is empty for a
            // 20-character code, so ZERO_КБК with 123 becomes seventeen zeros followed by 123.
            Код = Код.Substring(0, ПерваяЧастьКБК_Длина_После2016) + квр + Код.Substring(КБК_ДЛИНА);
        }

        public const int КОСГУ_ДЛИНА_ПОЛЯ = 3;
        public virtual string КодКОСГУ
        {
            get 
            {
                // For После2016 codes the last three characters are the expense kind, so no КОСГУ
                // is reported.
                if (ТипКБК == ТипКБК.После2016) return "";

                if (String.IsNullOrWhiteSpace(Код) || Код.Length != КБК_ДЛИНА)
                {
                    return "";
                }

                // Reads the same three characters at index 17 that ВидРасхода reads.
                return Код.Substring(ПерваяЧастьКБК_Длина_После2016, КОСГУ_ДЛИНА_ПОЛЯ);
            }
        }

        /// <summary>
        /// Код косгу или ВР в зависимости от типа этого кбк
        /// </summary>
        public virtual string КодКОСГУИлиКВР
        {
            get
            {
                // Both branches read the last three characters of a valid code; they differ only
                // in which type gets an empty string.
                if (ТипКБК == ТипКБК.После2016) return ВидРасхода;
                
                return КодКОСГУ;
            }
        }

        public const int ПерваяЧастьКБК_Длина_После2016 = 17;   // длина первой части КБК и соответственно начала кода Статьи, начиная с 2016 года
        public const int ПерваяЧастьКБК_Длина_До2016    = 14;   // длина первой части КБК и соответственно начала кода Статьи, до 2016 года

        public virtual bool ЕстьДетализация
        {
            get
            {
                if (String.IsNullOrWhiteSpace(Код) || Код.Length != КБК_ДЛИНА) { return false; }
                    
                string kod2016;
                switch (ТипКБК)
                {
                    case Costs.Domain.ТипКБК.До2016:
                        return false;
                    case Costs.Domain.ТипКБК.После2016:
                        kod2016 = Код.Substring(0, КБК.ПерваяЧастьКБК_Длина_После2016);
                        break;
                    // Any other ТипКБК value counts as having no detail.
                    default:
                        return false;
                };

                // True when any of the first 17 characters is not '0'; ZERO_КБК therefore has no
                // detail.
                return !kod2016.All(c => c == '0');
            }
        }

        public virtual string TargetArticle => КБК.GetTargetArticle(Код);

        public static string GetTargetArticle(string код)
        {
            if (!КБК.IsКодValid(код))
            {
                return null;
            }

            // Ten characters at indices 7 to 16, the same group SmartSplittedText shows third: for
            // 12345678901234567890 this is 8901234567.
            return код.Substring(7, 10);
        }
        
        public virtual bool IsValid => IsКодValid(Код);

        /// <summary>
        /// Unlike GetВидРасхода and the string constructor, this also rejects codes that contain
        /// any whitespace.
        /// </summary>
        public static bool IsКодValid(string код)
        {
            if (string.IsNullOrEmpty(код))
            {
                return false;
            }

            if (код.Length != КБК.КБК_ДЛИНА)
            {
                return false;
            }

            if (код.Any(Char.IsWhiteSpace))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// An invalid code makes TargetArticle null, so this is false, and TargetArticleOrNull
        /// returns null both for invalid codes and for all-zero articles.
        /// </summary>
        public virtual bool TargetArticleIsEmpty => TargetArticle == "0000000000";

        public virtual string TargetArticleOrNull => 
            TargetArticle == "0000000000" ? null : TargetArticle;

        /// <summary> Конструктор. </summary>
        public КБК()
        {
            // Every КБК starts as После2016; CreateCopy and CreateКбкСНулями still set the type
            // explicitly.
            ТипКБК = ТипКБК.После2016;
        }

        /// <summary> Конструктор. </summary>
        ///<param name="код"></param>
        public КБК(string код) : this()
        {
            // Rejects blank codes and any length other than 20, but not interior spaces; Validate
            // reports those.
            if (String.IsNullOrWhiteSpace(код) || код.Length != КБК_ДЛИНА)
            {
                throw new ArgumentOutOfRangeException();
            }
            Код = код;
        }

        /// <summary> Конструктор. </summary>
        ///<param name="перваяЧастьКбк"></param>
        ///<param name="видРасхода"></param>
        ///<param name="статья"></param>
        [Obsolete]
        public КБК(string перваяЧастьКбк, string видРасхода, Статья статья)
            : this(перваяЧастьКбк + видРасхода + статья.КОСГУ)
        { }

        /// <summary> Создать копию. </summary>
        public virtual КБК CreateCopy() { return new КБК(Код) { ТипКБК = ТипКБК, Название = Название }; }

        /// <summary> Проверить корректность. </summary>
        public virtual ValidationResult Validate()
        {
            var res = new ValidationResult();

            // The null-conditional makes a null code fail the length check, and the whitespace
            // check runs only when the length is right, so at most one error is added.
            if (Код?.Length != КБК.КБК_ДЛИНА)
            {
                res.AddError(
                    string.Format("Код КБК должен состоять из {0} символов.",
                                  КБК.КБК_ДЛИНА));
            } else if (Код.Any(Char.IsWhiteSpace))
            {
                res.AddError("Код КБК не должен содержать пробелы");
            }

            return res;
        }

        /// <summary> Приведение к строке. </summary>
        public override string ToString()
        {
            if(!String.IsNullOrEmpty(Название))
            {
                // With Название set, the result is Название followed by the split code in
                // parentheses.
                return String.Format("{0} ({1})", Название, SmartSplittedText());
            }
            return String.Format("{0}", SmartSplittedText());

        }

        private string SmartSplittedText()
        {
            if (String.IsNullOrWhiteSpace(Код) || Код.Length != КБК.КБК_ДЛИНА)
            {
                // A malformed code is returned unchanged, which may be null.
                return Код;
            }
            if (ТипКБК == ТипКБК.До2016)
            {
                return "КБК до 2016 г " + Код;
            }
            // Groups of 3, 4, 10 and 3 characters: 12345678901234567890 becomes 123 4567
            // 8901234567 890.
            return String.Format("{0} {1} {2} {3}",
                                Код.Substring(0, 3),
                                Код.Substring(3, 4),
                                Код.Substring(7, 10),
                                Код.Substring(ПерваяЧастьКБК_Длина_После2016, 3));
        }


        /// <summary>
        /// Base used by SetВидРасхода when the current code is unusable, and by CreateКбкСНулями.
        /// </summary>
        public const string ZERO_КБК = "00000000000000000000";

        /// <summary>
        /// Создание нулевого кбк
        /// </summary>
        public static КБК CreateКбкСНулями()
        {
            return new КБК(КБК.ZERO_КБК)
            {
                Название = "Нулевой КБК",
                ТипКБК = ТипКБК.После2016
            };
        }

        public virtual string GetВидРасходаДо2016()
        {
            // Reads three characters at index 14 without checking ТипКБК. A null code gives null,
            // and a code shorter than 17 characters makes Substring throw
            // ArgumentOutOfRangeException.
            return this.Код?.Substring(КБК.ПерваяЧастьКБК_Длина_До2016, 3);
        }
    }
}
