using System;

namespace Costs.Decree.Dictionary.Interfaces
{
    /// <summary>
    /// Код классификатора из справочной информации позиции КТРУ. Наименование names the
    /// classifier ("ОКПД2", "НКМИ"), Код is the code in it, Значение its text.
    /// </summary>
    public class КлассификацияКТРУ
    {
        public const string НаименованиеОКПД2 = "ОКПД2";
        public const string НаименованиеНКМИ = "НКМИ";

        public string Код { get; set; }

        public string Наименование { get; set; }

        public string Значение { get; set; }

        public bool IsОКПД2() => IsКлассификатор(НаименованиеОКПД2);

        /// <summary>
        /// Номенклатурная классификация медицинских изделий.
        /// </summary>
        public bool IsНКМИ() => IsКлассификатор(НаименованиеНКМИ);

        private bool IsКлассификатор(string наименование) =>
            string.Equals(Наименование?.Trim(), наименование, StringComparison.OrdinalIgnoreCase);

        public override string ToString() => $"{Наименование}: {Код}";
    }
}
