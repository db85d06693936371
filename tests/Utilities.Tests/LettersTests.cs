/*
 * Exercises the static Letters class: counting letters into rows of first-appearance order, letter
 * and count, then sorting and saving them.
 */
using System.IO;
using System.Linq;
using Utilities;
using Xunit;

namespace Utilities.Tests
{
   // Letters keeps its state in statics: every test that touches it stays in this class.
   public class LettersTests
   {
      private static string Rows()
      {
         // Flattens the rows into "order:value:frequency" so a whole table compares as one string.
         return string.Join(" ", Letters.LetterStatistics.Select(s => s.Order + ":" + s.Value + ":" + s.Frequency));
      }

      [Fact]
      public void CalculateLetterStatistics_CountsEachLetterInOrderSkippingSpacesAndLineBreaks()
      {
         Letters.CalculateLetterStatistics("ab a\r\nb c");

         // Spaces and the CR/LF pair are not counted.
         Assert.Equal("1:a:2 2:b:2 3:c:1", Rows());
      }

      [Fact]
      public void CalculateLetterFrequency_CountsOneLetter()
      {
         Assert.Equal(3, Letters.CalculateLetterFrequency("banana", 'a'));
      }

      [Fact]
      public void SortLetterStatistics_SortsByMethodAndFlipsDirectionOnEachCall()
      {
         Letters.CalculateLetterStatistics("abbbcc");
         Letters.SortDirection = LetterSortDirection.Ascending;

         // Each sort uses the current direction and then flips it, so this ascending pass leaves
         // the next ByValue pass descending: c, b, a.
         Letters.SortLetterStatistics(LetterSortMethod.ByFrequency);
         Assert.Equal("1:a:1 3:c:2 2:b:3", Rows());
         Assert.Equal(LetterSortMethod.ByFrequency, Letters.SortMethod);
         Assert.Equal(LetterSortDirection.Descending, Letters.SortDirection);

         Letters.SortLetterStatistics(LetterSortMethod.ByValue);
         Assert.Equal("3:c:2 2:b:3 1:a:1", Rows());
         Assert.Equal(LetterSortDirection.Ascending, Letters.SortDirection);
      }

      [Fact]
      public void SaveLetterStatistics_WritesTextRowsAndTotal()
      {
         Letters.CalculateLetterStatistics("aab");

         Letters.SaveLetterStatistics("test.txt", "aab");

         string[] lines = File.ReadAllLines("Statistics/test.txt");
         Assert.Contains("aab", lines);
         Assert.Contains("1\ta\t2", lines);
         Assert.Contains("2\tb\t1", lines);
         // The total row holds the distinct letter count, 2, then all letters counted, 3.
         Assert.Contains("Total\t2\t3", lines);
      }
   }
}
