/*
 * Writes the drug change reason block for a drug only when both its reason code and its reason
 * object are present; otherwise it writes nothing. The reason object's flags decide whether
 * placeholder children for a comment or request number and for a drug reference follow the code.
 */
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    internal class DrugChangeInfoGenerator
    {
        private readonly XmlConstructor _constructor;

        public DrugChangeInfoGenerator(XmlConstructor xmlConstructor)
        {
            _constructor = xmlConstructor;
        }

        public void GenerateWithRoot(string elementName, ЛекарственныйПрепаратBase лекарство)
        {
            // Both values are needed: the code becomes the reason value, and the reason object
            // supplies the flags read below. If either is missing, the whole element is skipped.
            if (string.IsNullOrEmpty(лекарство.ПричинаИзмененияCode) || лекарство.ПричинаИзменения is null)
                return;
            using (_constructor.AutoTag(elementName))
            {
                using (_constructor.AutoTag("drugChangeReason", baseXsdNs: "http://zakupki.gov.ru/oos/base/1"))
                    _constructor.NodeValue("code", лекарство.ПричинаИзмененияCode);
                if (лекарство.ПричинаИзменения.MustSpecifyCommentOrRequestNumber)
                {
                    // A fixed dash is written whenever the reason demands this child; no real
                    // comment or number is taken from the drug.
                    _constructor.NodeValue("commentOrRequestNumber", "-");
                }
                if (лекарство.ПричинаИзменения.MustSpecifyDrugRef)
                {
                    _constructor.NodeValue("drugRef", "-");
                }
            }
        }
    }
}
