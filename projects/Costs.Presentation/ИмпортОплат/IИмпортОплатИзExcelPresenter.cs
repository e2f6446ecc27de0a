using Mirivex.Presentation;

namespace Costs.Presentation.ИмпортОплат
{
    /// <summary>
    /// Presenter of the payments import from Excel, started by the factory as a runable screen.
    /// </summary>
    public interface IИмпортОплатИзExcelPresenter : IRunable
    {
    }
}
