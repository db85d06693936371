/*
 * Checks the string and enum extension methods in Utilities: enum listing, digit conversion,
 * substring helpers, case-aware containment and word-level phrase comparison. The word comparisons
 * split on spaces, ignore repeated spaces and skip the ۞ word, and they return false rather than
 * throw on null or empty input.
 */
using System;
using Utilities;
using Xunit;

namespace Utilities.Tests
{
    public class ExtensionMethodsTests
    {
        [Fact]
        public void GetValues_ListsTheEnumValues()
        {
            // GetValues is called on one member but returns every value of the enum, here ByOrder,
            // ByValue, ByFrequency.
            Assert.Equal(new[] { LetterSortMethod.ByOrder, LetterSortMethod.ByValue, LetterSortMethod.ByFrequency },
                LetterSortMethod.ByOrder.GetValues());
        }

        [Fact]
        public void ToArabicNumber_ConvertsDigitsAndRejectsNonNumbers()
        {
            Assert.Equal("٢٠٢٥", "2025".ToArabicNumber());
            // Digit 7 maps to entry 7 of the digit table, and any non-digit, as in "12a", throws.
            Assert.Equal(NativeNumbers.ArabicDigits[7], "7".ToArabicNumber());
            Assert.Throws<ArgumentException>(() => "12a".ToArabicNumber());
        }

        [Fact]
        public void LeftRight_TakeThePartsAndRejectOutOfRange()
        {
            Assert.Equal("ab", "abcdef".Left(2));
            Assert.Equal("ef", "abcdef".Right(2));
            // A count equal to the length returns the whole string, while -1, or 7 on six letters,
            // throws.
            Assert.Equal("abcdef", "abcdef".Left(6));
            Assert.Equal("abcdef", "abcdef".Right(6));
            Assert.Throws<ArgumentException>(() => "abcdef".Left(-1));
            Assert.Throws<ArgumentException>(() => "abcdef".Right(7));
        }

        [Fact]
        public void Mid_TakesFromStartToEndIncludedAndRejectsBadIndices()
        {
            // Both indices are inclusive, so 1 to 3 gives "bcd" and 2 to 2 gives one letter.
            Assert.Equal("bcd", "abcdef".Mid(1, 3));
            Assert.Equal("c", "abcdef".Mid(2, 2));
            Assert.Equal("abcdef", "abcdef".Mid(0, 5));
            // An end before the start, a negative start, or an end of 6 past the last index 5 all
            // throw.
            Assert.Throws<ArgumentException>(() => "abcdef".Mid(3, 1));
            Assert.Throws<ArgumentException>(() => "abcdef".Mid(-1, 2));
            Assert.Throws<ArgumentException>(() => "abcdef".Mid(1, 6));
        }

        [Fact]
        public void Contains_WithComparisonOrIgnoringCase()
        {
            Assert.True(stringExtensionMethods.Contains("in the Name", "name", StringComparison.OrdinalIgnoreCase));
            Assert.False(stringExtensionMethods.Contains("in the Name", "name", StringComparison.Ordinal));
            // In the bool overload, true means ignore case.
            Assert.True("in the Name".Contains("name", true));
            Assert.False("in the Name".Contains("name", false));
        }

        [Fact]
        public void ContainsAllAndSomeWordsOf()
        {
            Assert.True("in the name of god".ContainsAllWordsOf("name god"));
            Assert.False("in the name of god".ContainsAllWordsOf("name allah"));
            // A ۞ among the searched words needs no match, and a double space adds no empty word.
            Assert.True("in the name of god".ContainsAllWordsOf("۞ name god"));
            Assert.True("۞ in the name of god".ContainsAllWordsOf("۞ name god"));
            Assert.True("in the name of god".ContainsAllWordsOf("name  god"));
            // Repeating "a" in the text cannot stand in for the missing "b".
            Assert.False("a a c".ContainsAllWordsOf("a b"));
            Assert.True("in the name of god".ContainsSomeWordsOf("name allah"));
            Assert.False("in the name of god".ContainsSomeWordsOf("allah"));
        }

        [Fact]
        public void WordComparisons_NullOrEmptyTextIsFalse()
        {
            Assert.False(((string)null).ContainsAllWordsOf("god"));
            Assert.False("god".ContainsSomeWordsOf(""));
            Assert.False("".IsSameStartTo("god"));
            Assert.False("god".IsSameEndingTo(null));
            Assert.False("god".IsSimilarTo(""));
            Assert.False("god".IsSimilarTo(null, true));
        }

        [Fact]
        public void IsSameStartAndEnding_SkipAnExceptionWordAtTheEdge()
        {
            // Only the first word is compared, after a leading ۞ is skipped, so "in" matches and
            // "the" does not.
            Assert.True("in the name".IsSameStartTo("in god"));
            Assert.False("the name".IsSameStartTo("in god"));
            Assert.True("۞ in the name".IsSameStartTo("in god"));
            Assert.True("name of god".IsSameEndingTo("my god"));
            Assert.False("name of god".IsSameEndingTo("my name"));
            Assert.True("name of god ۞".IsSameEndingTo("my god"));
            // A side that is only ۞ has no word left after the skip, so it matches nothing.
            Assert.False("۞".IsSameStartTo("god"));
            Assert.False("god".IsSameEndingTo("۞"));
        }

        [Fact]
        public void IsSimilarTo_ByWordsOrLetters()
        {
            // By words, four of five shared words count as similar but "of god" does not; with
            // true, letters are compared instead.
            Assert.True("in the name of god".IsSimilarTo("in the name of allah"));
            Assert.False("in the name of god".IsSimilarTo("of god"));
            Assert.True("kitten".IsSimilarTo("sitting", true));
            Assert.False("kitten".IsSimilarTo("sun", true));
        }
    }
}
