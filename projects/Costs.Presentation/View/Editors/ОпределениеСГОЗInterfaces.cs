using System;
using System.Windows.Forms;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// Works out the total annual purchase volume from the plan or from contract payments; null
    /// means it was not obtained.
    /// </summary>
    public interface IОпределениеСГОЗPresenter
    {
        /// <summary>
        /// The flag says whether a dialog may be shown during extraction.
        /// </summary>
        Decimal? ExtractИзПГ(ОпределениеСГОЗParams @params, Boolean showDialog);

        Decimal? ExtractИзОплатКонтрактов(ОпределениеСГОЗParams @params);
    }

    /// <summary>
    /// Asks for the year used to read the volume from XML.
    /// </summary>
    public interface IОпределениеСГОЗПоXmlView : IDisposable
    {
        Mirivex.UICommon.IDataSource<Int32> Год { get; }
        DialogResult ShowView();
    }

    public interface IСГОЗExtractor
    {
        Decimal? GetСГОЗ(ОпределениеСГОЗParams @params);
    }

    /// <summary>
    /// Cпособ получения СГОЗ
    /// </summary>
    public enum СпособОпределенияСГОЗ
    {
        /// <summary>
        /// Не определен
        /// </summary>
        НеОпределен,

        /// <summary>
        /// По XML файлу из ЕИС (Планирование закупок по ч.5 ст.17 223-ФЗ)
        /// </summary>
        ПоXml,

        /// <summary>
        /// По закупкам
        /// </summary>
        ПоЗакупкам,
    }
}
