/*
 * Holds a delivery place with its KLADR code, GALLAVO identifiers and a country code. The backing
 * property КодСтраныНеРФ is null for the home country, so the home code is never stored.
 * IsEqualМестоПоставки and IsEqualКодКладр match by substring through IsStringsEqual. CreateCopy
 * builds a fresh instance from the stored values.
 */
namespace Costs.Domain.Закупки
{
    using System.Diagnostics.CodeAnalysis;
    using Mirivex.Clr;
    using Mirivex.Clr.Standard;
    using Mirivex.Domain;
    using Mirivex.Domain.Standard_1_2;



    public class МестоПоставкиИКодКладр : VersionedEntityImpl, ICopyFactory<МестоПоставкиИКодКладр>, IValidable
    {

        /// <summary>
        /// The stored value is the haystack, so the argument must occur inside it. For example, a
        /// stored "г. Москва, ул. Ленина" matches the argument "Москва", but the reverse does not.
        /// </summary>
        public virtual bool IsEqualМестоПоставки(string местоПоставки)
        {
            return IsStringsEqual(МестоПоставки, местоПоставки);
        }

        public virtual bool IsEqualКодКладр(string кодКладр)
        {
            return IsStringsEqual(КодКладр, кодКладр);
        }



        #region const

        /// <summary>
        /// This is the value КодСтраны returns while КодСтраныНеРФ is null.
        /// </summary>
        private readonly string _кодРФ = "643";

        #endregion



        #region Properties

        public virtual string МестоПоставки { get; set; }
        public virtual string КодКладр { get; set; }
        public virtual string GALLAVOGuid { get; set; }
        public virtual string GALLAVOAddress { get; set; }
        public virtual string КодСтраныНеРФ { get; set; }


        /// <summary>
        /// Example: set "112" and the getter returns "112". Set "643" afterwards and КодСтраныНеРФ
        /// becomes null, so the getter still returns "643".
        /// </summary>
        public virtual string КодСтраны
        {
            get
            {
                return КодСтраныНеРФ ?? _кодРФ;
            }

            set
            {
                // Setting the home code or null clears any earlier foreign code, so the getter
                // falls back to "643".
                if (value != _кодРФ)
                {
                    КодСтраныНеРФ = value;
                }
                else
                {
                    КодСтраныНеРФ = null;
                }
            }
        }

        public virtual bool IsValid
        {
            get
            {
                // A place counts as valid when any one of these fields is non-empty; GALLAVOAddress
                // alone is not enough.
                return !МестоПоставки.IsNullOrEmpty() || !КодКладр.IsNullOrEmpty() || !GALLAVOGuid.IsNullOrEmpty() || !КодСтраныНеРФ.IsNullOrEmpty();
            }
        }

        #endregion



        #region Public methods

        [ExcludeFromCodeCoverage]
        public override string ToString()
        {
            // Can return null when no place text is set.
            return МестоПоставки;
        }



        /// <summary>
        /// Copies КодСтраныНеРФ directly rather than going through the КодСтраны setter, so a null
        /// home-country value stays null.
        /// </summary>
        public virtual МестоПоставкиИКодКладр CreateCopy()
        {
            return new МестоПоставкиИКодКладр
            {
                МестоПоставки = МестоПоставки, 
                КодКладр = КодКладр, 
                GALLAVOGuid = GALLAVOGuid, 
                КодСтраныНеРФ = КодСтраныНеРФ
            };
        }

        public virtual ValidationResult Validate()
        {
            return new ValidationResult();
        }

        #endregion



        #region private

        /// <summary>
        /// Returns false if either side is null or empty. Otherwise it tests whether b occurs in a,
        /// using invariant-culture comparison.
        /// </summary>
        private bool IsStringsEqual(string a, string b)
        {
            if (!a.IsNullOrEmpty() && !b.IsNullOrEmpty())
                return a.IndexOf(b, System.StringComparison.InvariantCulture) != -1;

            return false;
        }

        #endregion
    }
}
