using Costs.Domain.ReadonlyСправочники;
using JetBrains.Annotations;

namespace Costs.Domain.Interfaces
{
    /// <summary>
    /// Lookup by code ignoring the 20th character.
    /// </summary>
    public interface IКтруLookupService : IКтруОкпдRelationService
    {
        /// <summary>
        /// КТРУ по коду без 20-го знака.
        /// У нескольких КТРУ совпадает код без 20-го знака - в данном случае валидация проходит без наименования
        /// </summary>
        [CanBeNull]
        КТРУ LookupКтруWoChars(string code);
    }
}
