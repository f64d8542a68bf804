// Stand-in for the author's LR library, which no registry serves: only the members this program calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LR.Windows.Forms
{
	/// <summary>
	/// Flat button that takes the Hover colours while the mouse is over it, and draws its Icon.
	/// </summary>
	public class HoverButton : Button
	{
		private bool m_hover;

		public Color NormalBackColor { get; set; } = SystemColors.Control;
		public Color NormalBorderColor { get; set; } = SystemColors.ControlDark;
		public Color NormalForeColor { get; set; } = SystemColors.ControlText;
		public Color HoverBackColor { get; set; } = SystemColors.ControlDark;
		public Color HoverBorderColor { get; set; } = SystemColors.ControlDark;
		public Color HoverForeColor { get; set; } = SystemColors.ControlText;
		public Icon Icon { get; set; }

		public HoverButton()
		{
			FlatStyle = FlatStyle.Flat;
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			m_hover = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			m_hover = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			BackColor = m_hover ? HoverBackColor : NormalBackColor;
			ForeColor = m_hover ? HoverForeColor : NormalForeColor;
			FlatAppearance.BorderColor = m_hover ? HoverBorderColor : NormalBorderColor;
			base.OnPaint(e);
			if (Icon != null)
				e.Graphics.DrawIcon(Icon, 8, (Height - Icon.Height) / 2);
		}
	}
}
