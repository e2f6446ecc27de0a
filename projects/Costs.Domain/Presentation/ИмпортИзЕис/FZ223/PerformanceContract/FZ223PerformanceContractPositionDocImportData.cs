/*
 * Import record for one document attached to a performance contract position. It holds the
 * document's own identifiers and date, then a copy of the contract position it refers to, with
 * classifier codes, country, unit, quantity and prices.
 */
using System;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract
{
    public class FZ223PerformanceContractPositionDocImportData {

        public long ordinal;
        public DateTime? date;
        public string code;
        public string name;
        public string number;
        public Guid? contractPosition_guid;

        public int? contractPosition_ordinalNumber;
        public string contractPosition_name;
        public string contractPosition_okdp;
        public string contractPosition_okpd;
        public string contractPosition_okpd2;
        public string country_code;
        public string country_name;
        public string okei_code;
        public decimal qty;
        public decimal? unitprice;
        public decimal? totalrub;
        
    }
}
