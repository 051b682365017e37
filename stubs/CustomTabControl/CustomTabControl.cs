// Stands in for the custom-styled tab control library the energy-simulation dialog (part 024) was
// laid out with: a plain tab control that keeps the style values its designer code sets.
using System.Drawing;

namespace System.Windows.Forms
{
	public class CustomTabControl : TabControl
	{
		private readonly TabStyleProvider _displayStyleProvider = new TabStyleProvider();

		public TabStyleProvider DisplayStyleProvider
		{
			get { return _displayStyleProvider; }
		}
	}

	public class TabStyleProvider
	{
		public Color BorderColor { get; set; }
		public Color BorderColorHot { get; set; }
		public Color BorderColorSelected { get; set; }
		public Color CloserColor { get; set; }
		public Color FocusColor { get; set; }
		public bool FocusTrack { get; set; }
		public bool HotTrack { get; set; }
		public ContentAlignment ImageAlign { get; set; }
		public float Opacity { get; set; }
		public int Overlap { get; set; }
		public Point Padding { get; set; }
		public int Radius { get; set; }
		public bool ShowTabCloser { get; set; }
		public Color TextColor { get; set; }
		public Color TextColorDisabled { get; set; }
		public Color TextColorSelected { get; set; }
	}
}
