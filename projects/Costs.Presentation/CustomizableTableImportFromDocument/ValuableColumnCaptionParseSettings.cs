/*
 * Describes one expected column caption, its cell type, the parser for its text and where it sits
 * in the source table. Only ColumnIndex and IndexInsideColumn go into JSON, and Deserialize fills
 * an existing instance, so a saved string restores positions without touching caption, type or
 * parser.
 */
namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    using Newtonsoft.Json;

    internal class ValuableColumnCaptionParseSettings: IColumnHeader
    {
        public ValuableColumnCaptionParseSettings(string caption, ТипЯчейки типЯчейки, ICellTextParser cellTextParser = null)
        {
            this.Caption = caption;
            this.CellTextParser = cellTextParser ?? new TakeTextCellTextParser();
            this.ТипЯчейки = типЯчейки;
        }

        [JsonIgnore]
        public string Caption { get; }

        /// <summary>
        /// -1 means not yet placed; TableParser never visits a cell index of -1.
        /// </summary>
        public int ColumnIndex { get; set; } = -1;
        public int IndexInsideColumn { get; set; } = -1;

        [JsonIgnore]
        public ТипЯчейки ТипЯчейки { get; }

        [JsonIgnore]
        public ICellTextParser CellTextParser { get; }

        [JsonIgnore]
        public System.Collections.Generic.List<IPostProcessColumnAction> PostProcessColumnActions { get; } = new System.Collections.Generic.List<IPostProcessColumnAction>();

        public string Serialize()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void Deserialize(string value)
        {
            JsonConvert.PopulateObject(value, this);
        }

        public override string ToString()
        {
            return Caption;
        }
    }
}
