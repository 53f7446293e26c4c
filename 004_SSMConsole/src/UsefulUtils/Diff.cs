using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UsefulUtils
{
    /// <summary>
    /// Line differences of two texts: the shortest edit script of Myers' O(ND) algorithm, reported
    /// as blocks of lines deleted from A and inserted in B.
    /// </summary>
    public class Diff
    {
        /// <summary>One changed block: deletedA lines from StartA in A stand where insertedB lines from StartB are in B.</summary>
        public struct Item
        {
            public int StartA;
            public int StartB;
            public int deletedA;
            public int insertedB;
        }

        public static Item[] DiffText(string textA, string textB, bool trimSpace, bool ignoreSpace, bool ignoreCase)
        {
            // Both texts share one dictionary, so equal lines in A and B get the same code and
            // compare equal in Mark.
            Dictionary<string, int> codes = new Dictionary<string, int>();
            DiffData a = new DiffData(Codes(textA, codes, trimSpace, ignoreSpace, ignoreCase));
            DiffData b = new DiffData(Codes(textB, codes, trimSpace, ignoreSpace, ignoreCase));
            Mark(a, b);
            return Items(a, b);
        }

        private static int[] Codes(string text, Dictionary<string, int> codes, bool trimSpace, bool ignoreSpace, bool ignoreCase)
        {
            // Carriage returns are dropped before splitting on line feeds, so CRLF and LF texts
            // compare alike; a trailing line feed yields a final empty line.
            string[] lines = text.Replace("\r", "").Split('\n');
            int[] result = new int[lines.Length];
            for (int i = 0; i < lines.Length; i++)
            {
                string s = lines[i];
                if (trimSpace) s = s.Trim();
                if (ignoreSpace) s = Regex.Replace(s, "\\s+", " ");
                if (ignoreCase) s = s.ToLowerInvariant();
                int code;
                if (!codes.TryGetValue(s, out code))
                {
                    // Codes are handed out in first-seen order as 0, 1, 2 and so on.
                    code = codes.Count;
                    codes[s] = code;
                }
                result[i] = code;
            }
            return result;
        }

        /// <summary>Flags the lines of each side that the shortest edit script deletes or inserts.</summary>
        private static void Mark(DiffData a, DiffData b)
        {
            // v holds, for each diagonal k = x - y, the furthest x reached on it. The offset
            // shifts k, which runs from -max-1 to max+1, into the array.
            int n = a.Length, m = b.Length, max = n + m, offset = max + 1;
            List<int[]> trace = new List<int[]>();
            int[] v = new int[2 * max + 3];
            int found = -1;
            for (int d = 0; d <= max && found < 0; d++)
            {
                // The frontier as it stood before round d is kept, so the backtrack can tell which
                // neighbouring diagonal each edit came from.
                trace.Add((int[])v.Clone());
                for (int k = -d; k <= d; k += 2)
                {
                    // Step down (an insertion from B) from diagonal k+1, or right (a deletion from
                    // A) from k-1, whichever has reached further; the edge diagonals have only one
                    // choice.
                    int x = (k == -d || (k != d && v[offset + k - 1] < v[offset + k + 1])) ? v[offset + k + 1] : v[offset + k - 1] + 1;
                    int y = x - k;
                    while (x < n && y < m && a.data[x] == b.data[y]) { x++; y++; }
                    v[offset + k] = x;
                    if (x >= n && y >= m) { found = d; break; }
                }
            }
            int cx = n, cy = m;
            for (int d = found; d > 0; d--)
            {
                int[] pv = trace[d];
                int k = cx - cy;
                bool down = k == -d || (k != d && pv[offset + k - 1] < pv[offset + k + 1]);
                int pk = down ? k + 1 : k - 1;
                int px = pv[offset + pk], py = px - pk;
                // Walk back along the run of equal lines to the point just after the single edit:
                // (px, py+1) for an insertion, (px+1, py) for a deletion.
                while (cx > px + (down ? 0 : 1) && cy > py + (down ? 1 : 0)) { cx--; cy--; }
                if (down) b.modified[py] = true; else a.modified[px] = true;
                cx = px;
                cy = py;
            }
        }

        private static Item[] Items(DiffData a, DiffData b)
        {
            List<Item> items = new List<Item>();
            int lineA = 0, lineB = 0;
            while (lineA < a.Length || lineB < b.Length)
            {
                if (lineA < a.Length && !a.modified[lineA] && lineB < b.Length && !b.modified[lineB])
                {
                    lineA++;
                    lineB++;
                    continue;
                }
                // A block spans the flagged lines on each side; once one side is used up, every
                // remaining line of the other side joins the block.
                int startA = lineA, startB = lineB;
                while (lineA < a.Length && (lineB >= b.Length || a.modified[lineA])) lineA++;
                while (lineB < b.Length && (lineA >= a.Length || b.modified[lineB])) lineB++;
                if (startA < lineA || startB < lineB)
                    items.Add(new Item { StartA = startA, StartB = startB, deletedA = lineA - startA, insertedB = lineB - startB });
            }
            return items.ToArray();
        }
    }
}
