/*
 * Holds an upload reply: parsed XML, or an error code and message.
 */
using System.Xml.Linq;
using Costs.Domain.ИнтеграцияООС;

namespace Costs.Eis.Upload
{
    public class EisUploadResponse
    {
        public XDocument Xml;
        public UploadTaskLastError Error;
        public string ErrorMessage;
    }
}
