/*
 * Binds a term given both as two nullable dates, СрокС and СрокДо, and as the free text
 * СрокТекстом. It also binds two requirement texts and the security details: a kind, a registry
 * number and a nullable amount.
 */
using System;
using Costs.Domain.Контракты;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IГарантииКачестваТРУMappingView
    {
        IDataSource<DateTime?> СрокС { get;  }
        IDataSource<DateTime?> СрокДо { get; }
        IDataSource<string> СрокТекстом { get; }       
        IDataSource<string> ТребованияКГарантийномуОбслуживаниюТовара { get; }
        IDataSource<string> ТребованияКГарантииПроизводителяТовара { get; }
        /// <summary>
        /// Because this is a bool?, it has a third, unset state besides true and false.
        /// </summary>
        IDataSource<bool?> ТребуетсяОбеспечениеИсполненияОбязательств { get; }   
        IDataSource<ВидОбеспеченияГарантии?> ВидОбеспеченияГарантии { get; }  
        IDataSource<string> РеестровыйНомерБГДляОбеспеченияГарантии { get; }   
        IDataSource<decimal?> СуммаОбеспеченияБанковскойГарантииТРУ { get; }
    }
}
