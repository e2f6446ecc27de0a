/*
 * Groups five sections in one object: two Контроль44РасшифровкиПодразделМалыйОбъем, two
 * Контроль44РасшифровкиПодраздел and one Контроль44РасшифровкиСмп. None is initialized here, so
 * each starts null.
 */
namespace Costs.ClientApi.Контроль44
{
    public class Контроль44Расшифровки
    {
        public Контроль44РасшифровкиПодразделМалыйОбъем МалыйОбъемДо100 { get; set; }
        public Контроль44РасшифровкиПодразделМалыйОбъем МалыйОбъемДо600 { get; set; }

        public Контроль44РасшифровкиПодраздел ЗапросКотировок { get; set; }

        public Контроль44РасшифровкиПодраздел СМПиСОНО { get; set; }
        public Контроль44РасшифровкиСмп ФормулаСмп { get; set; }
    }
}
