using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// Print preview of the given words (guid to Word): each word with its type and explanation,
    /// page after page; the preview's Print button prints them. defaultCheck tells that the words
    /// were chosen from the reminder list rather than being all of it.
    /// </summary>
    public class DlgPrint : PrintPreviewDialog
    {
        private List<DataRow> rows = new List<DataRow>();
        private string title;
        private int next;

        public DlgPrint(MainForm caller, Dictionary<string, string> words, bool defaultCheck)
        {
            foreach (string guid in words.Keys)
            {
                DataRow row = caller.GetMainDicRowByGuid(guid);
                if (row != null)
                    rows.Add(row);
            }
            rows.Sort(delegate (DataRow a, DataRow b) { return String.Compare(a["Word"].ToString(), b["Word"].ToString()); });
            title = (defaultCheck ? "Chosen Reminder Words" : "Reminder Words") + " (" + rows.Count + ")";

            Document = new PrintDocument();
            Document.DocumentName = title;
            Document.BeginPrint += delegate { next = 0; };
            Document.PrintPage += new PrintPageEventHandler(Document_PrintPage);
            Text = Utilities.productName + " - " + title;
            ClientSize = new Size(600, 700);
            // Mono's preview only logs a click on its Print button (the tool bar button tagged 0)
            // and leaves the document on its preview controller: that click prints here.
            foreach (Control bar in Controls)
                if (bar is ToolBar)
                    ((ToolBar)bar).ButtonClick += delegate (object s, ToolBarButtonClickEventArgs e)
                    {
                        if (!0.Equals(e.Button.Tag))
                            return;
                        Document.PrintController = new StandardPrintController();
                        Document.Print();
                    };
        }

        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle area = e.MarginBounds;
            float y = area.Top;
            using (Font font = new Font(FontFamily.GenericSansSerif, 10F))
            using (Font bold = new Font(FontFamily.GenericSansSerif, 11F, FontStyle.Bold))
            {
                if (next == 0)
                {
                    e.Graphics.DrawString(title, bold, Brushes.Black, area.Left, y);
                    y += bold.GetHeight(e.Graphics) * 2;
                }
                while (next < rows.Count)
                {
                    DataRow row = rows[next];
                    string explanation = row["Explanation"].ToString();
                    float height = bold.GetHeight(e.Graphics) + e.Graphics.MeasureString(explanation, font, area.Width).Height;
                    // A word that does not fit goes to the next page, unless it starts the page.
                    if (y + height > area.Bottom && y > area.Top)
                        break;
                    e.Graphics.DrawString(row["Word"] + "   " + row["Type"], bold, Brushes.Black, area.Left, y);
                    y += bold.GetHeight(e.Graphics);
                    e.Graphics.DrawString(explanation, font, Brushes.Black, new RectangleF(area.Left, y, area.Width, area.Bottom - y));
                    y += height - bold.GetHeight(e.Graphics) + font.GetHeight(e.Graphics) / 2;
                    next++;
                }
            }
            e.HasMorePages = next < rows.Count;
        }
    }
}
