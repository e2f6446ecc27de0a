/*
 * Shows four check boxes in one vertical column and binds each one to a property of Требования223
 * through a UIMapper. The check edits are created by field initializers, so they already exist
 * when the constructor lays them out and when AddBindings wraps them. Init only stores the
 * presenter for the form.
 */
using Costs.Presentation.Presenters.Presenters;
using DevExpress.XtraEditors;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Presentation.Mapping;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.Закупки.Извещения.Требования223
{
    /// <summary>
    /// The 223-FZ requirements page of a notice: one check box per requirement of Требования223.
    /// </summary>
    public class Требования223TabPageControl : XtraUserControl
    {
        /// <summary>
        /// Представленитель для взаимодействия с формами "Неприкаянных ссылок"
        /// </summary>
        IНССPresenter _нссPresenter;

        private readonly CheckEdit неВключениеВПланЗакупкиCheckEdit = new CheckEdit { Text = "Закупка не включается в план закупки" };
        private readonly CheckEdit толькоСмпИСспCheckEdit = new CheckEdit { Text = "Закупка только у субъектов малого предпринимательства и социально ориентированных некоммерческих организаций" };
        private readonly CheckEdit привлекающимСМПCheckEdit = new CheckEdit { Text = "Закупка у участников, привлекающих субъектов малого предпринимательства" };
        private readonly CheckEdit отсутствиеВРеестреНедобросовестныхCheckEdit = new CheckEdit { Text = "Отсутствие в реестре недобросовестных поставщиков" };

        public Требования223TabPageControl()
        {
            // TopDown flow with wrapping turned off keeps all four boxes in one column instead of
            // starting a second column when the height runs out.
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            foreach (var checkEdit in new[] { неВключениеВПланЗакупкиCheckEdit, толькоСмпИСспCheckEdit, привлекающимСМПCheckEdit, отсутствиеВРеестреНедобросовестныхCheckEdit })
            {
                // AutoSize lets each check box grow to the width of its caption, so the long
                // captions are shown in full.
                checkEdit.AutoSize = true;
                panel.Controls.Add(checkEdit);
            }
            Controls.Add(panel);
        }

        public void Init(IНССPresenter нссPresenter)
        {
            _нссPresenter = нссPresenter;
        }

        internal void AddBindings(UIMapper<Costs.Domain.Закупки.Требования223> mapper)
        {
            // Each property gets its own CheckEditDataSource around the matching check edit, so
            // the four flags are read and written independently.
            mapper.Bind(x => x.НеВключениеВПланЗакупки, new CheckEditDataSource(неВключениеВПланЗакупкиCheckEdit));
            mapper.Bind(x => x.ТолькоСмпИСсп, new CheckEditDataSource(толькоСмпИСспCheckEdit));
            mapper.Bind(x => x.ПривлекающимСМП, new CheckEditDataSource(привлекающимСМПCheckEdit));
            mapper.Bind(x => x.ОтсутствиеВРеестреНедобросовестных, new CheckEditDataSource(отсутствиеВРеестреНедобросовестныхCheckEdit));
        }
    }
}
