using Mirivex.Clr.Standard;

namespace Costs.Domain.Закупки
{
    /// <summary>
    /// ГАРАНТИЯ КАЧЕСТВА ТОВАРА, РАБОТЫ, УСЛУГИ; И (ИЛИ) ГАРАНТИЙНЫЙ СРОК ТОВАРА,
    ///РАБОТЫ, УСЛУГИ И (ИЛИ) ОБЪЕМ ПРЕДОСТАВЛЕНИЯ ГАРАНТИЙ ИХ КАЧЕСТВА
    /// </summary>
    public class ГарантияКачества
    {
        /// <summary>
        /// Информация о требованиях к гарантийному обслуживанию товаров.
        /// </summary>
        public virtual string Обслуживание { get; set; }

        /// <summary>
        /// Требования к гарантии производителя товара.
        /// </summary>
        public virtual string ГарантияПроизводителя { get; set; }

        /// <summary>
        /// Срок, на который предоставляется гарантия. 
        /// </summary>
        public virtual string Условия { get; set; }

        /// <summary>
        /// Validate
        /// </summary>
        public virtual ValidationResult Validate(ValidationPurpose validationPurpose)
        {
            var vr = new ValidationResult();
            // Length overruns, and a missing term, are errors only for export to the information
            // system; for any other purpose they are warnings.
            var errorType = validationPurpose == ValidationPurpose.ExportToEis ? ValidationResult.ErrorType.Error : ValidationResult.ErrorType.Warning;
            void AddMsg(string s) => vr.AddItem(s, errorType);
            void AddWarn(string s) => vr.AddItem(s, ValidationResult.ErrorType.Warning);
            // A missing service or manufacturer requirement is always only a warning, whatever the
            // purpose.
            if (string.IsNullOrEmpty(Обслуживание))
            {
                AddWarn("не заполнено поле \"Информация о требованиях к гарантийному обслуживанию товаров\"");
            }
            else if (Обслуживание.Length > 2000)
            {
                AddMsg("поле \"Информация о требованиях к гарантийному обслуживанию товаров\" содержит более 2000 символов");
            }

            if (string.IsNullOrEmpty(ГарантияПроизводителя))
            {
                AddWarn("не заполнено поле \"Требования к гарантии производителя товара\"");
            }
            else if (ГарантияПроизводителя.Length > 2000)
            {
                AddMsg("поле \"Требования к гарантии производителя товара\" содержит более 2000 символов");
            }

            // The guarantee term is the only field whose absence uses the purpose-dependent
            // severity.
            if (string.IsNullOrEmpty(Условия))
            {
                AddMsg("не заполнено поле \"Срок, на который предоставляется гарантия\"");
            }
            else if (Условия.Length > 2000)
            {
                AddMsg("поле \"Срок, на который предоставляется гарантия\" содержит более 2000 символов");
            }

            return vr;
        }

        /// <summary>
        /// Копирует данные из другого экземпляра
        /// </summary>
        /// <param name="src"></param>
        public virtual void ReadFrom(ГарантияКачества src)
        {
            // Strings are assigned by reference; src must not be null.
            Обслуживание = src.Обслуживание;
            ГарантияПроизводителя = src.ГарантияПроизводителя;
            Условия = src.Условия;
        }
    }
}
