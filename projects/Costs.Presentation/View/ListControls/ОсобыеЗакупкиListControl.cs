/*
 * Grid of special purchase positions of a procurement schedule. Init must run before use: it
 * stores the funding aggregator and the year source, then builds columns from GetColumnBuilder
 * with that year and the module settings. The financial-year source is supplied separately through
 * SetФинансовыйГодDataSource. Private helpers derive per-position values: funding already used for
 * an ИКЗ and year, plus the distinct funding sources and departments taken from the position's
 * payment plans.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Domain.Справочники;
using Costs.Presentation.Forms.ПланГрафик20;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ListControls
{
    public partial class ОсобыеЗакупкиListControl : DXValueObjectListControl<ОсобаяЗакупкаПланаГрафикаЗакупок>, IОсобыеЗакупкиListControl
    {
        private IDataSource<int> _финансовыйГодDataSource;
        private IDataSource<int> _год;
        private ИспользованоФинОбеспечениеAggregator _использованоФинОбеспечениеAggregator;
        private IContainer components;

        public ОсобыеЗакупкиListControl()
        {
            InitializeComponent();
        }

        public void Init(ИспользованоФинОбеспечениеAggregator использованоФинОбеспечениеAggregator,
            IDataSource<int> год,
            Infrastructure.Настройки.IModuleSettings settings)
        {
            _использованоФинОбеспечениеAggregator = использованоФинОбеспечениеAggregator;
            _год = год;
            InitializeColumns(settings);
        }

        private void InitializeColumns(Infrastructure.Настройки.IModuleSettings settings)
        {
            var builder = GetColumnBuilder(_год, settings);
            InitGrid(builder, true);
        }

        public void SetФинансовыйГодDataSource(IDataSource<int> финансовыйГодDataSource)
        {
            _финансовыйГодDataSource = финансовыйГодDataSource;
        }

        /// <summary>
        /// Falls back to 0 while the year source is not valid; SetФинансовыйГодDataSource must have
        /// been called before this is read.
        /// </summary>
        private int ФинансовыйГод
        {
            get
            {
                if (!_финансовыйГодDataSource.IsValid)
                    return 0;
                return _финансовыйГодDataSource.Value;
            }
        }

        private decimal GetИспользованоФинОбеспечение(string икз, int год)
        {
            // A null aggregate counts as zero funding used.
            return _использованоФинОбеспечениеAggregator.GetИспользованоФинОбеспечениеПоИКЗ(икз, год) ?? 0;
        }

        /// <summary>
        /// Funding sources are deduplicated with Distinct's default equality for the source type.
        /// </summary>
        private IEnumerable<ИсточникФинансирования> GetИсточникФинансированияListВПланировании(
            ОсобаяЗакупкаПланаГрафикаЗакупок позиция)
        {
            return
                позиция.With(x => x.ПланыОплаты)
                    .WithEnumerable()
                    .SelectWith(x => x.ИсточникФинансирования)
                    .Distinct();
        }

        /// <summary>
        /// A null position yields null, not an empty sequence; departments are deduplicated by Id,
        /// so two plans with the same department Id give one entry.
        /// </summary>
        private IEnumerable<Подразделение> GetПодразделениеList(
            ОсобаяЗакупкаПланаГрафикаЗакупок позиция)
        {
            if (позиция == null)
                return null;
            return позиция.ПланыОплаты
                .WithEnumerable()
                .SelectWith(x => x.Подразделение)
                .Distinct(x => x.Id);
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
