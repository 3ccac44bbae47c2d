// Stand-in for the AI summariser service (a remote AI model that can't be had here).
// A plain extractive summary computed from the document's own text: the sentences whose words
// occur most often in the text, in their original order.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace AI_Summary_Service
{
    public class Summarizer
    {
        /// <summary>At most maxSentences sentences of the text, those with the most frequent words.</summary>
        public string Summarize(string text, int maxSentences)
        {
            string[] sentences = Regex.Split(text ?? "", @"(?<=[.!?])\s+|\r?\n\s*\r?\n")
                .Select(s => Regex.Replace(s, @"\s+", " ").Trim())
                .Where(s => s.Length > 0).ToArray();
            if (sentences.Length <= maxSentences)
            {
                return string.Join(" ", sentences);
            }
            Dictionary<string, int> freq = new Dictionary<string, int>();
            foreach (Match w in Regex.Matches(text.ToLower(), @"\w{4,}"))
            {
                int n;
                freq.TryGetValue(w.Value, out n);
                freq[w.Value] = n + 1;
            }
            Func<string, double> score = s =>
            {
                MatchCollection words = Regex.Matches(s.ToLower(), @"\w{4,}");
                return words.Count == 0 ? 0 : words.Cast<Match>().Sum(w => (double)freq[w.Value]) / Math.Sqrt(words.Count);
            };
            HashSet<int> best = new HashSet<int>(Enumerable.Range(0, sentences.Length)
                .OrderByDescending(i => score(sentences[i])).ThenBy(i => i).Take(maxSentences));
            return string.Join(" ", Enumerable.Range(0, sentences.Length).Where(best.Contains).Select(i => sentences[i]));
        }
    }
}
