/*
 * Starts the Windows Forms message loop with the CustomClassItems form.
 */
using System;
using System.Windows.Forms;

namespace CustomClassItems
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new CustomClassItems());
		}
	}
}
