/*
 * Search view for NotificationTZ records. The filter mapping binds Регионы, Наименование, ОКПД2
 * and КТРУ, and ОбновитьРезультатыПоиска replaces the shown results. Two link events pass the
 * clicked NotificationTZ.
 */
using System.Collections.Generic;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
    public interface IПоискТЗView : IПоискТзФильтрMappingView, IView
    {
        void ОбновитьРезультатыПоиска(IList<NotificationTZ> items);
        /// <summary>
        /// The classifier choice and the КТРУ and ОКПД2 codes are set by methods, separately from
        /// the bound filter strings.
        /// </summary>
        void SetSelectedClassifier(КлассификаторКода classifier);
        void SetKtruClassifierCode(string code);
        void SetOkpd2ClassifierCode(string code);
		event ObjectHandler<NotificationTZ> РеестровыйНомерКонтрактаLinkClick;
		event ObjectHandler<NotificationTZ> СсылкаПриложенияLinkClick;
	}



	public interface IПоискТзФильтрMappingView
	{
		IDataSource<IList<РегионКЛАДР>> Регионы { get; }
		IDataSource<string> Наименование { get; }
		IDataSource<string> ОКПД2 { get; }
		IDataSource<string> КТРУ { get; }
	}
}
