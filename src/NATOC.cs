/*
 * Declares P/Invoke bindings to NATOC.DLL and the integer codes passed to them. Each call returns
 * a short. The shown callers take a negative result as failure, or any nonzero result from
 * GetTrainPosition. The codes are grouped by the call that takes them: controller modes, layout
 * commands, sound modes, relay switching and status bits.
 */
using System.Runtime.InteropServices;


class NATOC
{
	// SDKｺﾝﾄﾛｰﾗ制御定数
	public const int LAYOUT_CONTROL      =  1;
	public const int SOUND_CONTROL       =  8;
	public const int SOUND_CONTROL_LOOP  =  2;
	public const int SOUND_CONTROL_OVERLAP  =  3;
	public const int OPTION_CONTROL      = 10;
	public const int SPEED_CONTROL       = 11;

	// NATOCｺﾝﾄﾛｰﾗ制御定数
	public const int NATOC_CONTROL       = 100;
	public const int INIT_LICENSE		 = 101;
	public const int INIT_WINDOW		 = 102;
	public const int GET_TRAIN_RECT		 = 103;

	/// <summary>
	/// ControlNATOC values: 0/1 switch the mode in which this application drives the layout, 10/11
	/// the controller's own automatic program; InitNATOC also receives SDK_AUTO_STOP as its mode.
	/// </summary>
	public const int SDK_AUTO_STOP		  = 0;
	public const int SDK_AUTO_START		  = 1;

	public const int NATOC_AUTO_STOP      = 10;
	public const int NATOC_AUTO_START     = 11;

	// 運転台列車制御定数
	public const int LAYOUT_TRAIN_STOP    = 0;
	/// <summary>
	/// ControlLayout commands: 0 to 2 set train motion, and 3 to 10 give each of four points a
	/// through (odd) and a branch (even) setting.
	/// </summary>
	public const int LAYOUT_TRAIN_FORWARD = 1;
	public const int LAYOUT_TRAIN_BACKWARD= 2;

	// 運転台ポイント制御定数
	public const int LAYOUT_POINT1_THROUGH= 3;
	public const int LAYOUT_POINT1_BRANCH = 4;
	public const int LAYOUT_POINT2_THROUGH= 5;
	public const int LAYOUT_POINT2_BRANCH = 6;
	public const int LAYOUT_POINT3_THROUGH= 7;
	public const int LAYOUT_POINT3_BRANCH = 8;
	public const int LAYOUT_POINT4_THROUGH= 9;
	public const int LAYOUT_POINT4_BRANCH = 10;

	// 音声制御定数
	public const int SOUND_PLAY_STOP      = 0;
	public const int SOUND_PLAY_START     = 1;
	public const int SOUND_PLAY_LOOP      = 2;
	public const int SOUND_INIT_OVERLAP   = 3;

	// オプションリレー制御定数
	public const int OPTION_RELAY_OFF     = 0;
	public const int OPTION_RELAY_ON      = 1;

	// プログラム起動定数
	public const int EXEC_PROGRAM         = 12;

	// ｺﾝﾄﾛｰﾗ状態定数
	public const int CONTROL_STATUS_POWER  = 1;
	/// <summary>
	/// Status values are distinct powers of two, tested with &amp; against the single status word;
	/// AUTO (128) is the bit that toggles the form's buttons.
	/// </summary>
	public const int CONTROL_STATUS_START  = 2;
	public const int CONTROL_STATUS_DIRECT = 4;
	public const int CONTROL_STATUS_POINT1 = 8;
	public const int CONTROL_STATUS_POINT2 = 16;
	public const int CONTROL_STATUS_POINT3 = 32;
	public const int CONTROL_STATUS_POINT4 = 64;
	public const int CONTROL_STATUS_AUTO   = 128;

	/// <summary>
	/// hWnd is passed as a 32-bit int, so callers convert the window handle with ToInt32.
	/// </summary>
	[DllImport("NATOC.DLL")]
	public static extern short InitNATOC(int mode, int hWnd);

	/// <summary>
	/// All four outputs come from one call; the shown callers treat a result of 0 as success.
	/// </summary>
	[DllImport("NATOC.DLL")]
	public static extern short GetTrainPosition(out short train_x,
				out short train_y, out short train_loop, out short train_angle);

	/// <summary>
	/// status receives the bit word checked against the CONTROL_STATUS constants.
	/// </summary>
	[DllImport("NATOC.DLL")]
	public static extern short GetControlStatus(out short status);

	// ｺﾝﾄﾛｰﾗ本体命令
	[DllImport("NATOC.DLL")]
	public static extern short ControlNATOC(short command);

	// 運転台命令
	[DllImport("NATOC.DLL")]
	public static extern short	ControlLayout(	short command);

	// 音声命令
	[DllImport("NATOC.DLL")]
	public static extern short	ControlSound(	short mode,
												short sound_no);

	// オプションリレー命令
	[DllImport("NATOC.DLL")]
	public static extern short	ControlOption( short mode,
											   short relay_no);

	// 速度制御命令
	[DllImport("NATOC.DLL")]
	public static extern short	ControlSpeed(	short speed,
												short fade);

	// コントローラプログラム起動
	[DllImport("NATOC.DLL")]
	public static extern short	ExecProgram(	string program,
													short wait_done);
}
