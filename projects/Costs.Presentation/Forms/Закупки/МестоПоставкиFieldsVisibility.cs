/*
 * Plain holder of two public flags, with no logic of its own.
 */
namespace Costs.Presentation.Forms.Закупки
{
    public class МестоПоставкиFieldsVisibility
    {
        public bool МестоПоставкиОктмо;
        public bool МестоПоставкиКладр;
    }
}
