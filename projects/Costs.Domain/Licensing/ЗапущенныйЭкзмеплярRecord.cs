/*
 * Describes a running instance by user, domain, machine, session and platform flag.
 */
namespace Costs.Licensing
{
    public class ЗапущенныйЭкзмеплярRecord
    {
        public string UserDomainName { get; set; }
        public string UserName { get; set; }
        public string MachineName { get; set; }
        public string SessionId { get; set; }

        public bool Linux { get; set; }

        /// <summary>
        /// Always builds a base ЗапущенныйЭкзмеплярRecord, so cloning a derived
        /// ЗапущенныйЭкзмеплярInfo yields a base record without its Id.
        /// </summary>
        public ЗапущенныйЭкзмеплярRecord Clone()
        {
            return new ЗапущенныйЭкзмеплярRecord
            {
                UserDomainName = UserDomainName,
                UserName = UserName,
                MachineName = MachineName,
                SessionId = SessionId,
                Linux = Linux
            };
        }
    }
}
