/*
 * Runs SampleForm on an STA thread with visual styles enabled.
 */
using System;
using System.Windows.Forms;

namespace CSSample
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new SampleForm());
		}
	}
}
