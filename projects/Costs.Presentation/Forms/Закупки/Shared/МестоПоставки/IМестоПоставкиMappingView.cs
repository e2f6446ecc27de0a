using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Shared.МестоПоставки
{
    public interface IМестоПоставкиMappingView
    {
        IDataSource<string> МестоПоставки { get; }
        IDataSource<string> КодКладр { get; }
        /// <summary>
        /// GALLAVO identifier and address are kept beside the KLADR code, so either address scheme can
        /// be stored.
        /// </summary>
        IDataSource<string> GALLAVOGuid { get; }
        IDataSource<string> GALLAVOAddress { get; }
        /// <summary>
        /// Used when delivery is outside Russia, in place of the Russian address codes.
        /// </summary>
        IDataSource<string> КодСтраныНеРФ { get; }
    }
}
