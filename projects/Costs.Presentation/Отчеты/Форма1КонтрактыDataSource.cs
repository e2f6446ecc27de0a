/*
 * Holds the values of one form: an organisation name, a heading and numbered rows, each a
 * Форма1КонтрактыСтрокаDataSource. It computes and checks nothing. Every property has a public
 * setter and starts out null, so any row must be assigned before its values can be read.
 */
namespace Costs.Presentation.Отчеты
{
    /// <summary>
    /// Internal, so only code in this assembly can create or fill it.
    /// </summary>
    internal class Форма1КонтрактыDataSource
    {
        public string НаименованиеОрганизации { get; set; }
        public string Заголовок { get; set; }

        /// <summary>
        /// First group: 28 rows, L101 to L128. A row left unset stays null rather than becoming a
        /// row of zeros.
        /// </summary>
        public Форма1КонтрактыСтрокаDataSource L101 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L102 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L103 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L104 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L105 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L106 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L107 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L108 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L109 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L110 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L111 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L112 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L113 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L114 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L115 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L116 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L117 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L118 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L119 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L120 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L121 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L122 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L123 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L124 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L125 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L126 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L127 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L128 { get; set; }

        /// <summary>
        /// Second group: 24 rows, L201 to L224. Numbering restarts at 201, so the groups are not
        /// one continuous sequence.
        /// </summary>
        public Форма1КонтрактыСтрокаDataSource L201 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L202 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L203 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L204 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L205 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L206 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L207 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L208 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L209 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L210 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L211 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L212 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L213 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L214 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L215 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L216 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L217 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L218 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L219 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L220 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L221 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L222 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L223 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L224 { get; set; }

        /// <summary>
        /// Third group: 27 rows, L301 to L327. Adding a row means adding a property with the next
        /// number in its group.
        /// </summary>
        public Форма1КонтрактыСтрокаDataSource L301 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L302 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L303 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L304 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L305 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L306 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L307 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L308 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L309 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L310 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L311 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L312 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L313 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L314 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L315 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L316 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L317 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L318 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L319 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L320 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L321 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L322 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L323 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L324 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L325 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L326 { get; set; }
        public Форма1КонтрактыСтрокаDataSource L327 { get; set; }
    }
}
