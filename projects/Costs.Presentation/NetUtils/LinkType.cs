/*
 * Identifiers for link kinds, each with an explicit integer value. The numbering has gaps, with 2,
 * 11, 15 and 21 unused, so a new member needs an unused number, and reordering members does not
 * change their values.
 */
namespace Costs.NetUtils
{
    public enum LinkType
    {
        SPRAVKA = 1,
        POKUPKA_LICENZII = 3,
        KONVERTIROVANIE_PG = 4,
        REGISTRATION_TOOLS = 5,
        NAIZ = 6,
        ABOUT_EE = 7,
        DEMO_VERSION = 8,
        
        VOZMOZHNOSTI_EE = 9,
        О_ПЛАТНОЙ_ВЕРСИИ_ИЗ_ИНСТРУМЕНТОВ = 10,
        SPRAVKA_VIGRUZKA_PROBLEMI = 12,
        NOVOSTI_EE = 13,
        VK_GROUP = 14,
        CALLBACK_TOOLS = 16,
        ZAPROS_KP = 17,
        CONTRACT_EIS = 18,
        KTRU_KONTUR = 19,
        CHAT = 20,
        PG20 = 22,
        SPRAVKA_SMP = 23,
        SPRAVKA_LOGIN_AND_PASSWORD = 24,
        SPRAVKA_NOMER_BG = 25,
        SPRAVKA_NMCK_LP = 26,
        PZ223 = 27,
        SPRAVKA_LOGIN_AND_PASSWORD_223 = 28,
        WEB_OKPD = 29,
    }
}
