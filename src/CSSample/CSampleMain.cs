/*
 * Drives a train layout through NATOC.DLL from a WinForms form. ViewMain runs once the form has
 * loaded. It creates the stop signal, initialises the DLL against the picture box handle, and
 * starts a thread that copies train position and controller status onto the form every 100 ms.
 * StartControl and StopControl pick one of three modes from the radio buttons: the controller's
 * own program, a chosen .ntc file, or the scripted sequence run on ControlThread. The script and
 * its wait helpers share DoControl and ControlSignal, so StopControl can cut any wait short.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace CSSample
{
	class CSampleMain
	{
		/// <summary>
		/// Set by the form's Load handler before ViewMain; every method here reaches the controls
		/// through it.
		/// </summary>
		public static SampleForm form;
		/// <summary>
		/// True while the scripted sequence should keep going; StopControl clears it, and the wait
		/// helpers loop on it or return it.
		/// </summary>
		public static Boolean DoControl = false;
		/// <summary>
		/// StopControl sets it to wake WaitTime early; ControlThread resets it in its finally so
		/// the next run waits the full time again.
		/// </summary>
		public static ManualResetEvent ControlSignal;

		/// <summary>
		/// form must already be assigned, since Radio1 is written through it; hWnd is the picture
		/// box handle that SampleForm_Load passes in.
		/// </summary>
		public static void ViewMain(int hWnd)
		{
			Control.CheckForIllegalCrossThreadCalls = false;

			// 終了処理 コントローラ状態通知メッセージ用
			ControlSignal = new ManualResetEvent(false);

			form.Radio1.Checked = true;

			// ｱﾌﾟﾘｹｰｼｮﾝ側(制御)ﾌﾟﾛｸﾞﾗﾑ選択
			NATOC.InitNATOC(NATOC.SDK_AUTO_STOP, hWnd);

			// This loop has no exit condition; the End button's Environment.Exit is what ends it.
			Thread thread = new Thread(PositionThread);
			thread.Start();
		}

		public static void StartControl()
		{
			// Radio2 starts the controller's automatic program, Radio3 runs a user-chosen .ntc
			// file, and Radio1 (checked by ViewMain) runs the scripted sequence on a new thread; a
			// negative DLL result simply returns.
			if (form.Radio2.Checked)
			{
				if (NATOC.ControlNATOC(NATOC.NATOC_AUTO_START) < 0)
					return;
			}
			else if (form.Radio3.Checked)
			{
				OpenFileDialog dlg = new OpenFileDialog();

				dlg.Filter = "NATOCﾌｧｲﾙ (*.ntc)|*.ntc||";
				dlg.Title = "実行するプログラムファイルを選択してください";

				// Cancelling the dialog leaves everything unchanged.
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					if (NATOC.ExecProgram(dlg.FileName, 0) < 0)
						return;
				}
			}
			else
			{
				Thread thread = new Thread(ControlThread);
				thread.Start();
			}
		}

		public static void StopControl()
		{
			// Modes 2 and 3 are stopped by a controller command; for the script, clearing
			// DoControl ends the polling helpers and setting the signal wakes a pending WaitTime.
			if (form.Radio2.Checked || form.Radio3.Checked)
			{
				if (NATOC.ControlNATOC(NATOC.NATOC_AUTO_STOP) < 0)
					return;
			}
			else
			{
				DoControl = false;
				ControlSignal.Set();
			}
		}

		private static void PositionThread()
		{
			while (true)
			{
				// 列車位置取得
				short Pos_X;
				short Pos_Y;
				short LoopCount;
				short Angle;

				NATOC.GetTrainPosition(out Pos_X, out Pos_Y, out LoopCount, out Angle);

				// ｺﾝﾄﾛｰﾗ状態取得
				short status;

				NATOC.GetControlStatus(out status);

				// The form's own thread writes the boxes: under Mono a write from this thread can
				// race the form's layout and painting.
				form.Invoke((MethodInvoker)delegate
				{
					form.Position_X.Text = Pos_X.ToString();
					form.Position_Y.Text = Pos_Y.ToString();
					form.Loop.Text = LoopCount.ToString();
					form.Angle.Text = Angle.ToString();

					// Each checkbox mirrors one status bit; for example, status 138 (128+8+2)
					// ticks Check1 and Check3 but not Check2.
					form.Check1.Checked = ((status & NATOC.CONTROL_STATUS_START) != 0) ? true : false;
					form.Check2.Checked = ((status & NATOC.CONTROL_STATUS_DIRECT) != 0) ? true : false;
					form.Check3.Checked = ((status & NATOC.CONTROL_STATUS_POINT1) != 0) ? true : false;

					// ｺﾝﾄﾛｰﾗ状態ｽｲｯﾁ操作
					if ( ((status & NATOC.CONTROL_STATUS_AUTO) == 0) && form.Stop_button.Enabled
						|| ((status & NATOC.CONTROL_STATUS_AUTO) != 0) && form.Start_button.Enabled )
					{
						// Reached only when the AUTO bit disagrees with the current button state,
						// so while idle Start and the mode choice are usable, and during automatic
						// running only Stop is.
						form.Start_button.Enabled = ((status & NATOC.CONTROL_STATUS_AUTO) == 0);
						form.Stop_button.Enabled = ((status & NATOC.CONTROL_STATUS_AUTO) != 0);
						form.Radio1.Enabled = ((status & NATOC.CONTROL_STATUS_AUTO) == 0);
						form.Radio2.Enabled = ((status & NATOC.CONTROL_STATUS_AUTO) == 0);
						form.Radio3.Enabled = ((status & NATOC.CONTROL_STATUS_AUTO) == 0);
					}
				});

				Thread.Sleep(100);
			}
		}

		private static void ControlThread()
		{
			try
			{
				// Any negative DLL result, failed position wait or stop request throws into the
				// empty catch, so every path ends in finally and turns the SDK mode off.
				DoControl = true;

				// ｺﾝﾄﾛｰﾗ運転開始
				if (NATOC.ControlNATOC(NATOC.SDK_AUTO_START) < 0)
					throw new Exception();

				// 音声 重ね合わせ初期化 3ｺ
				if (NATOC.ControlSound(NATOC.SOUND_INIT_OVERLAP, 3) < 0)
					throw new Exception();

				// 列車 後退
				if (NATOC.ControlLayout(NATOC.LAYOUT_TRAIN_BACKWARD) < 0)
					throw new Exception();

				// 音声 ループ再生 2ｺ
				if (NATOC.ControlSound(NATOC.SOUND_PLAY_LOOP, 2) < 0)
					throw new Exception();

				// Three passes: wait until the train is within 32 units of (517,415), play sound
				// 3, then pause 4 s.
				for (int i = 0; i < 3; i++)
				{
					// 指定位置まで列車が待機
					if (CheckTrainPosition(517, 415, 32) == false)
						throw new Exception();

					// 音声再生 3ｺ
					if (NATOC.ControlSound(NATOC.SOUND_PLAY_START, 3) < 0)
						throw new Exception();

					if (WaitTime(4000) == false)
						throw new Exception();
				}


				// ポイント1 分岐
				if (NATOC.ControlLayout(NATOC.LAYOUT_POINT1_BRANCH) < 0)
					throw new Exception();

				// 指定位置まで列車が待機
				if (CheckTrainPosition(376, 222, 32) == false)
					throw new Exception();


				// 列車 停止
				if (NATOC.ControlLayout(NATOC.LAYOUT_TRAIN_STOP) < 0)
					throw new Exception();

				// 音声再生 4ｺ
				if (NATOC.ControlSound(NATOC.SOUND_PLAY_START, 4) < 0)
					throw new Exception();

				// The train stays stopped for 5 s with sound 4 playing, or less if Stop is
				// pressed.
				if (WaitTime(5000) == false)
					throw new Exception();

				// 音声停止 4ｺ
				if (NATOC.ControlSound(NATOC.SOUND_PLAY_STOP, 4) < 0)
					throw new Exception();

				// 列車 前進
				if (NATOC.ControlLayout(NATOC.LAYOUT_TRAIN_FORWARD) < 0)
					throw new Exception();

				// ２周以上したら終了
				if (CheckTrainLoop(2) == false)
					throw new Exception();

			}
			catch (Exception)
			{
			}
			finally
			{
				// ｺﾝﾄﾛｰﾗ正常停止
				ControlSignal.Reset();

				NATOC.ControlNATOC(NATOC.SDK_AUTO_STOP);
			}
		}

		// 待ち時間関数
		private static Boolean WaitTime(int wait_time)
		{
			// The WaitOne result is ignored and DoControl alone decides, so a plain timeout
			// returns true while running and a stop returns false.
			ControlSignal.WaitOne(wait_time, false);

			return DoControl;
		}

		// 列車位置確認関数
		private static Boolean CheckTrainPosition(short x, short y, short range)
		{
			short Pos_X;
			short Pos_Y;
			short LoopCount;
			short Angle;

			int dx;
			int dy;

			// Squared distances avoid a square root: for target (517,415) and range 32, a train at
			// (500,400) gives 289+225=514 < 1024 and counts as arrived.
			int range2 = range * range;

			while (DoControl == true)
			{
				// A nonzero DLL result ends the wait as a failure, as does DoControl turning
				// false.
				if (NATOC.GetTrainPosition(out Pos_X, out Pos_Y, out LoopCount, out Angle) != 0)
					break;

				dx = x - Pos_X;
				dy = y - Pos_Y;

				if (dx * dx + dy * dy < range2)
					return true;

				Thread.Sleep(50);
			}

			return false;
		}

		// 周回数確認関数
		private static Boolean CheckTrainLoop(short loop_count)
		{
			short Pos_X;
			short Pos_Y;
			short LoopCount;
			short Angle;

			int Count1;
			int Count2;

			// Progress is counted in degrees, LoopCount*360+Angle, so loop_count 2 needs more than
			// 720 beyond the start.
			int range = loop_count * 360;

			if (NATOC.GetTrainPosition(out Pos_X, out Pos_Y, out LoopCount, out Angle) == 0)
			{
				// For example, starting at loop 1, angle 90 gives 450, and the wait succeeds once
				// the count exceeds 1170.
				Count1 = LoopCount * 360 + Angle;

				while (DoControl == true)
				{
					if (NATOC.GetTrainPosition(out Pos_X, out Pos_Y, out LoopCount, out Angle) != 0)
						break;

					Count2 = LoopCount * 360 + Angle;

					if ((Count2 - Count1) > range)
						return true;

					Thread.Sleep(100);
				}
			}

			return false;
		}
	}
}
