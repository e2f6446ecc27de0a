/*
 * Five flags telling decree checks which preferences and requirements a purchase sets, such as СМП
 * and СОНО priority or required experience.
 */
namespace Costs.Models.Deps.Interfaces.DecreeValidation
{
    public interface IПреференцииИТребованияДляПостановлений
    {
        bool ПриоритетОрганизациямИнвалидов { get; }
        bool ПриоритетУчреждениямУголовнойСистемы { get; }
        bool СМПиСОНО { get; }
        bool ПреференцииТРУизТС { get; }
        bool ТребованиеОНаличииОпыта { get; }
    }
}
