/*
 * Shows log lines in an owner-drawn list view, one row per line, with five columns cut from the
 * line's own text. AddItem filters a line by level number, splits it at fixed markers, keeps the
 * list at about 500 rows, colors the row by the level keyword it finds and selects the newest row.
 * AddMyLogItem adds unparsed message rows or rewrites existing ones. Cell painting stripes the
 * rows and copies each row's color onto its cells. Mouse movement shows the hovered cell's text as
 * a tooltip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Valnotix.NewClient.Controls
{
    public class ValnotixListView : ListView
    {
        /// <summary>
        /// One tooltip serves the whole control. The string below holds the text last given to it,
        /// so the tooltip is reset only when the hovered cell text changes.
        /// </summary>
        ToolTip myTT = new ToolTip();
        string sShowInfo = string.Empty;
        public ValnotixListView()
        {
            // OwnerDraw makes the header and cell painting below replace the default drawing.
            // EnableNotifyMessage is needed for OnNotifyMessage to be called.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.EnableNotifyMessage, true);
            this.OwnerDraw = true;
        }

        protected override void OnNotifyMessage(Message m)
        {
            // Only messages with ID 0x14 are kept from the base handler.
            if (m.Msg != 0x14)
                base.OnNotifyMessage(m);
        }

        /// <summary>
        /// Fills each header with flat light blue and frames it with silver top, bottom and right
        /// lines, the latter two 2 pixels inside the bounds. The caption is drawn 5 pixels right
        /// and 3 down in a fixed font that is created and disposed for each header.
        /// </summary>
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(178, 226, 248)))
                e.Graphics.FillRectangle(brush, e.Bounds);
            e.Graphics.DrawLine(Pens.Silver, e.Bounds.X, 0, e.Bounds.X + e.Bounds.Width - 2, 0);
            e.Graphics.DrawLine(Pens.Silver, e.Bounds.X + 1, e.Bounds.Height - 2, e.Bounds.X + e.Bounds.Width - 2, e.Bounds.Height - 2);
            e.Graphics.DrawLine(Pens.Silver, e.Bounds.X + e.Bounds.Width - 2, 1, e.Bounds.X + e.Bounds.Width - 2, e.Bounds.Height - 2);
            Font drawFont = new Font("宋体", 9, FontStyle.Regular);
            try
            {
                e.Graphics.DrawString(e.Header.Text, drawFont, Brushes.Black, e.Bounds.X + 5, e.Bounds.Y + 3);
            }
            finally
            {
                drawFont.Dispose();
            }
            base.OnDrawColumnHeader(e);
        }
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            if (e.ItemIndex < 0)
                return;

            Color clrBack = Color.FromArgb(252, 252, 252);
            Color clrBackSel = Color.FromArgb(51, 153, 254);
            Color clrBackOdd = Color.FromArgb(238, 247, 255);
            Color clrBackSelOdd = Color.FromArgb(238, 238, 238);

            ListViewItem lvi = this.Items[e.ItemIndex];
            if (!lvi.Selected)
            {
                // The first test implies the second, so this is just a multiple of 6. Rows 0, 6
                // and 12 get light blue, rows 3, 9 and 15 light gray, and all other unselected
                // rows near-white; selected rows are solid blue.
                if (e.ItemIndex % 3 == 0 && e.ItemIndex % 6 == 0)
                {
                    if (lvi.BackColor != clrBackOdd) lvi.BackColor = clrBackOdd;
                    if (e.SubItem.BackColor != clrBackOdd) e.SubItem.BackColor = clrBackOdd;
                }
                else if (e.ItemIndex % 3 == 0)
                {
                    if (lvi.BackColor != clrBackSelOdd) lvi.BackColor = clrBackSelOdd;
                    if (e.SubItem.BackColor != clrBackSelOdd) e.SubItem.BackColor = clrBackSelOdd;
                }
                else
                {
                    if (lvi.BackColor != clrBack) lvi.BackColor = clrBack;
                    if (e.SubItem.BackColor != clrBack) e.SubItem.BackColor = clrBack;
                }
            }
            else
            {
                if (lvi.Selected)
                {
                    if (lvi.BackColor != clrBackSel) lvi.BackColor = clrBackSel;
                    if (e.SubItem.BackColor != clrBackSel) e.SubItem.BackColor = clrBackSel;
                }
            }
            e.DrawBackground();
            ListViewItem lviItem = this.Items[e.ItemIndex];
            // Copies the row color set by AddItem or AddMyLogItem onto each cell, so every column
            // is drawn in the level color.
            if (e.SubItem.ForeColor != lviItem.ForeColor) e.SubItem.ForeColor = lviItem.ForeColor;
            e.DrawText();
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                // Sums column widths left to right to find the column under the cursor. With
                // widths 50 and 100 and X = 70, the ranges are 0 to 50 and 50 to 150, so the
                // second cell's text is used. The bounds are strict, so X exactly on an edge
                // matches no column.
                ListViewItem lvi = GetItemAt(e.X, e.Y);
                int minX = 0;
                int maxX = 0;
                if (lvi != null)
                {
                    string tip = string.Empty;
                    for (int i = 0; i < Columns.Count; i++)
                    {
                        minX = maxX;
                        maxX += Columns[i].Width;
                        if (e.X > minX && e.X < maxX)
                            tip = lvi.SubItems[i].Text;
                    }
                    if (!tip.Equals(sShowInfo))
                    {
                        myTT.SetToolTip(this, tip);
                        sShowInfo = tip;
                    }
                }

            }
            catch { }

            base.OnMouseMove(e);
        }

        public void AddItem(string sLog, int logLevel)
        {
            try
            {
                //get the level and text of sLog--------------------------------------Start
                switch (logLevel)
                {
                    // Levels -1 and 0 accept every line. Levels 1 to 6 keep a line only if it
                    // contains the matching keyword, so level 4 drops any line without ERROR. Any
                    // other number skips filtering.
                    case -1:
                    case 0:
                        sLog = FilterLog("", "", sLog);
                        break;
                    case 1:
                        sLog = FilterLog("DEBUG", "", sLog);
                        break;
                    case 2:
                        sLog = FilterLog("INFO", "", sLog);
                        break;
                    case 3:
                        sLog = FilterLog("WARN", "", sLog);
                        break;
                    case 4:
                        sLog = FilterLog("ERROR", "", sLog);
                        break;
                    case 5:
                        sLog = FilterLog("FATAL", "", sLog);
                        break;
                    case 6:
                        sLog = FilterLog("OFF", "", sLog);
                        break;
                }

                if (sLog.Equals(string.Empty))
                    return;

                this.BeginUpdate();
                // The oldest row is removed before the add, so 501 rows become 500 and then 501
                // again.
                if (this.Items.Count > 500)
                    this.Items.RemoveAt(0);
                try
                {
                    int iLevelStart = 0;
                    int iClassStart, iMethodStart = 0;
                    int iDateEnd = 0;
                    string date = string.Empty;
                    string logHost = string.Empty;
                    string logMethod = string.Empty;
                    string sLogText = string.Empty;
                    string sLogDate = string.Empty;

                    // For "ts Q  hst::mth  -  a.b" the first double space is at index 4. The
                    // single character before it, "Q", becomes the first column once any '-' is
                    // removed, and the text before index 2, "ts", becomes the last column.
                    iLevelStart = sLog.IndexOf("  ");
                    if (iLevelStart > 1)
                    {
                        date = sLog.Substring(iLevelStart - 1, 1);
                        sLogDate = sLog.Substring(0, iLevelStart - 2);
                        date = date.Replace("-", "");
                    }
                    // The host runs from the second space of that pair up to "::", here " hst"
                    // with its leading space kept. It stays empty when "::" is missing or comes
                    // first.
                    iClassStart = sLog.IndexOf("::");
                    if (iClassStart > iLevelStart)
                        logHost = sLog.Substring(iLevelStart + 1, iClassStart - iLevelStart - 1);
                    // The method is the text between "::" and "  -  " with all spaces removed,
                    // here "mth".
                    iMethodStart = sLog.IndexOf("  -  ");
                    if (iMethodStart > iClassStart)
                    {
                        logMethod = sLog.Substring(iClassStart + 2, iMethodStart - iClassStart - 2);
                        logMethod = logMethod.Replace(" ", "");
                    }
                    // Every occurrence of the leading text is removed, not just the first. The
                    // message column is then everything after the first '.', here "b", and stays
                    // empty when no '.' follows position 0.
                    sLog = sLog.Replace(sLogDate, "");
                    iDateEnd = sLog.IndexOf(".");
                    if (iDateEnd > 0)
                        sLogText = sLog.Substring(iDateEnd + 1, sLog.Length - iDateEnd - 1);
                    //get the level and text of sLog---------------------------Done

                    if (!string.IsNullOrEmpty(date))
                    {
                        // A row is added only when that first-column character was found. A line
                        // with no double space past index 1, or with '-' before it, is dropped
                        // silently.
                        ListViewItem item = new ListViewItem(date);
                        this.Items.Add(item);
                        item.SubItems.Add(logHost);
                        item.SubItems.Add(sLogText);
                        item.SubItems.Add(logMethod);
                        item.SubItems.Add(sLogDate);

                        item.ForeColor = System.Drawing.Color.Black;
                        // Keywords are tested in this order and must appear after position 0 of
                        // the shortened line, so a line holding both INFO and ERROR is blue.
                        if (sLog.IndexOf("DEBUG") > 0)
                        {
                            item.ForeColor = System.Drawing.Color.Black;
                        }
                        else if (sLog.IndexOf("INFO") > 0)
                        {
                            item.ForeColor = System.Drawing.Color.Blue;
                        }
                        else if (sLog.IndexOf("WARN") > 0)
                        {
                            item.ForeColor = System.Drawing.Color.Green;
                        }
                        else if (sLog.IndexOf("ERROR") > 0)
                        {
                            item.ForeColor = System.Drawing.Color.Orange;
                        }
                        else if (sLog.IndexOf("FATAL") > 0)
                        {
                            item.ForeColor = System.Drawing.Color.Red;
                        }
                        else if (sLog.IndexOf("OFF") > 0)
                        {
                            item.ForeColor = System.Drawing.Color.DarkRed;
                        }
                        else
                            item.ForeColor = System.Drawing.Color.Black;
                    }
                }
                catch (Exception)
                {

                }
                // Runs after the inner catch, so a parse failure still ends the update.
                this.EndUpdate();
                // The last row is selected and scrolled into view for every line that passed
                // filtering, whether or not a row was added, and any other selection is cleared.
                if (Items.Count > 0)
                {
                    SelectedItems.Clear();
                    Items[Items.Count - 1].Selected = true;
                    Items[Items.Count - 1].EnsureVisible();
                }
            }
            catch (Exception)
            {
                //do nothing
            }
        }

        /// <summary>
        /// A message containing "My" that differs from Global.strNewVersionMsg rewrites the message
        /// column of each row already containing "My" and adds nothing, so with no such row it is
        /// not shown. Any other message adds a row of dash placeholders with the message in the
        /// third column.
        /// </summary>
        public void AddMyLogItem(string sLog, int logLevel)
        {
            try
            {
                //does this log item exist?
                if (sLog.Contains("My") && sLog != Global.strNewVersionMsg)
                {
                    foreach (ListViewItem li in Items)
                    {
                        // A row with fewer than three cells throws here, and the outer catch ends
                        // the loop early.
                        if (li.SubItems[2].Text.Contains("My"))
                            li.SubItems[2].Text = sLog;
                    }
                    return;
                }

                ListViewItem item = new ListViewItem("----");
                this.Items.Add(item);
                item.SubItems.Add("----");
                item.SubItems.Add(sLog);
                item.SubItems.Add("----");
                item.SubItems.Add("-------------------");
                // Levels 1 to 6 get the colors AddItem gives the DEBUG to OFF keywords, and any
                // other level is black. Unlike AddItem, this neither trims old rows nor selects
                // the new one.
                switch (logLevel)
                {
                    case 1:
                        item.ForeColor = Color.Black;
                        break;
                    case 2:
                        item.ForeColor = Color.Blue;
                        break;
                    case 3:
                        item.ForeColor = Color.Green;
                        break;
                    case 4:
                        item.ForeColor = Color.Orange;
                        break;
                    case 5:
                        item.ForeColor = Color.Red;
                        break;
                    case 6:
                        item.ForeColor = Color.DarkRed;
                        break;
                    default:
                        item.ForeColor = Color.Black;
                        break;
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Clears the line when a non-empty filter is not found in it; an empty filter accepts
        /// everything. AddItem always passes an empty text filter, so only the level check applies
        /// there.
        /// </summary>
        private string FilterLog(string filterLevel, string filterText, string sLog)
        {
            try
            {
                if (!string.IsNullOrEmpty(filterLevel) && sLog.IndexOf(filterLevel) < 0)
                    sLog = string.Empty;

                if (!string.IsNullOrEmpty(filterText) && sLog.IndexOf(filterText) < 0)
                    sLog = string.Empty;
            }
            catch { }

            return sLog;
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ValnotixListView
            // 
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(134)));
            this.ResumeLayout(false);

        }
    }
}
