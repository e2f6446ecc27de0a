/*
 * Shows the ОКВЭД2 classifier from a searchable directory in the shared classifier view. It builds
 * one ОКВЭДRow per element and sets the first column's tooltip. The GetData override only forwards
 * to the base.
 */
using Costs.Decree.Dictionary.Interfaces;
using Costs.Tools.Core.ReadonlyСправочники;
using System.Collections.Generic;
using Mirivex.Controls;

namespace Costs.Tools
{
    public partial class ОКВЭД2View : КлассификаторView
    {
        public ОКВЭД2View(ISearchableСправочник warehouse) : 
            base("ОКВЭД2",
                warehouse)
        {
            InitializeComponent();

            FirstColumnTooltip = "Код ОКВЭД2 (с изменениями 17/2018)";
        }

        protected sealed override КлассификаторRow CreateКлассификаторRow(string id, string parentId, IЭлементСправочника element)
        {
            return new ОКВЭДRow(id, parentId, element);
        }

        protected sealed override List<КлассификаторRow> GetData()
        {
            return base.GetData();
        }
    }

    /// <summary>
    /// Adds no columns of its own and passes an empty string as the base row's last argument.
    /// </summary>
    public class ОКВЭДRow : КлассификаторView.КлассификаторRow 
    {
        public ОКВЭДRow(string id, string parentId, IЭлементСправочника элементКлассификатора) : 
            base(id, parentId, элементКлассификатора, "")
        {
        }
    }
}
