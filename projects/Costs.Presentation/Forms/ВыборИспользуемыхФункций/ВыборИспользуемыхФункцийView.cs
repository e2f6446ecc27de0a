using Costs.Настройки;
using Mirivex.Controls;

namespace Costs.Presentation.Forms.ВыборИспользуемыхФункций
{
    public partial class ВыборИспользуемыхФункцийView : BaseView, ВыборИспользуемыхФункцийPresenter.IView, IНастройкиBackupStorageService, IВыборИспользуемыхФункцийMappingView
    {
    }
}
