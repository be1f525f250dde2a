/*
 * Walks each diff span line by line, so a span of Length 3 adds three rows, each reading its
 * source and destination text by index from the two files. The side a span has no line for is left
 * blank, and the row colour comes from the span's status.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DifferenceEngine;

namespace PRILEDOR
{
    /// <summary>
    /// Shows two compared configs side by side, line by line: deleted lines in red, added lines in
    /// green, changed lines in yellow.
    /// </summary>
    public partial class Results : Form
    {
        public Results(DiffList_TextFile source, DiffList_TextFile destination, ArrayList diffLines, double seconds)
        {
            InitializeComponent();
            foreach (DiffResultSpan span in diffLines)
            {
                for (int i = 0; i < span.Length; i++)
                {
                    string sourceLine = "", destLine = "", sourceNum = "", destNum = "";
                    // An AddDestination span has no source line, so its number and text cells stay
                    // "".
                    if (span.Status != DiffResultSpanStatus.AddDestination)
                    {
                        sourceNum = (span.SourceIndex + i + 1).ToString();
                        sourceLine = source.GetByIndex(span.SourceIndex + i);
                    }
                    // A DeleteSource span has no destination line, so those cells stay "".
                    if (span.Status != DiffResultSpanStatus.DeleteSource)
                    {
                        destNum = (span.DestIndex + i + 1).ToString();
                        destLine = destination.GetByIndex(span.DestIndex + i);
                    }
                    ListViewItem row = new ListViewItem(new string[] { sourceNum, sourceLine, destNum, destLine });
                    // Any other status keeps the list's default background.
                    if (span.Status == DiffResultSpanStatus.DeleteSource)
                        row.BackColor = Color.LightCoral;
                    else if (span.Status == DiffResultSpanStatus.AddDestination)
                        row.BackColor = Color.LightGreen;
                    else if (span.Status == DiffResultSpanStatus.Replace)
                        row.BackColor = Color.Khaki;
                    listViewDiff.Items.Add(row);
                }
            }
            // Three decimals: 1.23456 seconds shows as "1.235".
            labelTime.Text = "Compared in " + seconds.ToString("0.000") + " seconds";
        }
    }
}
