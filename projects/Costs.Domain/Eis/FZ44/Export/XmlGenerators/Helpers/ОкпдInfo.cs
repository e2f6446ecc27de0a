namespace Costs.Eis.FZ44.Export.XmlGenerators.Helpers
{
    /// <summary>
    /// Значение:
    ///  - ОКПД2
    /// Для СМП 223
    /// </summary>
    public class ОкпдInfo
    {
        /// <param name="уточнениеОКПД2ЯвляетсяРодительскимКодомДляКтру"> Код, переданный по контракту, отсутствует в НСИ и является родительским - используется при формировании КТРУ </param>
        public ОкпдInfo(string ОКПД2, bool уточнениеОКПД2ЯвляетсяРодительскимКодомДляКтру = false)
        {
            // Neither value is checked; a null code is stored as is, and the flag defaults to
            // false, so an ordinary code needs no second argument.
            this.ОКПД2 = ОКПД2;
            УточнениеОКПД2ЯвляетсяРодительскимКодомДляКтру = уточнениеОКПД2ЯвляетсяРодительскимКодомДляКтру;
        }


        public string ОКПД2 { get; }

        public bool УточнениеОКПД2ЯвляетсяРодительскимКодомДляКтру { get; }
    }
}
