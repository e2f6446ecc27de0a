/*
 * Stores a delivery place as free text, a КЛАДР code, GALLAVO identifiers and an optional
 * non-Russian country code. TryMerge fills a missing or different place or code from another
 * instance when the other field already matches. The match is a one-way substring test that treats
 * any empty value as not matching.
 */
using System;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr;

namespace Costs.Domain.Закупки {
    /// <summary>
    /// Место поставки и код кладр
    /// </summary>
    public class МестоПоставкиИКодКладр : VersionedEntityImpl, ICopyFactory<МестоПоставкиИКодКладр>, IValidable {

        /// <summary>
        /// Место поставки
        /// </summary>
        public virtual string МестоПоставки { get; set; }

        /// <summary>
        /// Код кладр
        /// </summary>
        public virtual string КодКладр { get; set; }
        /// <summary>
        /// Guid корректируемого адресного объекта ФИАС
        /// </summary>
        public virtual string GALLAVOGuid { get; set; }
        public virtual string GALLAVOAddress { get; set; }
        public virtual string КодСтраныНеРФ { get; set; }

        /// <summary>
        /// Код страны места поставки по ОКСМ: код иной страны, если он указан, иначе код России.
        /// </summary>
        public virtual string КодСтраны => КодСтраныНеРФ.IsNullOrEmpty() ? "643" : КодСтраныНеРФ;

        /// <summary>
        /// Укаазано хотя бы одно из полей этой сущности, а если точнее место поставки, кладр или garguid
        /// </summary>
        public virtual bool IsValid {
            // GALLAVOAddress and КодСтраныНеРФ don't count toward validity.
            get { return !МестоПоставки.IsNullOrEmpty() || !КодКладр.IsNullOrEmpty() || !GALLAVOGuid.IsNullOrEmpty(); }
        }

        /// <summary>
        /// Both merges always run, in this order, so a place filled by the first step affects the
        /// place comparison in the second. For example, this {Место="Москва", Кладр=null} with src
        /// {"Москва", "77"}: the first step fails because the code is empty, and the second copies
        /// "77" and returns true.
        /// </summary>
        public virtual bool TryMerge(МестоПоставкиИКодКладр src) {
            var st = TryMergeМестоПоставки(src);
            var kl = TryMergeКодКладр(src);
            return st || kl;
        }

        public virtual bool IsEqualМестоПоставки(string местоПоставки) {
            return IsStringsEqual(МестоПоставки, местоПоставки);
        }

        public virtual bool IsEqualКодКладр(string кодКладр) {
            return IsStringsEqual(КодКладр, кодКладр);
        }

        /// <summary>
        /// GALLAVOGuid is not copied.
        /// </summary>
        public virtual МестоПоставкиИКодКладр CreateCopy() {
            // GALLAVOAddress and КодСтраныНеРФ are not carried over either.
            return new МестоПоставкиИКодКладр {
                МестоПоставки = МестоПоставки,
                КодКладр = КодКладр
            };
        }

        /// <summary>
        /// This returns true when the codes match and the places already match or the place was
        /// taken from src. It returns false when the codes don't match or src has no place.
        /// </summary>
        private bool TryMergeМестоПоставки(МестоПоставкиИКодКладр src) {
            if (IsStringsEqual(КодКладр, src.КодКладр)) {
                if (IsStringsEqual(МестоПоставки, src.МестоПоставки)) {
                    return true;
                }
                if (src.МестоПоставки.IsNullOrEmpty()) {
                    return false;
                }
                МестоПоставки = src.МестоПоставки;
                return true;
            }
            return false;
        }

        private bool TryMergeКодКладр(МестоПоставкиИКодКладр src) {
            if (IsStringsEqual(МестоПоставки, src.МестоПоставки)) {
                if (IsStringsEqual(КодКладр, src.КодКладр)) {
                    return true;
                }
                if (src.КодКладр.IsNullOrEmpty()) {
                    return false;
                }
                КодКладр = src.КодКладр;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The result is true only when both values are non-empty and b occurs in a under
        /// culture-aware invariant comparison. The test is one-way: a="Москва, ул. Ленина",
        /// b="Москва" matches, but swapping them does not. Any null or empty argument gives false.
        /// </summary>
        private bool IsStringsEqual(string a, string b) {
            if (!a.IsNullOrEmpty() && !b.IsNullOrEmpty()) {
                return !(a.IndexOf(b, StringComparison.InvariantCulture) == -1);
            }
            if (a.IsNullOrEmpty()) {
                if (b.IsNullOrEmpty()) {
                    return false;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// This always returns a new, empty result, so the place adds no validation errors.
        /// </summary>
        public virtual Mirivex.Clr.Standard.ValidationResult Validate() {
            return new Mirivex.Clr.Standard.ValidationResult();
        }
    }
}
