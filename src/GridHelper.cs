/*
 * Attaches to a WinForms DataGridView to stretch its resizable columns to the grid width, change
 * row height and font size, and offer a small floating panel for finding values in one column. The
 * constructor reads the row template height as the base size, hooks mouse events and, when
 * enabled, resize events, then runs the first width pass, which records the starting widths. Width
 * code shares the column dictionaries, the two width sums and the updating flag, which stops the
 * grid's own width events from re-entering while widths are being written. A right-click or a
 * header double-click builds the panel on first use, and its controls call back into the width,
 * row-height and search methods. Closing disposes the panel, so the next opening builds it again
 * from the current state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using System.Drawing;

namespace TalbeRel
{
    /// <summary>
    /// One instance serves one grid. The grid handlers it adds are never removed in this class, so
    /// it stays bound to the grid for the grid's life.
    /// </summary>
    public class GridHelper
    {
        private DataGridView grid;
        /// <summary>
        /// A value above zero hooks Resize and ColumnWidthChanged so widths follow the grid; zero
        /// or less leaves widths as set by the first pass.
        /// </summary>
        private int frame_resize;
        /// <summary>
        /// A value above zero adds the row height section to the panel and makes it 60 pixels
        /// taller.
        /// </summary>
        private int font_resize;
        /// <summary>
        /// A value above zero adds the search section to the panel and makes it 100 pixels taller.
        /// </summary>
        private int content_find;
        /// <summary>
        /// Stretch factor of the first pass. It is written only when the columns are narrower than
        /// the grid, so otherwise it keeps its earlier value, which starts at 1.
        /// </summary>
        private double shortF = 1;

        /// <summary>
        /// Starting widths of visible, resizable, non-checkbox columns, keyed by column name. They
        /// are kept as the originals that BackColumnOriginal restores, and their keys drive every
        /// scaling loop.
        /// </summary>
        private Dictionary<string, int> columns;
        /// <summary>
        /// Baseline widths that scaling multiplies. They start equal to the originals and are
        /// retaken whenever a column width changes outside a width pass.
        /// </summary>
        private Dictionary<string, int> columns0;
        /// <summary>
        /// Sum of the baseline widths of the scaled columns. When it and initialWidthFixed are both
        /// zero, no widths have been recorded yet.
        /// </summary>
        private int initialWidth;
        /// <summary>
        /// Row header width plus the widths of visible checkbox or non-resizable columns, the part
        /// of the grid width that is never scaled.
        /// </summary>
        private int initialWidthFixed;
        private float maxFont = 50;
        private float minFont = 20;
        /// <summary>
        /// Overwritten in the constructor with the row template height; the row height reset goes
        /// back to this value.
        /// </summary>
        private float originalFont = 20;
        /// <summary>
        /// Ratio of header font size to row height, taken once, so fonts grow with rows. For
        /// example a 9 point header font on 22 pixel rows gives about 0.41, and 30 pixel rows then
        /// get about a 12.3 point font.
        /// </summary>
        private float wordHeightOverRow = 0.8f;
        private bool showAllColumns;
        /// <summary>
        /// Mouse position inside the panel at the left-button press, used as the drag anchor.
        /// </summary>
        private Point start;
        private GridHelperPanel gridHelperHanel;

        /// <summary>
        /// Set while widths are being written or recounted. Writing a Width raises
        /// ColumnWidthChanged, and without this flag that handler would retake the baseline halfway
        /// through a loop.
        /// </summary>
        private bool updating;

        /// <summary>
        /// Row height in pixels, also used as the header height; the font size is derived from it.
        /// </summary>
        private float currentFont = 20;
        /// <summary>
        /// Search controls in a fixed order: list 0, Go link 1, text box 2, maximum link 3, minimum
        /// link 4. Handlers read them back by these indices and casts.
        /// </summary>
        private List<Control> contentControls;
        /// <summary>
        /// One-shot delay so that several quick row height changes lead to a single pass over all
        /// rows.
        /// </summary>
        private Timer timerReRow; 

        public GridHelper(DataGridView _grid, int _frame_resize,int _font_resize,int _content_find)
        {
            grid = _grid;
            frame_resize = _frame_resize;
            font_resize = _font_resize;
            content_find = _content_find;
            columns = new Dictionary<string, int>();
            columns0 = new Dictionary<string, int>();
            // The row template height stands in for the font base, so header height, row height
            // and font size all scale from one number.
            originalFont = grid.RowTemplate.Height;
            currentFont = grid.RowTemplate.Height;
            wordHeightOverRow = grid.ColumnHeadersDefaultCellStyle.Font.Size / originalFont;

            grid.MouseClick += new MouseEventHandler(grid_MouseClick);
            grid.ColumnHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(grid_ColumnHeaderMouseDoubleClick);

            

            // Runs before the resize handlers are attached; with both sums still zero, this pass
            // records the starting widths.
            AdjustColumnsWidth();

            if (frame_resize > 0)
            {
                grid.Resize += new EventHandler(grid_Resize);
                grid.ColumnWidthChanged += new DataGridViewColumnEventHandler(grid_ColumnWidthChanged);
            }

            timerReRow = new Timer();
            timerReRow.Interval = 1000;
            timerReRow.Tick += new EventHandler(timerReRow_Tick);
            // The timer is created stopped and is started only by AdjustFontWaiting.
            timerReRow.Stop();
        }

        /// <summary>
        /// 178 is the panel width set in CreateGridHelperPanel, so the panel opens flush with the
        /// grid's right edge at the top.
        /// </summary>
        public void grid_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CreateGridHelperPanel(grid.Width - 178, 0);
        }
        private void grid_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the right button opens the panel, at the click point; CreateGridHelperPanel
            // pulls it back inside the grid.
            if (e.Button == MouseButtons.Right)
            {
                CreateGridHelperPanel(e.X, e.Y);

            }
        }
        /// <summary>
        /// Retakes the baseline from the widths now on screen, so a column the user dragged keeps
        /// its new share in later scaling. The original widths in columns are left alone.
        /// </summary>
        private void grid_ColumnWidthChanged(Object sender, DataGridViewColumnEventArgs e)
        {

            if (updating)
                return;
            updating = true;
            columns0.Clear();
            initialWidth = 0;
            // The fixed part starts with the row header width and then gains every visible
            // checkbox or non-resizable column.
            initialWidthFixed = grid.RowHeadersWidth;
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                if (grid.Columns[i].Visible)
                {
                    //keep checkboxColumns and unresizable columns unchanged;
                    if (!(grid.Columns[i] is DataGridViewCheckBoxColumn) && ((grid.Columns[i].Resizable) != DataGridViewTriState.False))
                    {

                        columns0.Add(grid.Columns[i].Name, grid.Columns[i].Width);
                        initialWidth += grid.Columns[i].Width;
                    }
                    else
                        initialWidthFixed += grid.Columns[i].Width;
                }

            }
            updating = false;

            // Called after the flag is cleared, otherwise it would return at once. With the sums
            // now set it takes the scaling branch and spreads the new baseline over the grid
            // width.
            AdjustColumnsWidth();
        }
        private void grid_Resize(object sender,
                       EventArgs e)
        {
            AdjustColumnsWidth();
            // The panel position was clamped to the old grid size, so the panel is closed rather
            // than left outside the grid.
            close_Click(null, null);
        }
        /// <summary>
        /// Restores the recorded starting widths, makes them the new baseline and turns the
        /// show-all mode off, so the following pass can only stretch the columns and not shrink
        /// them.
        /// </summary>
        private void BackColumnOriginal()
        {

            if (updating)
                return;
            // The width writes in the loop raise ColumnWidthChanged, which returns early while the
            // flag is set.
            updating = true;
            showAllColumns = false;
            columns0.Clear();
            initialWidth = 0;
            foreach (string str in columns.Keys)
            {

                grid.Columns[str].Width = columns[str];
                columns0.Add(str, columns[str]);
                initialWidth += columns[str];
            }

            updating = false;
            AdjustColumnsWidth();
        }
        /// <summary>
        /// Has two modes. With no widths recorded it records them and stretches narrow columns to
        /// fill the grid. Otherwise it scales every baseline width by the free width over the
        /// baseline sum. For example, with a grid 800 wide, 60 fixed and a baseline sum of 500, f
        /// is 1.48 and a 100 pixel column becomes 148. With a 400 grid, f is 0.68 and a 100 pixel
        /// column becomes 68, but only in show-all mode.
        /// </summary>
        private void AdjustColumnsWidth()
        {
            if (updating)
                return;
            updating = true;

            // Both sums are zero only before the first recording, so this branch runs once unless
            // no columns are visible.
            if (initialWidthFixed + initialWidth == 0)
            {
                columns.Clear();
                columns0.Clear();
                initialWidth = 0;
                initialWidthFixed = grid.RowHeadersWidth;
                for (int i = 0; i < grid.Columns.Count; i++)
                {
                    if (grid.Columns[i].Visible)
                    {
                        //keep checkboxColumns and unresizable columns unchanged;
                        if (!(grid.Columns[i] is DataGridViewCheckBoxColumn) && ((grid.Columns[i].Resizable) != DataGridViewTriState.False))
                        {
                            columns.Add(grid.Columns[i].Name, grid.Columns[i].Width);
                            columns0.Add(grid.Columns[i].Name, grid.Columns[i].Width);
                            initialWidth += grid.Columns[i].Width;
                        }
                        else
                            initialWidthFixed += grid.Columns[i].Width;
                    }
                }



                if (initialWidth > 0)
                {
                    // Stretches only when the columns fit. With an 800 grid, 60 fixed and 500
                    // resizable, shortF is 740 / 500 = 1.48; wider columns keep shortF as it was.
                    if (initialWidthFixed + initialWidth < grid.Width)
                        shortF = (double)(grid.Width - initialWidthFixed) / (double)initialWidth;
                    foreach (string str in columns.Keys)
                    {
                        // The dictionaries keep the widths from before this stretch, so later
                        // passes scale from those values and not from the stretched ones.
                        grid.Columns[str].Width = (int)(columns[str] * shortF);
                    }
                }

            }
            else if (initialWidth > 0)
            {
                int totalW = grid.Width - initialWidthFixed;
                // Zero or less when the fixed columns alone fill the grid; nothing is changed
                // then.
                if (totalW > 0)
                {
                    double f = (double)totalW / (double)initialWidth;

                    // A grid wider than the baseline always stretches; a narrower one shrinks only
                    // in show-all mode and otherwise keeps the current widths.
                    if (f > 1)
                        foreach (string str in columns.Keys)
                        {

                            grid.Columns[str].Width = (int)(columns0[str] * f);
                        }
                    else if (showAllColumns) //stretch frame
                    {
                        foreach (string str in columns.Keys)
                        {

                            grid.Columns[str].Width = (int)(columns0[str] * f);
                        }
                    }
                }

            }
            updating = false;
        }

        private void timerReRow_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the tick fire once per restart.
            timerReRow.Stop();           
            AdjustFont();
        }
        private void AdjustFontWaiting()
        {
            // Stop and Start restart the one second count, so AdjustFont runs one second after the
            // last change.
            timerReRow.Stop();
            timerReRow.Start();          
        }


        /// <summary>
        /// Applies currentFont as header height, header font, each row's height and font, and
        /// finally the row template, so rows added later match.
        /// </summary>
        private void AdjustFont()
        {
            grid.Cursor = Cursors.WaitCursor;
            try
            {
                grid.ColumnHeadersHeight = (int)(currentFont);
                // The header font is replaced first, so rows without their own font below get a
                // size taken from the already resized header font.
                grid.ColumnHeadersDefaultCellStyle.Font = AppropriateFont(grid.ColumnHeadersDefaultCellStyle.Font);
                foreach (DataGridViewRow row in grid.Rows)
                {
                    row.Height = (int)(currentFont);
                    if (row.DefaultCellStyle.Font == null)
                    {
                        row.DefaultCellStyle.Font = AppropriateFont(grid.ColumnHeadersDefaultCellStyle.Font);
                    }
                    else
                        row.DefaultCellStyle.Font = AppropriateFont(row.DefaultCellStyle.Font);
                }

                grid.RowTemplate.Height = (int)(currentFont);
            }
            catch
            {
                // On failure currentFont goes back to the base value, but nothing is reapplied;
                // rows handled before the failure keep the new size.
                currentFont = originalFont;
            }
            grid.Cursor = Cursors.Default;
        }

        private Font AppropriateFont(Font f)
        {
            // Keeps family and style and sets the em size to currentFont times the header-to-row
            // ratio.
            f = new Font(f.FontFamily, currentFont * wordHeightOverRow, f.Style);
            return f;
        }

        

        /// <summary>
        /// Builds the panel on first use and otherwise only moves it. X and Y are grid-relative,
        /// and the panel is added to the grid's parent, so the grid location is added to place it.
        /// </summary>
        private void CreateGridHelperPanel(int X, int Y)
        {
            if (gridHelperHanel == null)
            {

                int height = 20;
                int High = 2;
                int sep = 2;
                gridHelperHanel = new GridHelperPanel();
                gridHelperHanel.Name = "GridHelperHanel";
                gridHelperHanel.BackColor = Color.Wheat;
                gridHelperHanel.BorderStyle = BorderStyle.Fixed3D;
                // Width 178; height is 3 × 20 + 4 × 2 = 68, plus 60 for the row height section and
                // 100 for the search section, which is 228 with both.
                gridHelperHanel.Size = new Size(178, height * 3 + 4 * sep + (height * (font_resize > 0 ? 3 : 0) + height * (content_find > 0 ? 5 : 0)));
                gridHelperHanel.Location = new Point(grid.Location.X + X, grid.Location.Y + Y);
                // A panel larger than the grid is dropped before any handler is attached, so
                // nothing opens.
                if (gridHelperHanel.Size.Width > grid.Width || gridHelperHanel.Size.Height > grid.Height)
                {
                    gridHelperHanel = null;
                    return;
                }
                int x = X;
                int y = Y;
                // Pulls the panel back so its right and bottom edges stay inside the grid.
                if (x + gridHelperHanel.Size.Width > grid.Width)
                    x = grid.Width - gridHelperHanel.Size.Width;
                if (y + gridHelperHanel.Size.Height > grid.Height)
                    y = grid.Height - gridHelperHanel.Size.Height;
                gridHelperHanel.Location = new Point(grid.Location.X + x, grid.Location.Y + y);


                start = new Point(0, 0);
                gridHelperHanel.MouseDown += new MouseEventHandler(gridHelperHanel_MouseDown);
                // Removes any control with the same name already on the parent before the new
                // panel is added.
                if (grid.Parent.Controls.ContainsKey("GridHelperHanel"))
                    grid.Parent.Controls.RemoveByKey("GridHelperHanel");
                grid.Parent.Controls.Add(gridHelperHanel);

                Button close = new Button();
                close.Location = new Point(gridHelperHanel.Size.Width - 26, sep);
                close.Size = new Size(19, 12);
                close.BackgroundImage = TalbeRel.Properties.Resources.smallclose;
                close.FlatStyle = FlatStyle.Popup;
                close.BackgroundImageLayout = ImageLayout.Zoom;
                close.UseVisualStyleBackColor = true;
                close.Cursor = Cursors.Hand;
                close.Text = "";
                close.Click += new EventHandler(close_Click);

                // Controls are laid out in 20 pixel rows starting 2 pixels from the top; posY
                // moves down one section at a time.
                int posY = sep;
                Label caption = new Label();
                caption.Location = new Point(High, posY);
                caption.Text = "Column Width";
                caption.Font = new Font(caption.Font, FontStyle.Bold);
                caption.Size = new Size(caption.PreferredSize.Width, height);

                CheckBox captionCheckbox = new CheckBox();
                captionCheckbox.Size = new Size(16, 14);
                captionCheckbox.Location = new Point(High + 9, posY + height + 1);
                captionCheckbox.Text = "";
                // Shows the current show-all mode, since the field outlives each panel.
                captionCheckbox.Checked = showAllColumns;
                captionCheckbox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);

                Label showAll = new Label();
                showAll.Location = new Point(High + 22, posY + height);
                showAll.Text = "Show all columns";
                showAll.Size = new Size(showAll.PreferredSize.Width, height);
                LinkLabel linkLabelColumn = new LinkLabel();
                linkLabelColumn.Location = new Point(High + 7, posY + 2 * height);
                linkLabelColumn.Text = "Back to original";
                linkLabelColumn.Size = new Size(linkLabelColumn.PreferredSize.Width, height);
                linkLabelColumn.LinkClicked += new
                    LinkLabelLinkClickedEventHandler(linkLabelColumn_LinkClicked);

                gridHelperHanel.Controls.Add(close);
                gridHelperHanel.Controls.Add(caption);
                gridHelperHanel.Controls.Add(captionCheckbox);
                gridHelperHanel.Controls.Add(showAll);
                gridHelperHanel.Controls.Add(linkLabelColumn);

                // The column section takes three rows: caption, check box and reset link.
                posY += 3 * height;
                if (font_resize > 0)
                {
                    Label captionFont = new Label();
                    captionFont.Location = new Point(High, posY);
                    captionFont.Text = "Row Height";
                    captionFont.Font = new Font(captionFont.Font, FontStyle.Bold);
                    captionFont.Size = new Size(captionFont.PreferredSize.Width, height);

                    Label current = new Label();
                    current.Location = new Point(High + 7, 2 + posY + height);
                    current.Text = "Current Height";
                    current.Size = new Size(current.PreferredSize.Width, height);

                    NumericUpDown numericUpDownFont = new NumericUpDown();
                    // Blocks typing, so the value changes only through the arrows within 20 to 50.
                    numericUpDownFont.ReadOnly = true;
                    numericUpDownFont.Minimum = (int)minFont;
                    numericUpDownFont.Maximum = (int)maxFont;
                    // NumericUpDown rejects a value outside Minimum and Maximum with an exception.
                    // The value is set before the handler is attached, so opening the panel does
                    // not start a resize.
                    numericUpDownFont.Value = (int)currentFont;
                    numericUpDownFont.Size = new Size(50, 20);
                    numericUpDownFont.Location = new Point(High + 9 + current.PreferredSize.Width, posY + height);
                    numericUpDownFont.ValueChanged += new EventHandler(numericUpDownFont_ValueChanged);

                    LinkLabel linkLabelFont = new LinkLabel();
                    linkLabelFont.Location = new Point(High + 7, posY + 2 * height);
                    linkLabelFont.Text = "Back to original";
                    linkLabelFont.Size = new Size(linkLabelFont.PreferredSize.Width, height);
                    linkLabelFont.LinkClicked += new
                        LinkLabelLinkClickedEventHandler(linkLabelFont_LinkClicked);

                    gridHelperHanel.Controls.Add(captionFont);
                    gridHelperHanel.Controls.Add(current);
                    gridHelperHanel.Controls.Add(numericUpDownFont);
                    gridHelperHanel.Controls.Add(linkLabelFont);
                    posY += 3 * height;
                }

                if (content_find > 0)
                {
                    Label labelContent = new Label();
                    labelContent.Location = new Point(High, posY);
                    labelContent.Text = "Search Content";
                    labelContent.Font = new Font(labelContent.Font, FontStyle.Bold);
                    labelContent.Size = new Size(labelContent.PreferredSize.Width, height);

                    Label labelFing = new Label();
                    labelFing.Location = new Point(High + 7, 2 + posY + height);
                    labelFing.Text = "Find in";
                    labelFing.Size = new Size(labelFing.PreferredSize.Width, height);

                    ComboBox combo = new ComboBox();
                    combo.Location = new Point(High + 9 + labelFing.PreferredSize.Width, posY + height);
                    combo.Size = new Size(120, 20);
                    combo.DropDownStyle = ComboBoxStyle.DropDownList;
                    // Entry 0 is blank, and the real columns follow.
                    LoadComboxItems(combo);

                    LinkLabel labelGo = new LinkLabel();
                    labelGo.Location = new Point(High + 7, posY + 2 + 2 * height);
                    labelGo.Text = "Go";
                    labelGo.Size = new Size(labelGo.PreferredSize.Width, height);
                    labelGo.LinkClicked += new
                        LinkLabelLinkClickedEventHandler(labelGo_LinkClicked);


                    TextBox range = new TextBox();
                    range.Location = new Point(High + 9 + labelFing.PreferredSize.Width, posY + 2 * height);
                    range.Size = new Size(120, 20);
                    range.KeyDown += new KeyEventHandler(textBoxContent_KeyDown);
                    range.MouseClick += new MouseEventHandler(textBoxContent_MouseClick);
                    range.Text = "";



                    LinkLabel linkLabelMax = new LinkLabel();
                    linkLabelMax.Location = new Point(High + 7, posY + 3 * height);
                    linkLabelMax.Text = "Go to maximum value";
                    linkLabelMax.Size = new Size(linkLabelMax.PreferredSize.Width, height);
                    linkLabelMax.LinkClicked += new
                        LinkLabelLinkClickedEventHandler(linkLabelMax_LinkClicked);

                    LinkLabel linkLabelMin = new LinkLabel();
                    linkLabelMin.Location = new Point(High + 7, posY + 4 * height);
                    linkLabelMin.Text = "Go to minimum value";
                    linkLabelMin.Size = new Size(linkLabelMin.PreferredSize.Width, height);
                    linkLabelMin.LinkClicked += new
                        LinkLabelLinkClickedEventHandler(linkLabelMin_LinkClicked);


                    // This order fixes the indices that the search handlers cast by.
                    contentControls = new List<Control>();
                    contentControls.Add(combo);
                    contentControls.Add(labelGo);
                    contentControls.Add(range);
                    contentControls.Add(linkLabelMax);
                    contentControls.Add(linkLabelMin);
                    // The handler is attached before index 0 is selected, so the change from -1 to
                    // 0 fires it and the blank entry disables the other search controls at once.
                    combo.SelectedIndexChanged += new EventHandler(comboxCols_SelectedIndexChanged);
                    combo.SelectedIndex = 0;

                    gridHelperHanel.Controls.Add(labelContent);
                    gridHelperHanel.Controls.Add(labelFing);
                    gridHelperHanel.Controls.Add(combo);
                    gridHelperHanel.Controls.Add(labelGo);
                    gridHelperHanel.Controls.Add(range);
                    gridHelperHanel.Controls.Add(linkLabelMax);
                    gridHelperHanel.Controls.Add(linkLabelMin);
                    posY += 5 * height;
                }

                // Puts the panel above the grid, which shares the same parent.
                gridHelperHanel.BringToFront();

            }
            else
            {
                // An existing panel keeps its controls and state and is only moved with the same
                // clamping.
                int x = X;
                int y = Y;
                if (x + gridHelperHanel.Size.Width > grid.Width)
                    x = grid.Width - gridHelperHanel.Size.Width;
                if (y + gridHelperHanel.Size.Height > grid.Height)
                    y = grid.Height - gridHelperHanel.Size.Height;
                gridHelperHanel.Location = new Point(grid.Location.X + x, grid.Location.Y + y);
                start = new Point(0, 0);

            }
        }
        /// <summary>
        /// The blank entry at index 0 disables the search controls; any real column enables them.
        /// The loop starts at 1 so the list itself stays usable.
        /// </summary>
        private void comboxCols_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (contentControls != null)
            {
                bool yes = ((ComboBox)sender).SelectedIndex == 0 ? false : true;
                for (int i = 1; i < contentControls.Count; i++)
                {
                    contentControls[i].Enabled = yes;
                }
            }
        }
        private void linkLabelMin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // These controls are enabled only when a real column is selected, so SelectedItem
            // holds a ColumnNameCaption here.
            string colName = ((ColumnNameCaption)((ComboBox)contentControls[0]).SelectedItem).Name;
            // Anything other than "max" selects the minimum.
            int i = SearchMaxMin(colName, "min");
            if (i > -1)
            {
                // A result of -1 means no column, no rows, no non-null value or an unsupported
                // type, and the selection then stays as it was.
                grid.CurrentCell = grid.Rows[i].Cells[colName];
                grid.CurrentCell.Selected = true;
            }

        }
        private void linkLabelMax_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string colName = ((ColumnNameCaption)((ComboBox)contentControls[0]).SelectedItem).Name;
            int i = SearchMaxMin(colName, "max");
            if (i > -1)
            {
                grid.CurrentCell = grid.Rows[i].Cells[colName];
                grid.CurrentCell.Selected = true;
            }
        }

        private void textBoxContent_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)contentControls[2]).BackColor = Color.White;
        }
        private void textBoxContent_KeyDown(object sender, KeyEventArgs e)
        {
            ((TextBox)contentControls[2]).BackColor = Color.White;
            // Enter runs the same search as the Go link.
            if (e.KeyCode == Keys.Return)
            {
                string colName = ((ColumnNameCaption)((ComboBox)contentControls[0]).SelectedItem).Name;
                SearchContent(colName, ((TextBox)contentControls[2]).Text.Trim());
            }
        }

        private void labelGo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string colName = ((ColumnNameCaption)((ComboBox)contentControls[0]).SelectedItem).Name;
            SearchContent(colName, ((TextBox)contentControls[2]).Text.Trim());
        }
        private void numericUpDownFont_ValueChanged(object sender, EventArgs e)
        {
            // The new height is stored now but applied only when the delay runs out.
            currentFont = (float)((NumericUpDown)sender).Value;
            AdjustFontWaiting();
        }




        private void linkLabelFont_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            currentFont = originalFont;
            // Applied at once, without the delay, before the panel closes.
            AdjustFont();
            close_Click(null, null);
        }

        private void linkLabelColumn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BackColumnOriginal();
            close_Click(null, null);
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Turning the mode on fits the columns to the grid even if that shrinks them.
                // Turning it off changes nothing now; the columns just stop shrinking on later
                // passes. Any exception is dropped.
                showAllColumns = ((CheckBox)sender).Checked;
                if (showAllColumns)
                    AdjustColumnsWidth();

            }
            catch { }
        }


        /// <summary>
        /// Ends a drag. Removing a new delegate removes the one added on MouseDown, because
        /// delegates to the same method on the same object compare equal.
        /// </summary>
        private void gridHelperHanel_MouseUp(object sender,
                MouseEventArgs e)
        {
            gridHelperHanel.MouseMove -= new MouseEventHandler(gridHelperHanel_MouseMove);
            gridHelperHanel.MouseUp -= new MouseEventHandler(gridHelperHanel_MouseUp);
        }
        private void gridHelperHanel_MouseMove(object sender,
                                    MouseEventArgs e)
        {
            // e is relative to the panel, so start minus e is how far the mouse moved since the
            // press. For example, a panel at 100,50 in the grid with start 10,10 and the mouse at
            // 25,5 gives 115,45.
            int X = gridHelperHanel.Location.X - grid.Location.X - (start.X - e.X);
            int Y = gridHelperHanel.Location.Y - grid.Location.Y - (start.Y - e.Y);
            if (X + gridHelperHanel.Size.Width > grid.Width)
                X = grid.Width - gridHelperHanel.Size.Width;
            if (Y + gridHelperHanel.Size.Height > grid.Height)
                Y = grid.Height - gridHelperHanel.Size.Height;
            // Clamps on all four sides so a drag cannot move the panel out of the grid.
            if (X < 0)
                X = 0;
            if (Y < 0)
                Y = 0;
            gridHelperHanel.Location = new Point(
                        grid.Location.X + X,
                        grid.Location.Y + Y);
        }

        private void gridHelperHanel_MouseDown(object sender,
                                    MouseEventArgs e)
        {
            // Only the left button starts a drag; the move and up handlers exist only between
            // press and release.
            if (e.Button == MouseButtons.Left)
            {
                start = e.Location;
                gridHelperHanel.MouseMove += new MouseEventHandler(gridHelperHanel_MouseMove);
                gridHelperHanel.MouseUp += new MouseEventHandler(gridHelperHanel_MouseUp);

                return;
            }
        }

        /// <summary>
        /// Hides, detaches the drag handlers, disposes the panel and clears the field so the next
        /// opening builds a new one. Other methods call it with nulls because the arguments are not
        /// used.
        /// </summary>
        private void close_Click(object sender, EventArgs e)
        {
            if (gridHelperHanel != null)
            {
                gridHelperHanel.Visible = false;
                gridHelperHanel.MouseDown -= new MouseEventHandler(gridHelperHanel_MouseDown);
                gridHelperHanel.MouseMove -= new MouseEventHandler(gridHelperHanel_MouseMove);
                gridHelperHanel.MouseUp -= new MouseEventHandler(gridHelperHanel_MouseUp);

                gridHelperHanel.Dispose();
                gridHelperHanel = null;

            }
        }

        private void Parent_ControlRemoved(object sender, ControlEventArgs e)
        {
        }

        /// <summary>
        /// Unlike the width code, this list also includes non-resizable columns; only hidden and
        /// checkbox columns are left out.
        /// </summary>
        private void LoadComboxItems(ComboBox combo)
        {
            combo.Items.Clear();
            combo.Items.Add(new ColumnNameCaption("", ""));
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                if (grid.Columns[i].Visible && !(grid.Columns[i] is DataGridViewCheckBoxColumn))
                {

                    combo.Items.Add(new ColumnNameCaption(grid.Columns[i].Name, grid.Columns[i].HeaderText));
                }
            }
        }


        /// <summary>
        /// Returns the row index of the largest or smallest non-null value in the column, or -1.
        /// Comparisons are strict, so ties keep the earliest row. Column types other than numeric,
        /// string or DateTime give -1.
        /// </summary>
        private int SearchMaxMin(string colName, string dir)
        {
            if (!grid.Columns.Contains(colName) || grid.Rows.Count == 0)
                return -1;

            DataGridViewColumn col = grid.Columns[colName];
            if (col.ValueType == typeof(Decimal) || col.ValueType == typeof(short) || col.ValueType == typeof(int) || col.ValueType == typeof(long) || col.ValueType == typeof(float) || col.ValueType == typeof(double))
            {
                int index = -1;
                // Holds the best value so far in either direction, not only the maximum.
                double max = 0;

                // The loop starts at row 0, so every row is a candidate for the minimum or
                // maximum.
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    if (grid.Rows[i].Cells[colName].Value != null)
                    {
                        if (index == -1)
                        {
                            // Numeric values are compared after converting each cell's text with
                            // Utilities.getSafeDouble.
                            max = Utilities.getSafeDouble(grid.Rows[i].Cells[colName].Value.ToString());
                            index = i;
                        }
                        else if (dir.Equals("max") && max < Utilities.getSafeDouble(grid.Rows[i].Cells[colName].Value.ToString()))
                        {
                            max = Utilities.getSafeDouble(grid.Rows[i].Cells[colName].Value.ToString());
                            index = i;
                        }
                        else if (!dir.Equals("max") && max > Utilities.getSafeDouble(grid.Rows[i].Cells[colName].Value.ToString()))
                        {
                            max = Utilities.getSafeDouble(grid.Rows[i].Cells[colName].Value.ToString());
                            index = i;
                        }

                    }
                }

                return index;

            }
            else if (col.ValueType == typeof(string))
            {
                int index = -1;
                string max = "";

                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    if (grid.Rows[i].Cells[colName].Value != null)
                    {
                        if (index == -1)
                        {
                            max = grid.Rows[i].Cells[colName].Value.ToString();
                            index = i;
                        }
                        else if (dir.Equals("max") && max.CompareTo(grid.Rows[i].Cells[colName].Value.ToString()) < 0)
                        {
                            max = grid.Rows[i].Cells[colName].Value.ToString();
                            index = i;
                        }
                        else if (!dir.Equals("max") && max.CompareTo(grid.Rows[i].Cells[colName].Value.ToString()) > 0)
                        {
                            max = grid.Rows[i].Cells[colName].Value.ToString();
                            index = i;
                        }
                    }
                }

                return index;
            }
            else if (col.ValueType == typeof(DateTime))
            {
                int index = -1;
                string max = "";

                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    if (grid.Rows[i].Cells[colName].Value != null)
                    {
                        if (index == -1)
                        {
                            DateTime t = (DateTime)grid.Rows[i].Cells[colName].Value;
                            // This fixed-width digit pattern sorts as text in time order down to
                            // the second; fractions of a second are ignored.
                            max = t.ToString("yyyyMMddHHmmss");
                            index = i;
                        }
                        else if (dir.Equals("max") && max.CompareTo(((DateTime)grid.Rows[i].Cells[colName].Value).ToString("yyyyMMddHHmmss")) < 0)
                        {
                            DateTime t = (DateTime)grid.Rows[i].Cells[colName].Value;
                            max = t.ToString("yyyyMMddHHmmss");
                            index = i;
                        }
                        else if (!dir.Equals("max") && max.CompareTo(((DateTime)grid.Rows[i].Cells[colName].Value).ToString("yyyyMMddHHmmss")) > 0)
                        {
                            max = ((DateTime)grid.Rows[i].Cells[colName].Value).ToString("yyyyMMddHHmmss");
                            index = i;

                        }

                    }


                }

                return index;
            }
            return -1;
        }

        /// <summary>
        /// Looks for the input in the column in up to three passes: exact match, then prefix, then
        /// substring. Each pass starts at the row after the current cell and wraps around. Hidden
        /// rows are skipped. The text box turns green for an exact hit, blue for a partial one and
        /// coral when nothing is found.
        /// </summary>
        private void SearchContent(string colName, string valInput)
        {            
			if (string.IsNullOrEmpty(valInput) || !grid.Columns.Contains(colName)) {
                return;			
            }
            int i = -1;
            int searchType = 0;
            // colType stays 0 for any other column type, and no pass can match then.
            int colType = 0;

            string valInputText = "123456789.0undefined";
            double valInputDouble = 123456789.0;
            bool found = false;
            int currentIndex = 0;
            if (grid.CurrentCell != null)
                currentIndex = grid.CurrentCell.RowIndex + 1;

            DataGridViewColumn col = grid.Columns[colName];
            if (col.ValueType == typeof(Decimal) || col.ValueType == typeof(short) || col.ValueType == typeof(int) || col.ValueType == typeof(long) || col.ValueType == typeof(float) || col.ValueType == typeof(double))
            {
                colType = 1;
                try
                {
                    // Text that cannot be converted sets found, which skips every pass, so i stays
                    // -1 and the box turns coral.
                    valInputDouble = Convert.ToDouble(valInput);


                }
                catch { valInputDouble = 0; found = true; }
            }

            else if (col.ValueType == typeof(string))
            {
                colType = 2;
                valInputText = valInput;

            }
            else if (col.ValueType == typeof(DateTime))
            {
                colType = 3;
                valInputText = valInput;
            }




            if (!found)
            {
                searchType = 1;
                for (int k1 = 0; k1 < grid.Rows.Count; k1++)
                {
                    // With 10 rows and the current cell in row 7, currentIndex is 8 and j runs 8,
                    // 9, 0, 1 and so on up to 7.
                    int j = (k1 + currentIndex) % grid.Rows.Count;
                    if (grid.Rows[j].Visible)
                    {
                        if (colType == 2 && grid.Rows[j].Cells[colName].Value != null && valInputText.Equals(grid.Rows[j].Cells[colName].Value.ToString()))
                        {
                            i = j; found = true;
                            break;
                        }
                        else if (colType == 3)
                        {
                            // The input goes through Utilities.getSafeDate, then both sides are
                            // formatted with the same pattern and compared as text, so parts left
                            // out of that pattern do not count.
                            if (grid.Rows[j].Cells[colName].Value != null && Utilities.getSafeDate(valInputText).ToString("yyyy-MM-dd mm:HH:ss").Equals(((DateTime)grid.Rows[j].Cells[colName].Value).ToString("yyyy-MM-dd mm:HH:ss")))
                            {
                                i = j; found = true;
                                break;

                            }
                        }
                        else if (colType == 1 && grid.Rows[j].Cells[colName].Value != null && valInputDouble == Utilities.getSafeDouble(grid.Rows[j].Cells[colName].Value.ToString()))
                        {
                            i = j; found = true;
                            break;
                        }

                    }
                }
            }
            // The prefix and substring passes test only string and date columns; numeric columns
            // get only the exact pass.
            if (!found)
            {
                searchType = 2;
                for (int k1 = 0; k1 < grid.Rows.Count; k1++)
                {
                    int j = (k1 + currentIndex) % grid.Rows.Count;
                    if (grid.Rows[j].Visible)
                    {
                        if (colType == 2 && grid.Rows[j].Cells[colName].Value != null && grid.Rows[j].Cells[colName].Value.ToString().StartsWith(valInputText))
                        {
                            i = j; found = true;
                            break;
                        }
                        else if (colType == 3)
                        {
                            // Here the raw input is compared with the formatted cell text, so it
                            // must follow the same pattern to match.
                            if (grid.Rows[j].Cells[colName].Value != null && ((DateTime)grid.Rows[j].Cells[colName].Value).ToString("yyyy-MM-dd mm:HH:ss").StartsWith(valInputText))
                            {
                                i = j; found = true;
                                break;
                            }

                        }
                    }
                }
            }
            if (!found)
            {
                searchType = 3;
                for (int k1 = 0; k1 < grid.Rows.Count; k1++)
                {
                    int j = (k1 + currentIndex) % grid.Rows.Count;
                    if (grid.Rows[j].Visible)
                    {
                        if (colType == 2 && grid.Rows[j].Cells[colName].Value != null && grid.Rows[j].Cells[colName].Value.ToString().Contains(valInputText))
                        {
                            i = j; found = true;
                            break;
                        }
                        else if (colType == 3)
                        {
                            if (grid.Rows[j].Cells[colName].Value != null && ((DateTime)grid.Rows[j].Cells[colName].Value).ToString("yyyy-MM-dd mm:HH:ss").Contains(valInputText))
                            {
                                i = j; found = true;
                                break;
                            }

                        }
                    }
                }
            }

            if (i > -1)
            {
                grid.CurrentCell = grid.Rows[i].Cells[colName];
                grid.CurrentCell.Selected = true;
                // searchType holds the pass that found the row, so only pass 1 counts as exact.
                if (searchType == 1)
                    ((TextBox)contentControls[2]).BackColor = Color.LightGreen;
                else
                    ((TextBox)contentControls[2]).BackColor = Color.LightBlue;

            }
            else if (!string.IsNullOrEmpty(((TextBox)contentControls[2]).Text.Trim()))
                ((TextBox)contentControls[2]).BackColor = Color.LightCoral;
        }

    }
}
