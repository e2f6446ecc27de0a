/*
 * Attached file that belongs to a purchase: its owner type is always Закупка, and it adds a file
 * type.
 */
using Mirivex.Domain.Standard_1_2;         // ICopyFactory

namespace Costs.Domain
{
    /// <summary>
    /// Прикрепленный файл закупки
    /// </summary>
    [Mirivex.Clr.Standard.Description("Прикрепленный файл")]
    public class ПрикрепленныйФайлВЗакупке : ПрикрепленныйФайлBase, ICopyFactory<ПрикрепленныйФайлВЗакупке>
    {
        public ПрикрепленныйФайлВЗакупке()
        {   
        }

        public ПрикрепленныйФайлВЗакупке(AttachedFileInfo fileInfo)
        {
            // Stores the given info in the inherited fileInfo field.
            this.fileInfo = fileInfo;
        }

        /// <summary>
        /// Fixed for every instance, whatever file it holds.
        /// </summary>
        public override FileOwnerType OwnerType
        {
            get { return FileOwnerType.Закупка; }
        }

        public virtual ПрикрепленныйФайлВЗакупке CreateCopy()
        {
            return (ПрикрепленныйФайлВЗакупке)this.CloneWithoutId();
        }

        /// <summary>
        /// Тип прикрепленного файла
        /// </summary>
        public virtual ТипПрикрепленногоФайла Тип { get; set; }
    }
}
