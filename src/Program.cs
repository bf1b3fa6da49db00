/*
 * Runs a blank Windows Forms window on the UI thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace PB2IMG2
{
	internal sealed class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			Application.Run(new Form());
		}
	}
}
