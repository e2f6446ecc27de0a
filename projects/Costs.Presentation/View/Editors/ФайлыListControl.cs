using System.ComponentModel;
using System.Windows.Forms;
using Costs.Domain;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// The files attached to a purchase (its "Файлы" tab): name, type, description and size of each file.
    /// Adding, opening and deleting go through the list presenter bound to it.
    /// </summary>
    public class ФайлыListControl : DXValueObjectListControl<ПрикрепленныйФайлВЗакупке>
    {
        private IContainer components;

        public ФайлыListControl()
        {
            InitializeComponent();

            var builder = new ColumnBuilder<ListElement<ПрикрепленныйФайлВЗакупке>>()
                .String("Наименование", x => x.Element.Name).Width(300)
                .Object("Тип", x => x.Element.Тип)
                .String("Описание", x => x.Element.Description).Width(300)
                .Long("Размер, байт", x => x.Element.Size);

            InitGrid(builder, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
