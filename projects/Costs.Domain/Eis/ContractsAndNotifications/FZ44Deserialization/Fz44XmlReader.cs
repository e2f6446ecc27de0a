/*
 * Provides shared helpers for reader classes built on it: invariant-culture number parsing,
 * mapping of XML reference objects to domain values, and warning and error reporting. All
 * reporting goes to one ValidationResult held in a protected field. InitNewMerge replaces that
 * result with a fresh one and stores tzMsk, so it belongs before each new merge to keep messages
 * from earlier runs out. Unit-of-measure helpers look up names by code through the OkeiService
 * passed to the constructor.
 */
using System;
using System.Xml.Serialization;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Eis.Scheme.Fz44;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr.Standard;
using System.Globalization;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public class Fz44XmlReader
    {
        /// <summary>
        /// Set only through InitNewMerge in this class.
        /// </summary>
        protected int? tzMsk;
        protected ValidationResult validationResult = new ValidationResult();
        protected readonly OkeiService ke;

        public Fz44XmlReader(OkeiService okeiService)
        {
            this.ke = okeiService;
        }

        protected void Warn(string msg)
        {
            validationResult.AddWarning(msg);
        }

        protected T WarnReturnDefault<T>(string msg)
        {
            // default(T) is null for reference and nullable types and zero for numbers, so callers
            // get that value after the warning is logged.
            return WarnReturn<T>(msg, default(T));
        }

        protected T WarnReturn<T>(string msg, T v)
        {
            Warn(msg);
            return v;
        }

        protected static int? TryParseInt32(string s)
        {
            if (string.IsNullOrEmpty(s))
                return null;

            // NumberStyles.Integer allows surrounding whitespace and a leading sign, so " -5 "
            // gives -5, while "12.5" or a value beyond Int32 range gives null.
            if (Int32.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value))
                return value;

            return null;
        }

        protected void InitNewMerge(int? tzMsk)
        {
            validationResult = new ValidationResult();
            this.tzMsk = tzMsk;
        }

        protected КлассификаторКода GetКлассификаторКода(ItemChoiceType19 itemElementName)
        {
            switch (itemElementName)
            {
                case ItemChoiceType19.KOSGUCode: return КлассификаторКода.КОСГУ;
                case ItemChoiceType19.KVRCode: return КлассификаторКода.КВР;
                case ItemChoiceType19.KESRCode: return КлассификаторКода.КЭСР;
                // Any other choice falls back to КОСГУ rather than failing.
                default: return КлассификаторКода.КОСГУ;
            }
        }

        /// <summary>
        /// A code the service cannot find still yields a unit, with a null name, because of the
        /// null-conditional access; the three overloads below behave the same way.
        /// </summary>
        protected ЕдиницаИзмерения GetЕдиницаИзмеренияContractOkeiNewType(OKEIRef okei)
        {
            if (okei == null)
                return null;
            else
                return new ЕдиницаИзмерения(okei.code, ke.FindЕдиницаИзмерения(okei.code)?.Наименование);
        }

        protected ЕдиницаИзмерения GetЕдиницаИзмеренияContractOkei(zfcs_contractOKEIType okei)
        {
            if (okei == null)
                return null;
            else
                return new ЕдиницаИзмерения(okei.code, ke.FindЕдиницаИзмерения(okei.code)?.Наименование);
        }

        protected ЕдиницаИзмерения GetЕдиницаИзмеренияOkeiRef(zfcs_OKEIRef okei)
        {
            if (okei == null)
                return null;
            else
                return new ЕдиницаИзмерения(okei.code, ke.FindЕдиницаИзмерения(okei.code)?.Наименование);
        }

        protected ЕдиницаИзмерения GetЕдиницаИзмеренияOkeiRef(OKEIRef okei)
        {
            if (okei == null)
                return null;
            else
                return new ЕдиницаИзмерения(okei.code, ke.FindЕдиницаИзмерения(okei.code)?.Наименование);
        }

        public static ГосударствоПоставщика GetГосударствоByОКСМ(string code)
        {
            // Accepts the numeric, three-letter and two-letter form of each code in any letter
            // case, so "by" maps to Belarus. A null code throws before the switch is reached.
            switch (code.ToUpperInvariant())
            {
                case "643":
                case "RUS":
                case "RU": return ГосударствоПоставщика.РоссийскаяФедерация;
                case "112":
                case "BLR":
                case "BY": return ГосударствоПоставщика.РеспубликаБеларусь;
                case "398":
                case "KAZ":
                case "KZ": return ГосударствоПоставщика.РеспубликаКазахстан;
                default: return ГосударствоПоставщика.Другое;
            }
        }

        /// <summary>
        /// Any exception, not only parse errors, is recorded as an error with its message. failCase
        /// runs only then, so a fallback is not evaluated on success.
        /// </summary>
        protected T TryMethod<T>(Func<T> method, Func<T> failCase)
        {
            try
            {
                return method();
            }
            catch (Exception e)
            {
                validationResult.AddError(e.Message);
                return failCase();
            }
        }

        protected bool TryParseDecimal(string value, out decimal result)
        {
            // NumberStyles.Number allows thousands separators and a decimal point under the
            // invariant culture, so "1,234.50" parses to 1234.50.
            return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out result);
        }

        protected string GetОКПД(zfcs_OKPDRef okpd)
        {
            if (okpd == null)
                return null;

            return okpd.code;
        }

        protected string GetОКПД(OKPD2Ref okpd)
        {
            if (okpd == null)
                return null;

            return okpd.OKPDCode;
        }

        protected string GetКТРУ(zfcs_KTRURef ktru)
        {
            if (ktru == null)
                return null;

            return ktru.code;
        }

        protected string GetКТРУ(KTRURef ktru)
        {
            if (ktru == null)
                return null;

            return ktru.code;
        }

        protected static decimal ParseAmount(string str)
        {
            // Unlike TryParseAmount, this throws on null or malformed input; wrapped in TryMethod,
            // that becomes a recorded error.
            return Decimal.Parse(str, NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        protected static decimal? TryParseAmount(string str)
        {
            // Returns null both for null and for malformed text, so callers cannot tell the two
            // apart.
            if (Decimal.TryParse(str, NumberStyles.Number, CultureInfo.InvariantCulture, out var result))
                return result;

            return null;
        }

        protected bool CheckCurrency(zfcs_currencyRef currencyRef, bool error)
        { // https://zakupki.gov.ru/epz/codeslist/currency
            // A missing currency counts as roubles.
            if (currencyRef == null)
                return true;

            // The comparison is case-sensitive, so "rub" is rejected. The error flag chooses
            // whether the mismatch is recorded as an error or a warning, and false is returned
            // either way.
            if (currencyRef.code != "RUB")
            {
                if (error)
                    validationResult.AddError("Валюта {0} не поддерживается.", currencyRef.code);
                else
                    validationResult.AddWarningFormat("Валюта {0} не поддерживается.", currencyRef.code);
                return false;
            }

            return true;
        }
    }
}
