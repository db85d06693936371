/*
 * Counts the distinct characters of a text, ignoring spaces and line breaks, into one shared
 * static list of Statistic records. Each record holds the order of first appearance, the character
 * and its count. The list is sorted by a chosen key. Comparison reads the class's static sort
 * method and direction, so SortLetterStatistics sets the method right before sorting and then
 * flips the direction, making repeated calls alternate. Callers run CalculateLetterStatistics
 * first and may then sort. SaveLetterStatistics writes the text and table to a report file and
 * opens it in Notepad.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;

namespace Utilities
{
   public enum LetterSortDirection
   {
      Ascending,
      Descending
   }

   public enum LetterSortMethod
   {
      ByOrder,
      ByValue,
      ByFrequency
   }

   public class Letters
   {
      /// <summary>
      /// One record per distinct character; ordering depends on static settings that must be set
      /// before List.Sort runs.
      /// </summary>
      public class Statistic : IComparable<Statistic>
      {
         public int Order;
         public Char Value;
         public int Frequency;

         public int CompareTo(Statistic obj)
         {
            // Descending reuses the same keys with swapped operands; values outside the enum fall
            // back to frequency.
            if (s_sort_direction == LetterSortDirection.Ascending)
            {
               if (s_sort_method == LetterSortMethod.ByOrder)
                  return this.Order.CompareTo(obj.Order);
               else if (s_sort_method == LetterSortMethod.ByValue)
                  return this.Value.CompareTo(obj.Value);
               else if (s_sort_method == LetterSortMethod.ByFrequency)
                  return this.Frequency.CompareTo(obj.Frequency);
               else
                  return this.Frequency.CompareTo(obj.Frequency);
            }
            else
            {
               if (s_sort_method == LetterSortMethod.ByOrder)
                  return obj.Order.CompareTo(this.Order);
               else if (s_sort_method == LetterSortMethod.ByValue)
                  return obj.Value.CompareTo(this.Value);
               else if (s_sort_method == LetterSortMethod.ByFrequency)
                  return obj.Frequency.CompareTo(this.Frequency);
               else
                  return obj.Frequency.CompareTo(this.Frequency);
            }
         }
      }

      // variables: public
      public static LetterSortDirection SortDirection
      {
         get { return s_sort_direction; }
         // SortLetterStatistics overwrites this after every sort, so a value set here affects only
         // the next sort.
         set { s_sort_direction = value; }
      }
      public static LetterSortMethod SortMethod
      {
         // Read-only; the method changes only through SortLetterStatistics.
         get { return s_sort_method; }
      }
      public static List<Statistic> LetterStatistics
      {
         // Returns the shared list itself, so a later recalculation changes what callers already
         // hold.
         get { return s_letter_statistics; }
      }
      // variables: private
      private static LetterSortDirection s_sort_direction = LetterSortDirection.Ascending;
      private static LetterSortMethod s_sort_method = LetterSortMethod.ByOrder;
      private static List<Statistic> s_letter_statistics = new List<Statistic>();

      /// <summary>
      /// Counts exact, case-sensitive matches anywhere in text; for "banana" and 'a' it returns 3.
      /// </summary>
      public static int CalculateLetterFrequency(string text, char letter)
      {
         int count = 0;
         foreach (char c in text)
            if (c == letter) ++count;

         return count;
      }
      public static void CalculateLetterStatistics(string text)
      {
         // Only CR, LF and spaces are removed; tabs and other whitespace are still counted.
         text = text.Replace("\r", "");
         text = text.Replace("\n", "");
         text = text.Replace(" ", "");

         // Discards results from any earlier text, so statistics never accumulate across calls.
         s_letter_statistics.Clear();
         for (int i = 0; i < text.Length; ++i)
         {
            bool value_available = false;
            // Linear search of existing records; each character has at most one record, so at most
            // one match increments.
            for (int j = 0; j < s_letter_statistics.Count; ++j)
            {
               if (text[i] == s_letter_statistics[j].Value)
               {
                  value_available = true;
                  s_letter_statistics[j].Frequency++;
               }
            }
            if (!value_available)
            {
               Statistic temp = new Statistic();
               // Order is the 1-based index of first appearance: "abca" gives a=1 (frequency 2),
               // b=2, c=3.
               temp.Order = s_letter_statistics.Count + 1;
               temp.Value = text[i];
               // Frequency starts at zero, so this records the first occurrence as 1.
               temp.Frequency++;
               s_letter_statistics.Add(temp);
            }
         }
      }
      /// <summary>
      /// With the default direction, the first call sorts ascending; a second call with the same
      /// method then sorts descending. List.Sort is unstable, so equal keys may change places.
      /// </summary>
      public static void SortLetterStatistics(LetterSortMethod sort_method)
      {
         s_sort_method = sort_method;
         s_letter_statistics.Sort();

         if (s_sort_direction == LetterSortDirection.Ascending)
            s_sort_direction = LetterSortDirection.Descending;
         else
            s_sort_direction = LetterSortDirection.Ascending;
      }
      public static void SaveLetterStatistics(string filename, string text)
      {
         // Relative path, resolved against the process's current working directory.
         string folder = "Statistics";
         if (!Directory.Exists(folder))
            Directory.CreateDirectory(folder);
         filename = folder + "/" + filename;

         try
         {
            // An existing file with the same name is overwritten.
            using (var file = new StreamWriter(filename))
            {
               // write text
               file.WriteLine("---------------------------------------------------------------------------");
               file.WriteLine();
               file.WriteLine("Text");
               file.WriteLine("---------------------------------------------------------------------------");
               file.WriteLine(text);
               file.WriteLine("---------------------------------------------------------------------------");
               file.WriteLine();

               file.WriteLine("-------------------------");
               file.WriteLine("Order\tLetter\tFrequency");
               file.WriteLine("-------------------------");

               int number_of_letters = 0;
               int total_frequency = 0;

               foreach (Statistic s in s_letter_statistics)
               {
                  file.WriteLine(s.Order.ToString() + "\t" + s.Value.ToString() + '\t' +
                     s.Frequency.ToString());
                  number_of_letters++;
                  // The total equals the number of characters left after stripping.
                  total_frequency += s.Frequency;
               }
               file.WriteLine("-------------------------");
               file.WriteLine("Total\t" + number_of_letters.ToString() + "\t" + total_frequency.ToString());
               file.WriteLine("-------------------------");
            }
         }
         catch (Exception)
         {
            // Rethrowing lets write failures reach the caller and skips opening Notepad.
            throw;
         }

         // open file with notepad
         Process.Start("Notepad.exe", filename);
      }
   }
}
