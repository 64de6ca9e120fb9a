/*
 * A grid combo column whose cells are DGVComboBoxItmCell, so edited text parses back to item
 * objects.
 */
using System.Windows.Forms;

namespace TalbeRel
{
    public class ExtendedGridComboxColumn : DataGridViewComboBoxColumn
    {
        public ExtendedGridComboxColumn()
        {
            CellTemplate = new DGVComboBoxItmCell();
        }

    }
}
