using System;
using System.Diagnostics.CodeAnalysis;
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

        public static string Left(this string source, int count)
        {
            if (count >= 0 && count <= source.Length)
                return source.Substring(0, count);

            throw new ArgumentException();
        }

        public static string Mid(this string source, int start, int end)
        {
            if (start <= end && start >= 0 && start < source.Length && end >= 0 && end < source.Length)
                return source.Substring(start, end - start + 1);

            throw new ArgumentException();
        }

        public static string Right(this string source, int count)
        {
            if (count >= 0 && count <= source.Length)
                return source.Substring(source.Length - count);

            throw new ArgumentException();
        }

        public static string ToArabicNumber(this string source)
        {
            var builder = new StringBuilder();

            try
            {
                var number = long.Parse(source);
                if (number < 0)
                    return "-" + (-number).ToString().ToArabicNumber();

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

        public static string[] exception_words = {"۞", ""};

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
                int ii = 0;

                int target_words_length = target_words.Length;

                foreach (var tw in target_words)
                {
                    bool is_exception_word = false;

                    foreach (var ew in exception_words)
                    {
                        if (tw == ew)
                        {
                            target_words_length--;
                            is_exception_word = true;

                            break;
                        }
                    }

                    if (is_exception_word)
                        continue;

                    foreach (var sw in source_words)
                    {
                        if (sw == tw)
                        {
                            ii++;

                            break;
                        }
                    }
                }

                return (ii == target_words_length);
            }

            return false;
        }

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

            int ss = source_words.Length;
            int tt = target_words.Length;

            if (ss > 0 && tt > 0)
            {
                int ee = 0;

                foreach (var ew in exception_words)
                {
                    if (ss > 1 && source_words[0] == ew)
                    {
                        ee++;

                        break;
                    }
                }

                int ff = 0;

                foreach (var ew in exception_words)
                {
                    if (tt > 1 && target_words[0] == ew)
                    {
                        ff++;

                        break;
                    }
                }

                return (source_words[ee] == target_words[ff]);
            }

            return false;
        }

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

            int ss = source_words.Length;
            int tt = target_words.Length;

            if (ss > 0 && tt > 0)
            {
                int ee = (ss - 1);

                foreach (var ew in exception_words)
                {
                    if (ss > 1 && source_words[ss - 1] == ew)
                    {
                        ee--;

                        break;
                    }
                }

                int ff = (tt - 1);

                foreach (var ew in exception_words)
                {
                    if (tt > 1 && target_words[tt - 1] == ew)
                    {
                        ff--;

                        break;
                    }
                }

                return (source_words[ee] == target_words[ff]);
            }

            return false;
        }

        public static double SIMILARITY_THRESHOLD = 0.5;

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

            int ss = source_words.Length;
            int tt = target_words.Length;

            if (ss > 0 && tt > 0)
            {
                int ss_ii = 0;

                for (int ss_jj=0; ss_jj<ss; ss_jj++)
                {
                    for (int tt_kk=0; tt_kk<tt; tt_kk++)
                    {
                        if (source_words[ss_jj] == target_words[tt_kk])
                        {
                            ss_ii++;
                            break;
                        }
                    }
                }

                double source_score = (double)(ss_ii) / (double)(ss);

                ss_ii = 0;

                for (int tt_jj = 0; tt_jj < tt; tt_jj++)
                {
                    for (int ss_kk = 0; ss_kk < ss; ss_kk++)
                    {
                        if (target_words[tt_jj] == source_words[ss_kk])
                        {
                            ss_ii++;
                            break;
                        }
                    }
                }


                double target_score = (double)(ss_ii) / (double)(tt);

                var working_score = Math.Min(source_score, target_score);

                return working_score >= SIMILARITY_THRESHOLD;
            }

            return false;
        }

        private static bool IsSimilarLettersTo(this String source, String target)
        {
            double scale = source.CalculateSimilarity(target);

            return scale >= SIMILARITY_THRESHOLD;
        }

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

            while (i <= n)
                dif[i, 0] = i++;
            
            int j = 1;

            while (j <= m)
                dif[0, j] = j++;
            
            for (i = 1; i <= n; i++)
            {
                for (j = 1; j <= m; j++)
                {
                    int cost = (second[j - 1] == first[i - 1]) ? 0 : 1;

                    dif[i, j] = Math.Min(
                        Math.Min(dif[i - 1, j] + 1, dif[i, j - 1] + 1), dif[i - 1, j - 1] + cost);
                }
            }

            return dif[n, m];
        }
    }
}
