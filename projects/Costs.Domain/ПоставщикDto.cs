/*
 * Plain supplier record with public fields. ToString builds a one-line description and treats a
 * null Отечественный as not domestic. Validate throws LoaderException when Наименование is null or
 * empty.
 */
namespace Costs.Domain
{
    public class ПоставщикDto
    {
        public string НомерПоставщика;
        public string ИНН;
        public string Наименование;
        public string КраткоеНаименование;
        public string Телефон;
        public string Юрадрес;
        public string Фактадрес;
        public bool? Отечественный;
        public override string ToString()
        {
            // Null string fields concatenate as empty text; НомерПоставщика and
            // КраткоеНаименование are not included.
            return " Наименование: " + Наименование + " ИНН: " + ИНН + " Телефон: " + Телефон + " Юридический адрес: " + Юрадрес +
                   " Фактический адрес: " + Фактадрес + (Отечественный==true ? " Отечественный" : " Не отечественный");
        }
        public void Validate()
        {
            if(string.IsNullOrEmpty(Наименование))
                throw new LoaderException("Наименование не заполнено");
        }
    }
}
