/*
 * Attachment owned by a purchase: OwnerType is fixed to Закупка, and the entity adds a file type
 * Тип. Copies are made through CloneWithoutId. The one-argument constructor sets the protected
 * fileInfo directly and leaves Description unset, unlike the base two-argument constructor.
 */
using MirivexDescr = Mirivex.Clr.Standard.DescriptionAttribute;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
    {
    /// <summary>
    /// Прикрепленный дополнительный файл
    /// </summary>
    [MirivexDescr("Прикрепленный файл")]
    public class ПрикрепленныйФайлВЗакупке : ПрикрепленныйФайлBase, ICopyFactory<ПрикрепленныйФайлВЗакупке>
    {
        public ПрикрепленныйФайлВЗакупке()
        {
        }

        public ПрикрепленныйФайлВЗакупке(AttachedFileInfo fileInfo)
        {
            this.fileInfo = fileInfo;
        }

        public override FileOwnerType OwnerType => FileOwnerType.Закупка;

        public virtual ПрикрепленныйФайлВЗакупке CreateCopy()
        {
            return (ПрикрепленныйФайлВЗакупке)CloneWithoutId();
        }

        public virtual ТипПрикрепленногоФайла Тип { get; set; }
    }
}
