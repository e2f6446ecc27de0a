/*
 * Shows the КЛАДР regions directory as a classifier view. Its rows add region code and postal
 * index columns next to the Регион column.
 */
using Costs.Decree.Dictionary.Interfaces;
using Costs.Tools.Core.ReadonlyСправочники;

namespace Costs.Tools
{
    public partial class РегионыКЛАДРView : КлассификаторView
    {
        public РегионыКЛАДРView(ISearchableСправочник warehouse) : base("КЛАДР", warehouse)
        {
            InitializeComponent();

            // Both extra columns are bound to РегионКЛАДРRow properties and are 120 pixels wide.
            Columns<РегионКЛАДРRow>()
                .Add("Код региона", z => z.КодРегиона).Width(120)
                .Add("Почтовый индекс", z => z.ПочтовыйИндекс).Width(120);
            
            FirstColumnCaption = "Регион";
        }

        /// <summary>
        /// Supplies РегионКЛАДРRow, so the two extra columns have properties to bind to.
        /// </summary>
        protected override КлассификаторRow CreateКлассификаторRow(string id, string parentId, IЭлементСправочника element)
        {
            return new РегионКЛАДРRow(id, parentId, element);
        }

        private class РегионКЛАДРRow : КлассификаторRow
        {
            public string КодРегиона { get; private set; }

            public string ПочтовыйИндекс { get; private set; }

            public РегионКЛАДРRow(string id, string parentId, IЭлементСправочника element) : base(id, parentId, element, "")
            {
                // Elements that are not РегионКЛАДР leave both values null, so their cells stay
                // empty.
                if (element is Domain.ReadonlyСправочники.РегионКЛАДР регионКЛАДР)
                {
                    КодРегиона = регионКЛАДР.КодРегиона;
                    ПочтовыйИндекс = регионКЛАДР.ПочтовыйИндекс;
                }
            }

            /// <summary>
            /// The detail text is the element's description alone.
            /// </summary>
            protected override string GetКлассификаторHtmlText()
            {
                var dictElement = Элемент;
                return dictElement.Описание;
            }
        }
    }
}
