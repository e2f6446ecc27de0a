/*
 * Carries the search criteria for limit drug prices between the dialog view and its presenter,
 * which maps every field except SelectedItem onto ПоискПредельныхЦенЛекарствArgs. The name fields
 * (Mnn, Tn, form, dosage, certificate) feed the name search. The SMNN codes and barcodes feed the
 * search by code. ИсточникПредельнойЦены together with whether any barcode is present decides
 * which search runs.
 */
namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
    using System;
    using System.Collections.Generic;
    using Costs.Domain.РасчетНМЦК.Лекарства;

    /// <summary>
    /// Аргументы события поиска предельных цен 
    /// </summary>
    public class ПоискПредельныхЦенEventArgs : EventArgs
    {
        public string Mnn { get; set; }
        public string Tn { get; set; }

        /// <summary>
        /// Лекарственная форма. Может быть <see langword="null"/>.
        /// </summary>
        public string DrugForm { get; set; }

        /// <summary>
        /// Дозировка. Может быть <see langword="null"/>.
        /// </summary>
        public string Dosage { get; set; }
        /// <summary>
        /// The item chosen in the result list; the presenter passes null here when it builds
        /// arguments from a calculation row.
        /// </summary>
        public Domain.РасчетНМЦК.Лекарства.ПредельнаяЦенаЛекарства SelectedItem { get; set; }
        public string CertificateNumber { get; set; }
        public ИсточникПредельнойЦены ИсточникПредельнойЦены { get; set; }
        public IEnumerable<string> InterchangeableSmnnCodes { get; set; }
        public IEnumerable<string> Barcodes { get; set; }
        public IEnumerable<string> InterchangeableBarcodes { get; set; }
        public string SmnnCode { get; set; }

        /// <summary>
        /// The parameter order puts dosage before drugForm, which is the reverse of the property
        /// order, so positional callers must follow the signature. The four trailing optional
        /// parameters default to null, so their properties stay null when omitted.
        /// </summary>
        public ПоискПредельныхЦенEventArgs(string mnn, string tn, string dosage,
            string drugForm, string certificateNumber,
            Domain.РасчетНМЦК.Лекарства.ПредельнаяЦенаЛекарства selectedItem,
            ИсточникПредельнойЦены источникПредельнойЦены,
            IEnumerable<string> interchangeableSmnnCodes = null,
            string smnnCode = null,
            IEnumerable<string> barcodes = null,
            IEnumerable<string> interchangeableBarcodes = null)
        {
            this.Mnn = mnn;
            this.Tn = tn;
            this.DrugForm = drugForm;
            this.Dosage = dosage;
            this.CertificateNumber = certificateNumber;
            this.SelectedItem = selectedItem;
            this.ИсточникПредельнойЦены = источникПредельнойЦены;
            this.InterchangeableSmnnCodes = interchangeableSmnnCodes;
            this.SmnnCode = smnnCode;
            Barcodes = barcodes;
            InterchangeableBarcodes = interchangeableBarcodes;
        }
    }
}
