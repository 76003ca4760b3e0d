using System.Windows.Forms;

namespace CustomClassItems
{
	public partial class ProgressBox : Form
	{
		public ProgressBox()
		{
			InitializeComponent();
		}

		public int MaxProgress
		{
			set { progressBar.Maximum = value; }
		}

		/// <summary>
		/// Repaints the bar at once, since the caller's loop keeps the UI thread busy.
		/// </summary>
		public int ProgressValue
		{
			set
			{
				progressBar.Value = value;
				progressBar.Refresh();
			}
		}
	}
}
