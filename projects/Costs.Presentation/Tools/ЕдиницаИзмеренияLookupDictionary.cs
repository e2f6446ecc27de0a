/*
 * Adapts a lookup dictionary of ЕдиницаИзмеренияTreeElementBase into one of ЕдиницаИзмерения.
 * RunChoose converts the preselected unit to a tree element, runs the inner chooser, then converts
 * the chosen element back, using a helper built from the OkeiService.
 */
using Mirivex.UICommon;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Tools
{
    public class ЕдиницаИзмеренияLookupDictionary : ILookupDictionary<ЕдиницаИзмерения>
    {
        private readonly ILookupDictionary<ЕдиницаИзмеренияTreeElementBase> dictionary;
        private readonly ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper;

        public ЕдиницаИзмеренияLookupDictionary(ILookupDictionary<ЕдиницаИзмеренияTreeElementBase> dictionary, OkeiService okeiService)
        {
            this.dictionary = dictionary;
            this._единицаИзмеренияЛекарстваHelper = new ЕдиницаИзмеренияЛекарстваHelper(okeiService);
        }

      public void Dispose()
      {
        // Disposing the adapter disposes the wrapped dictionary, so the adapter owns it.
        dictionary.Dispose();
      }

      public ЕдиницаИзмерения RunChoose(ЕдиницаИзмерения defaultChoosedEntity)
        {
            var treeElement = dictionary.RunChoose(_единицаИзмеренияЛекарстваHelper.ЕдиницаИзмеренияToTreeElement(defaultChoosedEntity));
            var result = _единицаИзмеренияЛекарстваHelper.TreeElementToЕдиницаИзмерения(treeElement);
            return result;
        }
    }
}
