/*
 * Contact person entity whose display text is built from the name parts, and whose validation only
 * demands that this text is not blank.
 */
using System;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Skp.Standard;
using System.Text.RegularExpressions;

namespace Costs.Domain.Справочники
{
    [Description("Ответственное лицо")]
    public class ОтветственноеЛицо : VersionedEntityImpl, IAggregateRoot, IValidable, ICopyFactory<ОтветственноеЛицо>
    {
        public virtual string Фамилия { get; set; }
        public virtual string Имя { get; set; }
        public virtual string Отчество { get; set; }
        public virtual string Должность { get; set; }
        public virtual string Комментарий { get; set; }
        public virtual string Телефон { get; set; }
        public virtual string Факс { get; set; }
        public virtual string ЭлектроннаяПочта { get; set; }

        public ОтветственноеЛицо() { }

        public ОтветственноеЛицо(string имя)
            : this()
        {
            Имя = имя;
        }

        public virtual ValidationResult Validate()
        {
            var res = new ValidationResult();
            // The check goes through ToString, so it passes only if that chain yields non-blank
            // text.
            if (string.IsNullOrWhiteSpace(this.ToString()))
            {
                res.AddError("Укажите хоть что-нибудь");
            }
            return res;
        }

        public override string ToString()
        {
            // Runs of two or more whitespace characters collapse to one space. Фамилия "Иванов"
            // with null Имя and Отчество joins to "Иванов  " and becomes "Иванов ". With all three
            // null the result becomes " ", and it then passes through IfNullOrWhiteSpace with
            // Должность and then Комментарий.
            return Regex.Replace(Фамилия + " " + Имя + " " + Отчество, @"\s{2,}", " ").IfNullOrWhiteSpace(Должность).IfNullOrWhiteSpace(Комментарий);
        }

        public virtual string ФИО()
        {
            return Regex.Replace(Фамилия + " " + Имя + " " + Отчество, @"\s{2,}", " ");
        }

        public virtual ОтветственноеЛицо CreateCopy()
        {
            return (ОтветственноеЛицо)this.CloneWithoutId();
        }
    }
}
