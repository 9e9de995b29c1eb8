/*
 * Uses xUnit facts to fix how Similarity.MatchsMaker scores two strings and how Common.RankArrays
 * chooses the index of the form field or name that best matches a keyword list. Each fact builds
 * its inputs inline and checks them against an expected score or index, where -1 means nothing was
 * chosen.
 */
namespace ArticleSubmitter.Tests
{
    using System;
    using System.Collections.Generic;
    using Xunit;

    public class CommonTests
    {
        [Fact]
        public void MatchsMakerScoresByEditDistance()
        {
            Assert.Equal(1f, new Similarity.MatchsMaker("email", "email").Score);
            Assert.Equal(0f, new Similarity.MatchsMaker("abc", "xyz").Score);
            Assert.Equal(1f, new Similarity.MatchsMaker("", "").Score);
            // One of five characters differs, and 0.8 is the expected score.
            Assert.Equal(0.8f, new Similarity.MatchsMaker("abcde", "abcdx").Score);
            // At this level case still counts, so "A" against "a" is expected to score 0.
            Assert.Equal(0f, new Similarity.MatchsMaker("A", "a").Score);
        }

        [Fact]
        public void RankArraysPicksTheFormFieldThatMatches()
        {
            List<FormField> Fields = new List<FormField>
            {
                new FormField { Name = "" },
                new FormField { Name = "email" },
                new FormField { Name = "name" }
            };
            Assert.Equal(1, Common.RankArrays(Fields, new[] { "email" }));
        }

        [Fact]
        public void ShippedSettingsAreSplitAndRanked()
        {
            Assert.Equal(new[] { "email", "e-mail", "mail" }, Common.Email);
            // Only the last run of each name is compared, such as "email" from "ctl00$main$email",
            // so index 2 is expected.
            Assert.Equal(2, Common.RankArrays(new[] { "ctl00$main$username", "ctl00$main$password", "ctl00$main$email" }, Common.Email));
        }

        [Fact]
        public void ScoreOfAtLeastEightTenthsIsTaken()
        {
            Assert.Equal(0, Common.RankArrays(new[] { "abcdx" }, new[] { "abcde" }));
            // With two of five characters differing, "abcxx" falls below 0.8, so nothing is
            // chosen.
            Assert.Equal(-1, Common.RankArrays(new[] { "abcxx" }, new[] { "abcde" }));
        }

        [Fact]
        public void SkippedEntriesStillCountTheirPosition()
        {
            // Neither "" nor "$-$" has a run of letters, digits, spaces or underscores, yet
            // "email" keeps its index 2.
            Assert.Equal(2, Common.RankArrays(new[] { "", "$-$", "email" }, new[] { "email" }));
        }

        [Fact]
        public void OnlyTheLastRunIsScoredAndCaseIsIgnored()
        {
            Assert.Equal(-1, Common.RankArrays(new[] { "email$x" }, new[] { "email" }));
            Assert.Equal(0, Common.RankArrays(new[] { "x$EMAIL" }, new[] { "Email" }));
        }

        [Fact]
        public void EqualLaterScoreKeepsTheFirstEntry()
        {
            Assert.Equal(0, Common.RankArrays(new[] { "email", "email" }, new[] { "email" }));
        }

        [Fact]
        public void EmptyArraysGiveMinusOne()
        {
            Assert.Equal(-1, Common.RankArrays(new String[0], new[] { "email" }));
            Assert.Equal(-1, Common.RankArrays(new[] { "email" }, new String[0]));
        }
    }
}
