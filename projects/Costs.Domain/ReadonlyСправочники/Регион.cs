/*
 * Region types: a plain code/name pair with copying, and a КЛАДР-based region. The КЛАДР region
 * derives its region code from the first two characters of the КЛАДР code.
 */
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.ReadonlyСправочники
{
    public class Регион : IРегион
    {
        public string КодРегиона { get; set; }
        public string Название { get; set; }

        /// <summary>
        /// A null target is ignored; otherwise both fields are overwritten.
        /// </summary>
        public virtual void CopyTo(Регион регион)
        {
            if (регион == null)
            {
                return;
            }
            регион.КодРегиона = КодРегиона;
            регион.Название = Название;
        }
    }

    public class РегионКЛАДР : IЭлементСправочника, IРегион
    {
        public string Название { get; set; }
        public string НазваниеКЛАДР { get; set; }
        public string ТипКЛАДР { get; set; }
        public string КодКЛАДР { get; set; }
        public string ПочтовыйИндекс { get; set; }
        /// <summary>
        /// Requires a КодКЛАДР of at least two characters; a null or shorter value throws.
        /// </summary>
        public string КодРегиона => КодКЛАДР.Substring(0, 2);

        public override string ToString()
        {
            return Название;
        }

        #region IЭлементСправочника
        /// <summary>
        /// The setter pads with 13 zeros: "77" stores "770000000000000", and reading Код gives "77"
        /// again.
        /// </summary>
        public string Код { get => КодРегиона; set => КодКЛАДР = value + "0000000000000"; }
        public string Описание { get => Название; set => Название = value; }
        public string КодРодителя => null;

        public bool Актуален { get => true; }

        #endregion
    }
}
