/*
 * A producing country, which decree checks ask only whether it belongs to the Eurasian Economic
 * Union.
 */
namespace Costs.Models.Deps.Interfaces.DecreeValidation
{
    public interface IСтранаПроизводителяТовараДляПостановлений
    {
        bool ВходитВЕвразийскийЭкономическийСоюз();
    }
}
