/*
 * Lists the Arabic-Indic digit characters so that each index gives the glyph for that digit value.
 */
using System.Collections.Generic;

namespace Utilities
{
   public static class NativeNumbers
   {
      public static List<string> ArabicDigits = new List<string>
      {
         "٠",  // 0
         "١",  // 1
         "٢",  // 2
         "٣",  // 3
         "٤",  // 4
         "٥",  // 5
         "٦",  // 6
         "٧",  // 7
         "٨",  // 8
         "٩"   // 9
      };
   }
}
