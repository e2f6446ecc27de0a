/*
 * Builds КБК and Статья objects from budget classification codes. EnsureCode normalises input to
 * 20 characters. GetСтатья reads the last three characters as a КОСГУ code, then follows parent
 * codes up through the embedded directory. The remaining methods assemble zero-filled codes around
 * a target article or КВР.
 */
using System;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Clr.Collections;

namespace Costs.Infrastructure.ИнтеграцияООС.FZ44.XMLImport {
	public static class КБКLoader {
		public const string RootКОСГУ = "000";
		/// <summary>
		/// Loaded once from embedded data, keyed by Code; GetСтатья treats a null from its indexer
		/// as an unknown code.
		/// </summary>
		private static readonly Lazy<AutoDictionary<string, КОСГУ>> всеКОСГУ = new Lazy<AutoDictionary<string, КОСГУ>>(() => 
			new EmbeddedDataReader().ReadКОСГУ().ToAutoDictionary(x => x.Code)
		);

	    [NotNull]
        public static КБК GetКБК(string inКБК, ТипКБК типКБК) {
            var код = EnsureCode(inКБК);
            return new КБК(код) { ТипКБК = типКБК };
        }

        /// <summary>
        /// Only spaces and tabs are removed. "2 1 1" becomes 17 zeros plus "211"; null becomes ""
        /// and throws FormatException.
        /// </summary>
        private static string EnsureCode(string inКБК) {
            var код = (inКБК ?? "").Replace(" ", "").Replace("\t", "");

            if (код.Length == 3) {
                код = new string('0', 17) + код;
            } else if (код.Length != 20) {
                throw new FormatException($"Неверный код КБК ({inКБК}).\r\nКБК должен состоять из 20 символов, не считая пробелы.");
            }
            return код;
        }

		[CanBeNull]
		public static Статья GetСтатья(string inКБК, ТипКБК типКБК) {
			// Sources get no article, and their code is not validated.
			if (типКБК == ТипКБК.Источник) {
				return null;
			}
			var code = EnsureCode(inКБК).RightN(3);
			return GetСтатья(code);
		}

		[CanBeNull]
		public static Статья GetСтатья(string code) {
            // Each level sets ГлавнаяСтатья by recursing on the parent code. The chain ends with
            // null at the root "000" or at an unknown code.
            var косгу = всеКОСГУ.Value[code];
			if (косгу == null || косгу.Code == RootКОСГУ) {
				return null;
			}

            var result = new Статья(code) { Описание = косгу.Name };
            result.ГлавнаяСтатья = GetСтатья(косгу.ParentCode);
			return result;
		}

		public static КБК GetКБКByTargetArticle(string article) {
			// The article fills positions 7–16: 7 zeros + 10 characters + 3 zeros = 20. Any other
			// length, null included, gives 20 zeros.
			var код = article?.Length == 10 ? new string('0', 7) + article + new string('0', 3) : new string('0', 20);
			return new КБК(код);
		}

		public static КБК GetКБКByКвр(string квр) {
			var код = квр?.Length == 3 ? new string('0', 17) + квр : new string('0', 20);
			return new КБК(код);
		}

		/// <summary>
		/// Returns null for a missing or non-20-character code. Бюджет returns a copy and ignores
		/// the article. Otherwise a 10-character article replaces positions 7–16, and the result is
		/// typed Источник.
		/// </summary>
		public static КБК SetArticle(КБК кбк, string article) {
			if (кбк == null || кбк.Код?.Length != 20)
				return null;

			if (кбк.ТипКБК == ТипКБК.Бюджет)
				return new КБК(кбк.Код) { ТипКБК = ТипКБК.Бюджет };

			string код;
			if (article?.Length == 10)
				код = кбк.Код.Substring(0, 7) + article + кбк.Код.Substring(17, 3);
			else
				код = кбк.Код;

			return new КБК(код) { ТипКБК = ТипКБК.Источник };
		}
	}
}
