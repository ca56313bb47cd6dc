/*
 * Connects the form's events to CSampleMain: Load hands over the form and picture box handle,
 * Start and Stop pass straight through, and End terminates the whole process, polling thread
 * included.
 */
using System;
using System.Windows.Forms;

namespace CSSample
{
	public partial class SampleForm : Form
	{
		public SampleForm()
		{
			InitializeComponent();
		}

		private void SampleForm_Load(object sender, EventArgs e)
		{
			CSampleMain.form = this;
			CSampleMain.ViewMain(pictureBox.Handle.ToInt32());
		}

		private void End_button_Click(object sender, EventArgs e)
		{
			System.Environment.Exit(0);
		}

		private void Start_button_Click(object sender, EventArgs e)
		{
			CSampleMain.StartControl();
		}

		private void Stop_button_Click(object sender, EventArgs e)
		{
			CSampleMain.StopControl();
		}
	}
}
