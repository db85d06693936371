/*
 * Joins the arguments with spaces, counts their letters, sorts the counts by frequency, and saves
 * them with the text.
 */
using Utilities;

namespace LetterStatistics
{
   public static class Program
   {
      public static void Main(string[] args)
      {
         string text = string.Join(" ", args);

         Letters.CalculateLetterStatistics(text);
         Letters.SortLetterStatistics(LetterSortMethod.ByFrequency);
         Letters.SaveLetterStatistics("example.txt", text);
      }
   }
}
