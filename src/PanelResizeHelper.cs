/*
 * Stretches and shifts a panel's child controls as the panel grows past the size recorded by
 * InitParas, which must run before Resize. The central control grows by the full growth. Controls
 * at or below-right of its current position are moved or width-stretched according to tags set
 * through AddControlResized. Other controls, and any added after InitParas, stay where they are.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TalbeRel
{
	public class PanelResizeHelper
	{
		private Panel panel;
		private Control contreControl;
		private int oriWidth, oriHeight;
		
		
		private Dictionary<Control, Size> oriSizes = new Dictionary<Control, Size>();
		private Dictionary<Control, Point> oriPoints = new Dictionary<Control, Point>();
		/// <summary>
		/// Only the tags "width" and "none" are acted on; a control with any other tag is left
		/// untouched.
		/// </summary>
		private Dictionary<Control, String> controlResized = new Dictionary<Control, String>();
		
		public PanelResizeHelper(Panel _panel, Control _contreControl)
		{
			panel = _panel;
			contreControl = _contreControl;
		}
		public void InitParas(){
			oriWidth = panel.Size.Width;
			oriHeight = panel.Size.Height;
			foreach(Control control in panel.Controls){
				// Add throws on a duplicate key, so calling InitParas twice fails.
				oriSizes.Add(control, new Size(control.Size.Width, control.Size.Height));
				oriPoints.Add(control, new Point(control.Location.X, control.Location.Y));
			}
		}
		public void AddControlResized(Control control, String type){
			controlResized.Add(control, type);
		}
		public void Resize(){
			int changeX, changeY, oriX, oriY, contrilX, contrilY;
			
			changeX = panel.Size.Width;
			changeY = panel.Size.Height;
			// Clamps growth at zero: with an original width of 400, a width of 350 gives changeX 0
			// and 500 gives 100.
			if(changeX < oriWidth){
				changeX = oriWidth;
			}
			if(changeY < oriHeight){
				changeY = oriHeight;
			}
			
			changeX = changeX - oriWidth;
			changeY = changeY - oriHeight;
			
			contrilX = contreControl.Location.X;
			contrilY = contreControl.Location.Y;
			
			foreach(Control control in panel.Controls){
				//contreControl is resized by express
				if(oriPoints.ContainsKey(control)){
					// The central control is found by its recorded location matching its current
					// one.
					if(oriPoints[control].X == contrilX && oriPoints[control].Y == contrilY){ //find the contreControl
						control.Size = new Size(oriSizes[control].Width+changeX, oriSizes[control].Height+changeY);
						continue;
					}
					if(oriPoints[control].X >= contrilX && oriPoints[control].Y >= contrilY){
						if(controlResized.ContainsKey(control)){
							if(controlResized[control].Equals("width")){ //resize width
								control.Size = new Size(oriSizes[control].Width + changeX, oriSizes[control].Height);
								control.Location = new Point(oriPoints[control].X, oriPoints[control].Y + changeY);
							}
							if(controlResized[control].Equals("none")){ //move control
								control.Location = new Point(oriPoints[control].X, oriPoints[control].Y + changeY);
							}
						}else{ // move control or dive the contreControl
							// Untagged controls keep their offset from the bottom-right corner by
							// moving along both axes.
							control.Location = new Point(oriPoints[control].X + changeX, oriPoints[control].Y + changeY);
						}
					}
				}
				//else is the new control
			}
			
		}
	}
}
