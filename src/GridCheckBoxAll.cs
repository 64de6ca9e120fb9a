/*
 * Adds an "All" checkbox under a grid that sets or clears one named column in every row. The box
 * sits in the grid's parent, 25 px right of the grid's left edge and 3 px below its bottom. It is
 * hidden unless the grid is wider than minWidth, and Resize must be called again after the grid
 * moves or resizes. With byPassReadOnly set, read-only cells are skipped, and checking then shows
 * one info message.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TalbeRel
{
    public class GridCheckBoxAll
    {
        private CheckBox checkAll;
        private DataGridView grid;
        private string columnHeader;
        private bool byPassReadOnly;
        private string title;
        private string message;
        private int minWidth;

        public GridCheckBoxAll(DataGridView _grid, string _columnHeader, bool _byPassReadOnly, string _title, string _message, int _minWidth)
        {
            grid = _grid;
            columnHeader = _columnHeader;
            byPassReadOnly = _byPassReadOnly;
            title = _title;
            message = _message;
            minWidth = _minWidth;

            checkAll = new CheckBox();
            checkAll.Text = "All";
            checkAll.Size = new Size(40, 24);
            checkAll.CheckedChanged += new EventHandler(CheckAllChanged);
            // The grid must already have a Parent at this point.
            grid.Parent.Controls.Add(checkAll);
            SetCheckAll(false);

            Resize();
        }

        public void SetCheckAll(bool value)
        {
            checkAll.Checked = value;
        }

        public void Resize()
        {
            // The width must be strictly greater, so with minWidth 300 a 300-wide grid hides the
            // box.
            checkAll.Visible = (minWidth < grid.Size.Width);
            checkAll.Location = new Point(grid.Location.X + 25, grid.Location.Y + grid.Size.Height + 3);
        }

        public void Enable(bool value)
        {
            // Unchecking a checked box fires CheckAllChanged, which clears the column before the
            // box is disabled.
            SetCheckAll(false);
            checkAll.Enabled = value;
        }

        private void CheckAllChanged(object sender, EventArgs e)
        {
            // An empty grid is left alone.
            if (grid.Rows.Count == 0) return;
            if (checkAll.Checked)
            {
                bool byPass = false;
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    if (byPassReadOnly && grid.Rows[i].Cells[columnHeader].ReadOnly)
                    {
                        byPass = true;
                        continue;
                    }
                    grid.Rows[i].Cells[columnHeader].Value = true;
                }
                // Shown once after the loop, however many cells were skipped.
                if (byPass)
                {
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, title, message, "info");
                }
            }
            else
            {
                // Clearing skips read-only cells the same way but shows no message.
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    if (byPassReadOnly && grid.Rows[i].Cells[columnHeader].ReadOnly)
                    {
                        continue;
                    }
                    grid.Rows[i].Cells[columnHeader].Value = false;
                }
            }
        }
    }
}
