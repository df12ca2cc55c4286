/*
 * Checks how a WMT language file is parsed into questions. WriteLanguageFile builds a temporary
 * file of 20 question lines and 4 side lines, optionally with one short line. GetQs should return
 * 20 questions with each item at its default word position and each side flag set. For a file with
 * a short line, GetQs returns null and shows a single message.
 */
using System.IO;
using System.Linq;
using System.Text;
using VALRELIO.Contracts.Helpers;
using Xunit;

namespace Tests.Contracts
{
    public class ParseLanguageFileTests
    {
        // 20 question lines (a prompt and 8 words each, tab or space separated, quotes keep a
        // phrase together), then 4 lines of W/F side pairs, 5 questions a line.
        private static string WriteLanguageFile(int badLine = -1)
        {
            var text = new StringBuilder();
            for (int q = 1; q <= 20; q++)
            {
                // Words are named by question and position, w1_2 to w1_9, with the prompt as
                // position 1, so each parsed item shows which position it came from.
                var words = Enumerable.Range(2, 8).Select(p => "w" + q + "_" + p);
                // The bad line keeps three words, four items with the prompt, short of the nine
                // needed.
                if (q == badLine)
                    words = words.Take(3);
                // Question 2's prompt is a quoted two-word phrase, which must come back as one
                // item without quotes.
                text.AppendLine((q == 2 ? "\"ice cream\"" : "prompt" + q) + "\t" + string.Join(" ", words));
            }
            for (int line = 0; line < 4; line++)
                text.AppendLine(string.Join(" ", Enumerable.Repeat(line == 3 ? "F W" : "W F", 5)));
            // The file name includes badLine, so the good and bad files get separate temporary
            // paths.
            string path = Path.Combine(Path.GetTempPath(), "EnglishWords" + badLine + ".wmt");
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
            return path;
        }

        [Fact]
        public void GetQs_ReadsQuestionsWithDefaultPositionsAndSides()
        {
            var qs = ParseLanguageFile.GetQs("English", WriteLanguageFile());

            Assert.Equal(Enumerable.Range(1, 20), qs.Select(q => q.QNum));
            var q1 = qs[0];
            // Q1's default positions: Target 6, Bizarre 7, Foil 4, TFoil 2, DFoil 3, DTFoil 9.
            Assert.Equal("prompt1", q1.Prompt.Item);
            Assert.Equal("w1_6", q1.Target.Item);
            Assert.Equal(4, q1.Target.MCIndex);
            Assert.Equal("w1_7", q1.Bizarre.Item);
            Assert.Equal("w1_4", q1.Foil.Item);
            Assert.Equal("w1_2", q1.TFoil.Item);
            Assert.Equal("w1_3", q1.DFoil.Item);
            Assert.Equal("w1_9", q1.DTFoil.Item);
            Assert.Equal("w1_5", q1.Extra1.Item);
            Assert.Equal("w1_8", q1.Extra2.Item);
            Assert.Equal("ice cream", qs[1].Prompt.Item);
            Assert.True(q1.IsPromptLeft);
            Assert.False(q1.IsTargetLeft);
            Assert.False(qs[19].IsPromptLeft);
            Assert.True(qs[19].IsTargetLeft);
        }

        [Fact]
        public void GetQs_RefusesALineWithoutNineItems()
        {
            // DialogCloser records the text of each dialog raised while it lives, so the test can
            // count the messages GetQs shows.
            using (var closer = new DialogCloser())
            {
                Assert.Null(ParseLanguageFile.GetQs("English", WriteLanguageFile(badLine: 3)));
                Assert.Single(closer.Texts);
            }
        }
    }
}
