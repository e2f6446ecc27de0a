/*
 * Two read-only properties each describe a skin as a two-element string array: a name, then that
 * name lowercased with a trailing period.
 */
namespace DevExpress.UserSkins {
    public class MirivexSkins {
        #region SkinsInfo

        public string[] SkinInfo1 {
            get {
                // Each get builds a new array, so a caller changing the result does not affect
                // later reads.
                string[] SkinInfo1 = new string[2];
                SkinInfo1[0] = "May9";
                SkinInfo1[1] = "may9.";

                return SkinInfo1;
            }
        }

        public string[] SkinInfo2 {
            get {
                string[] _SkinInfo2 = new string[2];
                _SkinInfo2[0] = "Anniversary";
                _SkinInfo2[1] = "anniversary.";

                return _SkinInfo2;
            }
        }
        #endregion SkinsInfo
    }
}
