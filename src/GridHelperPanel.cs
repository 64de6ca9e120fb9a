/*
 * Panel whose empty OnPaint skips the base call, so subscribers to its Paint event are never
 * raised.
 */
using System;
using System.Windows.Forms;

namespace TalbeRel
{
	public class GridHelperPanel : Panel
	{
		protected override void OnPaint(PaintEventArgs e)
		{
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
		}
	}
}
