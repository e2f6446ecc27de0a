/*
 * Shows the units-of-measure classifier in the inherited tree view, fed by a searchable reference
 * source given to the constructor. Two extra columns show the code and abbreviation. The row
 * factory override builds nested rows that copy these two values when the element is a
 * ЕдиницаИзмеренияTreeElement. Found search data is narrowed before display by dropping root
 * entries.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Tools.Core.ReadonlyСправочники;
using DevExpress.Utils;

namespace Costs.Tools
{
    /// <summary>
    /// Представление для показа дерева единиц измерения
    /// </summary>
    public class ЕдиницаИзмеренияView : КлассификаторView
    {
        private IContainer components;
        private ToolTipController toolTipController;

        public ЕдиницаИзмеренияView(ISearchableСправочник warehouse)
            : base("Единицы измерения",
                  warehouse)
        {
            InitializeComponent();

            // Adds the OKEI code column (70 px) and the abbreviation column (100 px).
            Columns<ЕдиницаИзмеренияRow>()
              .Add("Код ОКЕИ", z => z.КодOKEI).Width(70)
              .Add("Сокращение", z => z.Сокращение).Width(100);

            FirstColumnCaption = "Единица измерения";
        }

        protected override КлассификаторRow CreateКлассификаторRow(string id, string parentId, IЭлементСправочника element)
        {
            // id and parentId pass through unchanged, and the nested row hands the base an empty
            // string as its last argument.
            return new ЕдиницаИзмеренияRow(id, parentId, element);
        }

        protected override IList<IЭлементСправочника> FilterFoundData(IList<IЭлементСправочника> src)
        {
            // Search results with a null КодРодителя, which are root entries, are removed from the
            // found list.
            return src.Where(x => x.КодРодителя != null).ToList();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the tooltip controller held in components before the base view is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Changes to the two inherited panels are wrapped in BeginInit/EndInit.
        /// ResumeLayout(false) resumes layout without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTipController = new ToolTipController(this.components);
            ((ISupportInitialize)(this.searchPanel)).BeginInit();
            ((ISupportInitialize)(this.detailedInfoPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // searchPanel
            // 
            this.searchPanel.Size = new Size(759, 30);
            // 
            // detailedInfoPanel
            // 
            this.detailedInfoPanel.Location = new Point(491, 32);
            this.detailedInfoPanel.Size = new Size(270, 492);
            // 
            // toolTipController
            // 
            this.toolTipController.Rounded = true;
            this.toolTipController.ToolTipStyle = ToolTipStyle.Windows7;
            this.toolTipController.ToolTipType = ToolTipType.SuperTip;
            // 
            // ЕдиницаИзмеренияView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(968, 600);
            this.MinimumSize = new Size(806, 506);
            this.Name = "ЕдиницаИзмеренияView";
            ((ISupportInitialize)(this.searchPanel)).EndInit();
            ((ISupportInitialize)(this.detailedInfoPanel)).EndInit();
            this.ResumeLayout(false);
        }

        private class ЕдиницаИзмеренияRow : КлассификаторRow
        {
            /// <summary>
            /// Set only in the constructor, so the value stays fixed for the life of the row.
            /// </summary>
            public string КодOKEI { get; private set; }

            public string Сокращение { get; private set; }

            public ЕдиницаИзмеренияRow(string id, string parentId, IЭлементСправочника element) : base(id, parentId, element, "")
            {
                // For elements that are not ЕдиницаИзмеренияTreeElement, the code and abbreviation
                // stay null.
                var e = element as ЕдиницаИзмеренияTreeElement;
                if (e != null)
                {
                    КодOKEI = e.Код;
                    Сокращение = e.Сокращение;
                }
            }

            protected override string GetКлассификаторHtmlText()
            {
                // The element description is returned as it is for the details panel.
                return Элемент.Описание;
            }
        }
    }
}
