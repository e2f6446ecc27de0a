/*
 * Turns a deserialized export document into import wrappers: each item goes through Visit, null
 * results are dropped, and PostVisitИзвещение processes the rest. Each wrapper is then stamped
 * with the publish UTC offset and hash from the accompanying XML info.
 */
#region

using System.Collections.Generic;
using System.Linq;
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Clr;
using static Mirivex.Clr.Maybe;

#endregion

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization {
    public partial class ImportDocumentWrapper44Creator :
        IImportDocumentWrapperCreator<export, AdditionalEisXmlInfo> {
        private static readonly zfcs_responsibleRoleType[] ролиДляСовместныхТоргов = new[]
            {zfcs_responsibleRoleType.oth, zfcs_responsibleRoleType.orgPerform};
        #region IImportDocumentWrapperCreator<export,AdditionalEisXmlInfo> Members

        public List<ImportDocumentWrapper> CreateWrappers(export intermediateDoc, AdditionalEisXmlInfo xmlInfo) {
            // WithEnumerable is applied to Items before Select. A wrapper whose Source is not an
            // IИзвещениеFcs reaches PostVisitИзвещение with a null second argument.
            var wrappers =
                intermediateDoc
                    .Items
                    .WithEnumerable()
                    .Select(Visit)
                    .Where(x => x != null)
                    .Select(x => PostVisitИзвещение(x, x.Source as IИзвещениеFcs))
                    .Select(
                        x => {
                            // Every wrapper from one file gets the same offset and file hash.
                            x.PublishUtcOffsetFromXml = xmlInfo.PublishUtcOffset;
                            x.SourceHash = xmlInfo.XmlFileHash;
                            return x;
                        })
                    .ToList();
            return wrappers;
        }

        #endregion
    }
}
