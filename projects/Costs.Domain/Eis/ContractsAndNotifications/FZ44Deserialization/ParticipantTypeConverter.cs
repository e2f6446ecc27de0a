using Costs.Domain.Справочники;
using Costs.Eis.Scheme.Fz44;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    /// <summary>
    /// Maps the EIS participant kind onto the supplier's country and organization type: legal
    /// entities are organizations, individuals and sole proprietors are persons; the foreign kinds
    /// give a country other than Russia.
    /// </summary>
    public static class ParticipantTypeConverter
    {
        public static ГосударствоПоставщика ToГосударство(zfcs_participantTypeEnum participantType)
        {
            switch (participantType)
            {
                case zfcs_participantTypeEnum.ЮрЛицоИностранноеГосударство:
                case zfcs_participantTypeEnum.ФизическоеЛицоИностранноеГосударство:
                    return ГосударствоПоставщика.Другое;
                default:
                    return ГосударствоПоставщика.РоссийскаяФедерация;
            }
        }

        public static ТипОрганизацииПоставщика ToТипОрганизации(zfcs_participantTypeEnum participantType)
        {
            switch (participantType)
            {
                case zfcs_participantTypeEnum.ФизическоеЛицо:
                case zfcs_participantTypeEnum.ФизическоеЛицоИностранноеГосударство:
                case zfcs_participantTypeEnum.ИндивидуальныйПредприниматель:
                    return ТипОрганизацииПоставщика.ФизическоеЛицо;
                default:
                    return ТипОрганизацииПоставщика.ЮридическоеЛицо;
            }
        }
    }
}
