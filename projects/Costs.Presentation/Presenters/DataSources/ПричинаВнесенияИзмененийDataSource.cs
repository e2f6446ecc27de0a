/*
 * Fills a combo with nullable ПричинаВнесенияИзменений values whose set and display text both
 * depend on a context. InitValues stores the context, loads the values allowed for it and returns
 * this, so the call can be chained.
 */
using System.Linq;
using Costs.Domain.ПГ;
using DevExpress.XtraEditors;

namespace Costs.Presentation.Presenters.DataSources
{
    public class ПричинаВнесенияИзмененийDataSource : ComboBoxEditDataSource<ПричинаВнесенияИзменений?>
    {
        private ПричинаВнесенияИзмененийContext context;

        public ПричинаВнесенияИзмененийDataSource(ComboBoxEdit comboBox, bool nullable = false) : base(comboBox, nullable)
        {
            // The lambda reads the context field each time it formats a value, so text produced
            // before InitValues uses the field's default.
            ToStringFunction(y => y.GetDescriptionByContext(context));
        }

        public ПричинаВнесенияИзмененийDataSource InitValues(ПричинаВнесенияИзмененийContext context)
        {
            this.context = context;
            var values = ПричинаВнесенияИзмененийHelper.GetAllByContext(context).Cast<ПричинаВнесенияИзменений?>();
            InitValues(values);
            return this;
        }
    }
}
