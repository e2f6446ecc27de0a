/*
 * Item specification for decree checks, coded by КТРУ or ОКПД2 with a flag for each;
 * GetОкпд2OrКтру returns a single code, and a medicine may be attached.
 */
namespace Costs.Models.Deps.Interfaces.DecreeValidation
{
    public interface IСпецификацияДляПостановлений
    {
        bool ИспользуетсяКТРУ { get; }
        bool ИспользуетсяОКПД2 { get; }
        string GetОкпд2OrКтру();
        string ОКПД { get; }
        string УточненныйОКПД2ДляКТРУ { get; }
        string КТРУ { get; }
        bool ДополнительныеХарактеристикиExist();
        IЛекарственныйПрепаратДляПостановлений ЛекарственныйПрепарат { get; }
    }
}
