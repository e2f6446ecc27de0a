/*
 * Medicine data for decree checks: the ЖНВЛП flag and the МНН name.
 */
namespace Costs.Models.Deps.Interfaces.DecreeValidation
{
    public interface IЛекарственныйПрепаратДляПостановлений
    {
        bool ЯвляетсяЖНВЛП { get; }
        string НаименованиеМНН { get; }
    }
}
