namespace VBSample
{
    using System.Runtime.InteropServices;
    using Microsoft.VisualBasic.CompilerServices;

    [StandardModule]
    internal sealed class NATOC
    {
        public const short SDK_AUTO_STOP = 0;
        public const short SDK_AUTO_START = 1;
        public const short NATOC_AUTO_STOP = 10;
        public const short NATOC_AUTO_START = 11;

        public const short LAYOUT_TRAIN_STOP = 0;
        public const short LAYOUT_TRAIN_FORWARD = 1;
        public const short LAYOUT_TRAIN_BACKWARD = 2;
        public const short LAYOUT_POINT1_THROUGH = 3;
        public const short LAYOUT_POINT1_BRANCH = 4;
        public const short LAYOUT_POINT2_THROUGH = 5;
        public const short LAYOUT_POINT2_BRANCH = 6;
        public const short LAYOUT_POINT3_THROUGH = 7;
        public const short LAYOUT_POINT3_BRANCH = 8;
        public const short LAYOUT_POINT4_THROUGH = 9;
        public const short LAYOUT_POINT4_BRANCH = 10;

        public const short SOUND_PLAY_STOP = 0;
        public const short SOUND_PLAY_START = 1;
        public const short SOUND_PLAY_LOOP = 2;
        public const short SOUND_INIT_OVERLAP = 3;

        public const short OPTION_RELAY_OFF = 0;
        public const short OPTION_RELAY_ON = 1;

        public const int CONTROL_STATUS_POWER = 1;
        public const int CONTROL_STATUS_START = 2;
        public const int CONTROL_STATUS_DIRECT = 4;
        public const int CONTROL_STATUS_POINT1 = 8;
        public const int CONTROL_STATUS_POINT2 = 16;
        public const int CONTROL_STATUS_POINT3 = 32;
        public const int CONTROL_STATUS_POINT4 = 64;
        public const int CONTROL_STATUS_AUTO = 128;

        [DllImport("NATOC.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern short InitNATOC([In] int mode, [In] int hWnd);

        [DllImport("NATOC.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern short GetTrainPosition(ref short train_x, ref short train_y, ref short train_loop, ref short train_angle);

        [DllImport("NATOC.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern short GetControlStatus(ref short status);

        [DllImport("NATOC.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern short ControlNATOC([In] short command);

        [DllImport("NATOC.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern short ControlLayout([In] short command);

        [DllImport("NATOC.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern short ControlSound([In] short command, [In] short sound_no);

        [DllImport("NATOC.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern short ControlOption([In] short command, [In] short relay_no);

        [DllImport("NATOC.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern short ControlSpeed([In] short speed, [In] short fade);

        [DllImport("NATOC.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern short ExecProgram([MarshalAs(UnmanagedType.VBByRefStr)] ref string program, [In] short wait_done);

        [DllImport("NATOC.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int ControlTurnTable([In] int command, [In] int line_no);
    }
}
