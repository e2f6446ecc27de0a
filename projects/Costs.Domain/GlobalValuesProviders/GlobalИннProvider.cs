/*
 * Reports the ИНН of the current license as a value named "inn", passed through Maybe.With from
 * the shared license-info provider on each call, with one lazily created instance.
 */
using Costs.Licensing;
using Mirivex.Clr;

namespace Costs.GlobalValuesProviders
{
    public class GlobalИннProvider : Mirivex.Clr.IValueProvider<object, string>
    {
        static GlobalИннProvider instance;

        public static GlobalИннProvider GetInstance()
        {
            // Created on first request, then the same instance is returned.
            if (instance == null)
            {
                instance = new GlobalИннProvider();
            }
            return instance;
        }

        public string GetValue()
        {
            // Nothing is cached, so each call reflects the license info current at that moment.
            return Maybe.With(GlobalLicenseInfoProvider.GetInstance().GetValue(),
                    (LicenseInfo x) => x.License,
                    (License x) => x.ИНН);
        }

        public string GetName()
        {
            return "inn";
        }

        /// <summary>
        /// Needs no setup; the argument is ignored.
        /// </summary>
        public void Init(object valueProvider)
        { }
    }
}
