/*
 * Extension methods on string for substring slicing, conversion of a parsed integer into another
 * digit set, and loose text matching. The word-based matchers split on single spaces and compare
 * tokens exactly and case-sensitively. Several of them use the shared exception_words list to
 * ignore marker tokens. The similarity checks either compare word overlap or turn a Levenshtein
 * edit distance into a 0..1 score, and both compare against the shared, writable
 * SIMILARITY_THRESHOLD.
 */
using System;
using System.Text;

namespace Utilities
{
    public static class stringExtensionMethods
    {
        public static bool Contains(this string source, string value, StringComparison comparisonType)
        {
            return source.IndexOf(value, comparisonType) != -1;
        }

        public static bool Contains(this string source, string value, bool ignoreCase)
        {
            return !ignoreCase ? source.Contains(value, StringComparison.InvariantCulture) : source.Contains(value, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Returns the first count characters; count must lie in 0..Length, so "abc".Left(3) is
        /// "abc" and "abc".Left(4) throws.
        /// </summary>
        public static string Left(this string source, int count)
        {
            if (count >= 0 && count <= source.Length)
                return source.Substring(0, count);

            throw new ArgumentException();
        }

        /// <summary>
        /// start and end are both inclusive indices, so "abcdef".Mid(1, 3) takes Substring(1, 3)
        /// and gives "bcd"; an empty source always throws because no index is below 0 length.
        /// </summary>
        public static string Mid(this string source, int start, int end)
        {
            if (start <= end && start >= 0 && start < source.Length && end >= 0 && end < source.Length)
                return source.Substring(start, end - start + 1);

            throw new ArgumentException();
        }

        /// <summary>
        /// Returns the last count characters: "abcdef".Right(2) takes Substring(4) and gives "ef".
        /// </summary>
        public static string Right(this string source, int count)
        {
            if (count >= 0 && count <= source.Length)
                return source.Substring(source.Length - count);

            throw new ArgumentException();
        }

        /// <summary>
        /// Parses the text as a long and rebuilds it digit by digit from
        /// NativeNumbers.ArabicDigits, indexed by each decimal digit value; any parse failure,
        /// including null or overflow, is rethrown as a bare ArgumentException.
        /// </summary>
        public static string ToArabicNumber(this string source)
        {
            var builder = new StringBuilder();

            try
            {
                var number = long.Parse(source);
                // Negative input is handled by recursing on the magnitude's plain ToString and
                // prefixing a minus sign.
                if (number < 0)
                    return "-" + (-number).ToString().ToArabicNumber();

                // The loop runs once per character of the input text, not once per digit of the
                // value, so leading zeros survive: "007" parses to 7 and yields three digits (0,
                // 0, 7) after the front inserts.
                for (int index = 0; index < source.Length; index++)
                {
                    var digit = NativeNumbers.ArabicDigits[(int)(number % 10)];
                    builder.Insert(0, digit);
                    number /= 10;
                }

                return builder.ToString();
            }
            catch (Exception)
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// Tokens listed here are compared against whole split words; ContainsAllWordsOf,
        /// IsSameStartTo and IsSameEndingTo skip them, while ContainsSomeWordsOf and the similarity
        /// checks do not. The array is public and writable, so changes affect every caller.
        /// </summary>
        public static string[] exception_words = {"۞", ""};

        /// <summary>
        /// True when every non-exception word of target appears among the words of source, in any
        /// order. For example, "the cat sat" against "cat the" finds 2 of 2 and is true, while
        /// against "cat dog" it finds 1 of 2 and is false.
        /// </summary>
        public static bool ContainsAllWordsOf(this String source, String target)
        {
            if (source == null || target == null)
                return false;

            if (source.Length == 0 || target.Length == 0)
                return false;

            if (source == target)
                return true;

            var source_words = source.Split(' ');
            var target_words = target.Split(' ');

            if (source_words.Length > 0 && target_words.Length > 0)
            {
                int found_words = 0;

                int target_words_length = target_words.Length;

                foreach (var tw in target_words)
                {
                    bool is_exception_word = false;

                    foreach (var ew in exception_words)
                    {
                        if (tw == ew)
                        {
                            // Exception words shrink the required count instead of being matched,
                            // so a target made only of exception words needs 0 matches and returns
                            // true.
                            target_words_length--;
                            is_exception_word = true;

                            break;
                        }
                    }

                    if (is_exception_word)
                        continue;

                    // Duplicate target words are each counted separately, and the same source word
                    // can satisfy them all, so "a" contains all words of "a a".
                    foreach (var sw in source_words)
                    {
                        if (sw == tw)
                        {
                            found_words++;

                            break;
                        }
                    }
                }

                return (found_words == target_words_length);
            }

            return false;
        }

        /// <summary>
        /// True as soon as any source word equals any target word; exception words count as
        /// ordinary words here.
        /// </summary>
        public static bool ContainsSomeWordsOf(this String source, String target)
        {
            if (source == null || target == null)
                return false;

            if (source.Length == 0 || target.Length == 0)
                return false;

            if (source == target)
                return true;

            var source_words = source.Split(' ');
            var target_words = target.Split(' ');

            if (source_words.Length > 0 && target_words.Length > 0)
            {
                foreach (var sw in source_words)
                {
                    foreach (var tw in target_words)
                    {
                        if (sw == tw)
                            return true;
                    }
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Compares only the first word of each string, after skipping one leading exception word
        /// when the string has more than one word.
        /// </summary>
        public static bool IsSameStartTo(this String source, String target)
        {
            if (source == null || target == null)
                return false;

            if (source.Length == 0 || target.Length == 0)
                return false;

            if (source == target)
                return true;

            var source_words = source.Split(' ');
            var target_words = target.Split(' ');

            if (source_words.Length > 0 && target_words.Length > 0)
            {
                int source_start = 0;

                foreach (var ew in exception_words)
                {
                    // The Length > 1 guard keeps the index inside the array when the only word is
                    // an exception word; at most one word is skipped because of the break.
                    if (source_words.Length > 1 && source_words[0] == ew)
                    {
                        source_start++;

                        break;
                    }
                }

                int target_start = 0;

                foreach (var ew in exception_words)
                {
                    if (target_words.Length > 1 && target_words[0] == ew)
                    {
                        target_start++;

                        break;
                    }
                }

                return (source_words[source_start] == target_words[target_start]);
            }

            return false;
        }

        /// <summary>
        /// Mirror of IsSameStartTo for the last word, skipping one trailing exception word when
        /// there is more than one word.
        /// </summary>
        public static bool IsSameEndingTo(this String source, String target)
        {
            if (source == null || target == null)
                return false;

            if (source.Length == 0 || target.Length == 0)
                return false;

            if (source == target)
                return true;

            var source_words = source.Split(' ');
            var target_words = target.Split(' ');

            if (source_words.Length > 0 && target_words.Length > 0)
            {
                int source_end = (source_words.Length - 1);

                foreach (var ew in exception_words)
                {
                    if (source_words.Length > 1 && source_words[source_words.Length - 1] == ew)
                    {
                        source_end--;

                        break;
                    }
                }

                int target_end = (target_words.Length - 1);

                foreach (var ew in exception_words)
                {
                    if (target_words.Length > 1 && target_words[target_words.Length - 1] == ew)
                    {
                        target_end--;

                        break;
                    }
                }

                return (source_words[source_end] == target_words[target_end]);
            }

            return false;
        }

        /// <summary>
        /// Shared cut-off for both word and letter similarity; a score equal to the threshold
        /// counts as similar.
        /// </summary>
        public static double SIMILARITY_THRESHOLD = 0.5;

        /// <summary>
        /// Defaults to word-overlap comparison rather than letter edit distance.
        /// </summary>
        public static bool IsSimilarTo(this String source, String target) 
        {
            return source.IsSimilarTo(target, false);
        }

        public static bool IsSimilarTo(this String source, String target, bool letter_comparison)
        {
            if (letter_comparison)
                return source.IsSimilarLettersTo(target);

            return source.IsSimilarWordsTo(target);
        }

        /// <summary>
        /// Scores overlap in both directions and keeps the lower score, so both strings must share
        /// enough words. For "a b c d" against "a b", the source score is 2/4 = 0.5 and the target
        /// score is 2/2 = 1. The minimum, 0.5, meets the default threshold.
        /// </summary>
        private static bool IsSimilarWordsTo(this String source, String target)
        {
            if (source == null || target == null)
                return false;

            if (source.Length == 0 || target.Length == 0)
                return false;

            if (source == target)
                return true;

            var source_words = source.Split(' ');
            var target_words = target.Split(' ');

            if (source_words.Length > 0 && target_words.Length > 0)
            {
                int found_words = 0;

                for (int source_index=0; source_index<source_words.Length; source_index++)
                {
                    for (int target_index=0; target_index<target_words.Length; target_index++)
                    {
                        if (source_words[source_index] == target_words[target_index])
                        {
                            found_words++;
                            break;
                        }
                    }
                }

                // Repeated source words each count if present in target, so the fraction measures
                // tokens, not distinct words.
                double source_score = (double)found_words / source_words.Length;

                found_words = 0;

                for (int target_index = 0; target_index < target_words.Length; target_index++)
                {
                    for (int source_index = 0; source_index < source_words.Length; source_index++)
                    {
                        if (target_words[target_index] == source_words[source_index])
                        {
                            found_words++;
                            break;
                        }
                    }
                }


                double target_score = (double)found_words / target_words.Length;

                var working_score = Math.Min(source_score, target_score);

                return working_score >= SIMILARITY_THRESHOLD;
            }

            return false;
        }

        /// <summary>
        /// Null or empty input scores 0.0 and so is similar only if the threshold is set to 0 or
        /// below.
        /// </summary>
        private static bool IsSimilarLettersTo(this String source, String target)
        {
            double scale = source.CalculateSimilarity(target);

            return scale >= SIMILARITY_THRESHOLD;
        }

        /// <summary>
        /// Normalises the edit distance by the longer length into 1 - distance / maxLength:
        /// "kitten" against "sitting" has distance 3 and maximum length 7, giving about 0.571.
        /// </summary>
        private static double CalculateSimilarity(this String source, String target)
        {
            if (source == null || target == null)
                return 0.0;

            if (source.Length == 0 || target.Length == 0)
                return 0.0;
            
            float distance = LevenshteinDistance(source, target);

            float length = source.Length;

            if (length < target.Length)
            {
                length = target.Length;
            }

            if (length == 0.0)
            {
                return 1.0;
            }

            return 1.0 - distance / length;
        }

        /// <summary>
        /// Standard dynamic-programming edit distance, where dif[i, j] holds the fewest
        /// single-character inserts, deletes or substitutions that turn the first i characters of
        /// first into the first j characters of second. The table takes (n + 1) × (m + 1) ints.
        /// </summary>
        private static int LevenshteinDistance(string first, string second)
        {
            int n = first.Length;
            int m = second.Length;

            int[,] dif = new int[n + 1, m + 1];

            if (n == 0)
                return m;
            
            if (m == 0)
                return n;

            int i = 1;

            // dif[i, 0] = i++ stores i before incrementing, so the first column becomes 1..n:
            // turning a prefix of length i into an empty string costs i deletions.
            while (i <= n)
                dif[i, 0] = i++;
            
            int j = 1;

            while (j <= m)
                dif[0, j] = j++;
            
            for (i = 1; i <= n; i++)
            {
                for (j = 1; j <= m; j++)
                {
                    // Equal characters extend the diagonal at no cost; otherwise a substitution
                    // costs 1.
                    int cost = (second[j - 1] == first[i - 1]) ? 0 : 1;

                    // Takes the cheapest of deleting from first (above), inserting into first
                    // (left), or matching or substituting (diagonal).
                    dif[i, j] = Math.Min(
                        Math.Min(dif[i - 1, j] + 1, dif[i, j - 1] + 1), dif[i - 1, j - 1] + cost);
                }
            }

            return dif[n, m];
        }
    }
}
