using System;
using System.Runtime.InteropServices;

/// <summary>
/// Constants grouped by the native call that takes them, plus imports of IRACS.DLL using the
/// default calling convention for DllImport.
/// </summary>
class IRACS
{
// Contol Definitions
// SDK stop/Start Command
public const int SDK_AUTO_STOP		=			0;		// Enable SDK Control to Stop RoboQ drive
public const int SDK_AUTO_START		=			1;		// Disable SDK Control (Halt state)
// IRACS stop/start Command
public const int IRACS_AUTO_STOP	=			10;		// IRACS Control Stop
public const int IRACS_AUTO_START	=			11;		// IRACS Control Start

// IRACS D.C Control Command
public const int CAR_DRIVE_STOP		=			0;		// Stop
public const int CAR_DRIVE_FORWARD	=			1;		// Forward Control
public const int CAR_DRIVE_BACKWARD	=			2;		// Backward Control
public const int CAR_STEERING_CENTER=			3;		// Steering Setting
public const int CAR_STEERING_LEFT	=			4;		// Steering Left Control
public const int CAR_STEERING_RIGHT	=			5;		// Steering Right Control
public const int CAR_TURBO_ON		=			6;		// Turbo Control Enable
public const int CAR_TURBO_OFF		=			7;		// Turbo Control Disable


// IR Stepping Motor Control Command
public const int ROBOQ_FORWARD_STOP		=			0;		//Push Drive
public const int ROBOQ_FORWARD_MIDDLE	=			1;		//1 회전
public const int ROBOQ_TURN_STOP 		=			3;		//Steering Pulley Stop
public const int ROBOQ_TURN_LEFT 		=			4;		//Steering Pulley Left Turn90도
public const int ROBOQ_TURN_RIGHT 		=			5;		//Steering Pulley Right Turn 90도
public const int ROBOQ_FORWARD_HIGH 	=			6;		//High Speed Forward Drive
public const int ROBOQ_FORWARD_LOW		=			7;		//Low Speed Forward Drive

// Ball Action Control Command
public const int BALL_ACTION_STOP		=			0;
public const int BALL_ACTION_START	=			1;		// Ball Action Start
public const int BALL_ACTION_CHAISE	=			2;		// Ball Action Chaise
public const int BALL_ACTION_ESCAPE	=			3;		// Ball Action Escape


// Get Control Status
public const int CONTROL_STATUS_POWER		=		0b0000001;
public const int CONTROL_STATUS_FORWARD		=		0b0000010;
public const int CONTROL_STATUS_BACKWARD	=		0b0000100;
public const int CONTROL_STATUS_LEFT		=		0b0001000;
public const int CONTROL_STATUS_RIGHT		=		0b0010000;
public const int CONTROL_STATUS_TURBO		=		0b0100000;
public const int CONTROL_STATUS_AUTO		=		0b1000000;

// Layout Setting
public const int LAYOUT_CONTROL	 		=			1;
public const int SOUND_CONTROL			=			8;
public const int SOUND_CONTROL_LOOP	 	=			2;
public const int SOUND_CONTROL_OVERLAP	=			3;
public const int SET_CHAISE		 		=			10;
public const int SET_BALL_ACTION		=			11;
public const int IRACS_CONTROL			=			100;
public const int INIT_LICENSE			=			101;
public const int INIT_WINDOW			=			102;
public const int GET_CAR_RECT			=			103;

public const int LAYOUT_POINT3_BRANCH		=		8;

// Layout Control Status
public const int SOUND_PLAY_STOP			=		0;
public const int SOUND_PLAY_START			=		1;
public const int SOUND_PLAY_LOOP			=		2;
public const int SOUND_INIT_OVERLAP			=		3;

public const int EXEC_PROGRAM		=			12;

[DllImport("IRACS.DLL")] public static extern short InitIRACS (int mode, int hWnd);

[DllImport("IRACS.DLL")] public static extern short GetCarPosition (out short car_x, out short car_y, out short car_loop, out short car_angle);

[DllImport("IRACS.DLL")] public static extern short GetControlStatus (out short status);

/// <summary>
/// Command constants are int but the imports take short, so callers must cast, e.g.
/// (short)IRACS.IRACS_AUTO_START.
/// </summary>
[DllImport("IRACS.DLL")] public static extern short ControlIRACS (short command);

[DllImport("IRACS.DLL")] public static extern short ControlCar (short command);

[DllImport("IRACS.DLL")] public static extern short ControlSound (short mode, short sound_no);

[DllImport("IRACS.DLL")] public static extern short SetChaisePosition (short chaise_x, short chaise_y);

[DllImport("IRACS.DLL")] public static extern short SetBallPosition (out short left, out short top, out short right, out short bottom);

[DllImport("IRACS.DLL")] public static extern short SetBallAction (short mode);

/// <summary>
/// The program path is marshalled as an ANSI string, the DllImport default when no CharSet is
/// given.
/// </summary>
[DllImport("IRACS.DLL")]public static extern short ExecProgram(
	String program, short wait_done);

}
