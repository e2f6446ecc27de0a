/*
 * Extension methods that write classifier codes through XmlConstructor as a wrapper element with a
 * code child, plus a nested OKPD2 refinement for KTRU. Each returns the same constructor so calls
 * can be chained, and each closes what it opens, so the current position is unchanged afterwards.
 */
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    internal static class NsiGeneratorExtensions
    {
        /// <summary>
        /// Writes nothing for a null unit. The code goes through "{0:000}", which pads a numeric
        /// code to at least three digits: 6 becomes 006, 1000 stays 1000.
        /// </summary>
        public static XmlConstructor OKEI(
            this XmlConstructor constructor,
            ЕдиницаИзмерения единицаИзмерения,
            string baseTag = "OKEI",
            string ns = "http://zakupki.gov.ru/oos/types/1",
            bool newNs = false)
            {
            if (единицаИзмерения == null) return constructor;

            // With newNs the tag and the code each get a fixed namespace and the ns argument is
            // ignored; otherwise the tag uses the current default namespace and only the code uses
            // ns.
            if (newNs)
            {
                constructor
                    .OpenTag(baseTag, "http://zakupki.gov.ru/oos/common/1")
                    .NodeValue("code", string.Format("{0:000}", единицаИзмерения.КодОКЕИ), "http://zakupki.gov.ru/oos/base/1")
                    .CloseTag();
            }
            else
            {
                constructor
                    .OpenTag(baseTag)
                    .NodeValue("code", string.Format("{0:000}", единицаИзмерения.КодОКЕИ), ns)
                    .CloseTag();
            }
            return constructor;
        }


        #region ОКПД*
        /// <summary>
        /// Only picks the wrapper name; OKPD and OKPD2 both write the code value unchanged in the
        /// default namespace.
        /// </summary>
        public static XmlConstructor ОКПД(this XmlConstructor constructor, string кодОкпд, bool использоватьОКПД2)
        {
            if (использоватьОКПД2)
            {
                constructor.OKPD2(кодОкпд);
            }
            else
            {
                constructor.OKPD(кодОкпд);
            }
            return constructor;
        }

        public static XmlConstructor OKPD(this XmlConstructor constructor, string кодОкпд)
        {
            constructor
                .OpenTag("OKPD")
                .NodeValue("code", кодОкпд)
                .CloseTag();
            return constructor;
        }

        public static XmlConstructor OKPD2(this XmlConstructor constructor, string окпд)
        {
            constructor
                .OpenTag("OKPD2")
                .NodeValue("code", окпд)
                .CloseTag();
            return constructor;
        }
        #endregion

        public static XmlConstructor KTRU(
            this XmlConstructor constructor,
            string ktru,
            string уточнениеОКПД2 = null)
        {
            // AutoTag closes KTRU when the using block ends, even if a child write throws; the
            // OKPD2 child appears only for a non-empty refinement.
            using (constructor.AutoTag("KTRU"))
            {
                constructor.NodeValue("code", ktru);
                if (!string.IsNullOrEmpty(уточнениеОКПД2))
                {
                    using (constructor.AutoTag("OKPD2"))
                    {
                        constructor.NodeValue("code", уточнениеОКПД2);
                    }
                }
            }

            return constructor;
        }
    }
}
