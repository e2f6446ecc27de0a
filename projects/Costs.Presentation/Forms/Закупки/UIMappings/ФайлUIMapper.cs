using Costs.Domain;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.Закупки.UIMappings
{
    /// <summary>
    /// Binds the description, file and type of a file attached to a procurement.
    /// </summary>
    public class ФайлUIMapper : UIMapper<ПрикрепленныйФайлВЗакупке>
    {
        public ФайлUIMapper(IFileDescriptionMappingView view)
        {
            Bind(x => x.Description, view.Description);
            Bind(x => x.FileInfo, view.FileInfo);
            Bind(x => x.Тип, view.Тип);
        }
    }
}
