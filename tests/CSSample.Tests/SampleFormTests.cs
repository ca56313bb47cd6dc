using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CSSample.Tests
{
	/// <summary>
	/// Shows one SampleForm, as Program does, on a UI thread of its own, for all the tests: its
	/// Load handler starts a polling thread that never ends. Keeps what the form showed before
	/// any test clicked.
	/// </summary>
	public class ShownForm
	{
		public readonly SampleForm Form;
		public readonly bool Radio1AtStart;
		public readonly string[] PositionAtStart;

		public ShownForm()
		{
			SampleForm shown = null;
			ManualResetEvent ready = new ManualResetEvent(false);
			Thread thread = new Thread(() =>
			{
				shown = new SampleForm();
				shown.Show();
				ready.Set();
				Application.Run();
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			ready.WaitOne();
			Form = shown;

			Radio1AtStart = (bool)Form.Invoke((Func<bool>)(() => Form.Radio1.Checked));
			for (int tries = 0; tries < 50 && (PositionAtStart == null || PositionAtStart.Contains("")); tries++)
			{
				Thread.Sleep(100);
				PositionAtStart = (string[])Form.Invoke((Func<string[]>)(() => PositionTexts(Form)));
			}
		}

		// X, Y, lap and angle as the polling thread last wrote them; call on the form's thread.
		public static string[] PositionTexts(SampleForm form)
		{
			return new[] { form.Position_X.Text, form.Position_Y.Text, form.Loop.Text, form.Angle.Text };
		}
	}

	/// <summary>
	/// Each use of the form, run through its public controls, with the NATOC.DLL stand-in of
	/// stubs/NATOC beside the exe. Each test begins and ends with the controller idle.
	/// </summary>
	public class SampleFormTests : IClassFixture<ShownForm>
	{
		readonly ShownForm shown;
		readonly SampleForm form;

		public SampleFormTests(ShownForm shown)
		{
			this.shown = shown;
			form = shown.Form;
		}

		T OnUi<T>(Func<T> f)
		{
			return (T)form.Invoke(f);
		}

		void OnUi(Action a)
		{
			form.Invoke(a);
		}

		bool WaitFor(Func<bool> condition, double seconds)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (watch.Elapsed.TotalSeconds < seconds)
			{
				if (OnUi(condition))
					return true;
				Thread.Sleep(100);
			}
			return false;
		}

		int[] Position()
		{
			return OnUi(() => ShownForm.PositionTexts(form)).Select(int.Parse).ToArray();
		}

		bool Near(int x, int y, int range)
		{
			int[] p = Position();
			return (p[0] - x) * (p[0] - x) + (p[1] - y) * (p[1] - y) < range * range;
		}

		// The AUTO bit as the form shows it: only Stop enabled, the mode fixed.
		bool Auto()
		{
			return form.Stop_button.Enabled && !form.Start_button.Enabled
				&& !form.Radio1.Enabled && !form.Radio2.Enabled && !form.Radio3.Enabled;
		}

		bool Idle()
		{
			return form.Start_button.Enabled && !form.Stop_button.Enabled && form.Radio1.Enabled && !form.Check1.Checked;
		}

		void Click(Button button)
		{
			OnUi(() => button.PerformClick());
		}

		// From idle, picks the mode and clicks Start.
		void StartIn(RadioButton mode)
		{
			Assert.True(WaitFor(Idle, 5));
			OnUi(() => mode.Checked = true);
			Click(form.Start_button);
		}

		void AssertMoving(bool moving)
		{
			int[] before = Position();
			Thread.Sleep(500);
			Assert.Equal(moving, !before.SequenceEqual(Position()));
		}

		[Fact]
		public void StartShowsTheInitialisedTrainAndEnablesOnlyStart()
		{
			Assert.True(shown.Radio1AtStart);
			Assert.Equal(new[] { "560", "320", "0", "0" }, shown.PositionAtStart);
			Assert.True(WaitFor(Idle, 5));
			AssertMoving(false);
		}

		[Fact]
		public void ControllerProgramRunsUntilStop()
		{
			StartIn(form.Radio2);
			Assert.True(WaitFor(() => Auto() && form.Check1.Checked && form.Check2.Checked, 5));
			AssertMoving(true);

			Click(form.Stop_button);
			Assert.True(WaitFor(Idle, 5));
			AssertMoving(false);
		}

		[Fact]
		public void ScriptedDriveRunsToItsEnd()
		{
			StartIn(form.Radio1);
			Assert.True(WaitFor(() => Auto() && form.Check1.Checked && !form.Check2.Checked, 5));

			// Three passes backward, then point 1 to branch and a stand near (376, 222).
			Assert.True(WaitFor(() => !form.Check1.Checked && form.Check3.Checked && Near(376, 222, 40), 40));
			int standingLap = Position()[2];

			// Then more than two laps forward, and the drive ends.
			Assert.True(WaitFor(() => form.Check1.Checked && form.Check2.Checked, 10));
			Assert.True(WaitFor(Idle, 20));
			Assert.True(Position()[2] >= standingLap + 2);
			AssertMoving(false);
		}

		[Fact]
		public void StopCutsTheScriptedDriveShort()
		{
			StartIn(form.Radio1);
			Assert.True(WaitFor(() => Auto() && form.Check1.Checked, 5));

			// Stop in the 4 s wait after the first pass of (517, 415).
			Assert.True(WaitFor(() => Near(517, 415, 40), 10));
			Click(form.Stop_button);
			Assert.True(WaitFor(Idle, 2));
			AssertMoving(false);
		}

		[Fact]
		public void ChosenProgramFileRunsAndCancelStartsNothing()
		{
			string program = Path.Combine(Path.GetTempPath(), "CSSample.Tests.ntc");
			File.WriteAllText(program, "");
			Assert.True(WaitFor(Idle, 5));
			OnUi(() => form.Radio3.Checked = true);

			// The dialog is modal: Start is clicked without waiting for it.
			form.BeginInvoke((Action)(() => form.Start_button.PerformClick()));
			Form dialog = WaitForDialog();
			OnUi(() =>
			{
				// The file name is the one editable combo box.
				Controls(dialog).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = program;
				DialogButton(dialog, "Open").PerformClick();
			});
			Assert.True(WaitFor(() => Auto() && form.Check1.Checked, 5));

			Click(form.Stop_button);
			Assert.True(WaitFor(Idle, 5));

			form.BeginInvoke((Action)(() => form.Start_button.PerformClick()));
			dialog = WaitForDialog();
			OnUi(() => DialogButton(dialog, "Cancel").PerformClick());
			Assert.True(WaitFor(() => !Application.OpenForms.Cast<Form>().Contains(dialog), 5));
			Thread.Sleep(500);
			Assert.True(OnUi(Idle));
		}

		Form WaitForDialog()
		{
			Form dialog = null;
			Assert.True(WaitFor(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is SampleForm))) != null, 5));
			return dialog;
		}

		static IEnumerable<Control> Controls(Control parent)
		{
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
		}

		static Button DialogButton(Form dialog, string text)
		{
			return Controls(dialog).OfType<Button>().Single(b => b.Text == text);
		}

		[Fact]
		public void EndExitsTheProgram()
		{
			// The shown form has an End button too, and clicking it would end the tests.
			string[] before = EndButtons();
			ProcessStartInfo start = new ProcessStartInfo("mono", "CSSample.exe");
			start.UseShellExecute = false;
			using (Process program = Process.Start(start))
			{
				try
				{
					string endButton = null;
					Stopwatch watch = Stopwatch.StartNew();
					while (endButton == null && watch.Elapsed.TotalSeconds < 20)
					{
						Thread.Sleep(200);
						endButton = EndButtons().Except(before).FirstOrDefault();
					}
					Assert.NotNull(endButton);

					Run("xdotool", "mousemove --window " + endButton + " 10 10 click 1");
					Assert.True(program.WaitForExit(10000));
					Assert.Equal(0, program.ExitCode);
				}
				finally
				{
					if (!program.HasExited)
						program.Kill();
				}
			}
		}

		// The X windows of the buttons captioned 終了.
		static string[] EndButtons()
		{
			return Regex.Matches(Run("xwininfo", "-root -tree"), "(0x[0-9a-f]+) \"終了\"")
				.Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
		}

		static string Run(string command, string arguments)
		{
			ProcessStartInfo start = new ProcessStartInfo(command, arguments);
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.StandardOutputEncoding = Encoding.UTF8;
			using (Process p = Process.Start(start))
			{
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output;
			}
		}
	}
}
