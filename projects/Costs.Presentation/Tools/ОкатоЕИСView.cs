/*
 * Shows the ОКАТО classifier with two extra columns, level and ОКТМО, filled from each element.
 * Rows copy these values only when the element is an ОкатоЕИС; for any other element both columns
 * stay null.
 */
using Costs.Tools.Core.ReadonlyСправочники;
using System.Collections.Generic;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr.Standard;

namespace Costs.Tools
{
    public partial class ОкатоЕИСView : КлассификаторView
    {
        public ОкатоЕИСView(ISearchableСправочник warehouse) : 
            base("ОКАТО",
                warehouse)
        {
            InitializeComponent();

            // The added columns take widths 180 and 70 and read the ОкатоЕИСRow properties, which
            // match the rows CreateКлассификаторRow builds.
            Columns<ОкатоЕИСRow>()
                .Add("Уровень", z => z.Уровень).Width(180)
                .Add("ОКТМО", z => z.ОКТМО).Width(70);

            FirstColumnCaption = "ОКАТО";
        }

        protected sealed override КлассификаторRow CreateКлассификаторRow(string id, string parentId, IЭлементСправочника element)
        {
            return new ОкатоЕИСRow(id, parentId, element);
        }

        /// <summary>
        /// Only forwards to the base, and sealing stops subclasses from changing the data source.
        /// </summary>
        protected sealed override List<КлассификаторRow> GetData()
        {
            return base.GetData();
        }
    }

    public class ОкатоЕИСRow : КлассификаторView.КлассификаторRow 
    {
        public string Уровень { get; set; }
        public string ОКТМО { get; set; }

        public ОкатоЕИСRow(string id, string parentId, IЭлементСправочника элементКлассификатора) : 
            base(id, parentId, элементКлассификатора, "")
        {
            if (элементКлассификатора is ОкатоЕИС окато)
            {
                // GetDescription turns the level enum into the text shown in the column.
                Уровень = окато.УровеньОКАТО.GetDescription();
                ОКТМО = окато.ОКТМО;
            }
        }
    }
}
