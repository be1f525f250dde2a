// Stand-in for the outside diff library (namespace DifferenceEngine) that PRILEDOR's compare jobs
// call. It has only the members PRILEDOR calls and hands the line diff itself to DiffPlex.
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using DiffPlex;

namespace DifferenceEngine
{
    // DiffPlex always computes a minimal diff, so every level gives the same result.
    public enum DiffEngineLevel
    {
        SlowPerfect
    }

    public enum DiffResultSpanStatus
    {
        NoChange,
        Replace,
        DeleteSource,
        AddDestination
    }

    /// <summary>
    /// Length lines from SourceIndex in the source and from DestIndex in the destination; a
    /// DeleteSource span has no destination lines, an AddDestination span no source lines.
    /// </summary>
    public class DiffResultSpan
    {
        public DiffResultSpanStatus Status;
        public int SourceIndex;
        public int DestIndex;
        public int Length;

        public DiffResultSpan(DiffResultSpanStatus status, int sourceIndex, int destIndex, int length)
        {
            Status = status;
            SourceIndex = sourceIndex;
            DestIndex = destIndex;
            Length = length;
        }
    }

    /// <summary>
    /// The lines of a text file.
    /// </summary>
    public class DiffList_TextFile
    {
        private string[] lines;

        public DiffList_TextFile(string path)
        {
            lines = File.ReadAllLines(path);
        }

        public int Count()
        {
            return lines.Length;
        }

        public string GetByIndex(int index)
        {
            return lines[index];
        }

        internal string Text()
        {
            return String.Join("\n", lines);
        }
    }

    public class DiffEngine
    {
        private ArrayList report = new ArrayList();

        /// <summary>
        /// Compares the two files line by line and returns the seconds it took.
        /// </summary>
        public double ProcessDiff(DiffList_TextFile source, DiffList_TextFile destination, DiffEngineLevel level)
        {
            Stopwatch watch = Stopwatch.StartNew();
            report = new ArrayList();
            int s = 0, d = 0;
            foreach (var block in Differ.Instance.CreateLineDiffs(source.Text(), destination.Text(), false).DiffBlocks)
            {
                Add(DiffResultSpanStatus.NoChange, s, d, block.DeleteStartA - s);
                int replaced = Math.Min(block.DeleteCountA, block.InsertCountB);
                Add(DiffResultSpanStatus.Replace, block.DeleteStartA, block.InsertStartB, replaced);
                Add(DiffResultSpanStatus.DeleteSource, block.DeleteStartA + replaced, block.InsertStartB + replaced, block.DeleteCountA - replaced);
                Add(DiffResultSpanStatus.AddDestination, block.DeleteStartA + replaced, block.InsertStartB + replaced, block.InsertCountB - replaced);
                s = block.DeleteStartA + block.DeleteCountA;
                d = block.InsertStartB + block.InsertCountB;
            }
            Add(DiffResultSpanStatus.NoChange, s, d, source.Count() - s);
            return watch.Elapsed.TotalSeconds;
        }

        private void Add(DiffResultSpanStatus status, int sourceIndex, int destIndex, int length)
        {
            if (length > 0)
                report.Add(new DiffResultSpan(status, sourceIndex, destIndex, length));
        }

        public ArrayList DiffReport()
        {
            return report;
        }
    }
}
