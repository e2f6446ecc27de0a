/*
 * Works out whether a classifier code is a КТРУ code, a full ОКПД2 code or a string that starts
 * with an ОКПД2 code, and returns the matching part in its own tuple slot.
 */
using Costs.Decree.Dictionary;
using Costs.Domain;
using System;


namespace Costs.Tools.Core
{
 public class КлассификаторКодаHelper
 {
  public static (КлассификаторКода тип, string кодОкпд2, string кодКТРУ) ParseКод(string код)
  {
   if (string.IsNullOrWhiteSpace(код))
    return (default, null, null);
   // The checks run in order and the first match wins: КТРУ, then a full ОКПД2 code, then an ОКПД2
   // prefix, which is cut out with GetОкпд2Part. In the ОКПД2 cases тип keeps its default value.
   код = код.Trim(' ');
   if (Окпд2илиКтруFormat.IsValidКТРУ(код))
    return (IsКТРУ: КлассификаторКода.КТРУ, null, кодКТРУ: код);
   if (Окпд2илиКтруFormat.ЯвляетсяКодомОкпд(код))
    return (IsКТРУ: default, кодОкпд2: код, null);
   if (Окпд2илиКтруFormat.StartsWithОкпд2(код))
    return (IsКТРУ: default, кодОкпд2: Окпд2илиКтруFormat.GetОкпд2Part(код), null);
   return (IsКТРУ: default, null, null);
  }
 }
}
