/*
 * Stand-in for NATOC.DLL, the layout controller's native library. It is not the device and
 * draws no camera picture: it simulates one train on a round track (centre (440, 320),
 * radius 120, 120 degrees of track a second) and the controller's status bits, so that the
 * sample program can run. Exports only what the program calls, with the signatures of
 * src/NATOC.cs. Each command call writes one line to stderr.
 */
#include <math.h>
#include <pthread.h>
#include <stdio.h>
#include <time.h>

#define CONTROL_STATUS_POWER	1
#define CONTROL_STATUS_START	2
#define CONTROL_STATUS_DIRECT	4
#define CONTROL_STATUS_POINT1	8
#define CONTROL_STATUS_AUTO		128

#define TRACK_X			440.0
#define TRACK_Y			320.0
#define TRACK_RADIUS	120.0
#define TRACK_SPEED		120.0	/* degrees a second */

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int power;			/* set by InitNATOC */
static int motion;			/* 0 stopped, 1 forward, -1 backward */
static double travelled;	/* degrees of track, forward positive */
static double last_time;
static int points[4];		/* 1 while point n+1 is set to branch */
static int sdk_auto;		/* SDK_AUTO_START .. SDK_AUTO_STOP */
static int program_runs;	/* NATOC_AUTO_START or ExecProgram .. NATOC_AUTO_STOP */

static double now(void)
{
	struct timespec ts;

	clock_gettime(CLOCK_MONOTONIC, &ts);
	return ts.tv_sec + ts.tv_nsec / 1e9;
}

/* Moves the train up to now; called with the lock held. */
static void advance(void)
{
	double t = now();

	travelled += motion * TRACK_SPEED * (t - last_time);
	last_time = t;
}

static void set_motion(int m)
{
	advance();
	motion = m;
}

static short logged(const char *call, int a, int b, int nargs, short result)
{
	if (nargs == 1)
		fprintf(stderr, "NATOC: %s(%d) = %d\n", call, a, result);
	else
		fprintf(stderr, "NATOC: %s(%d, %d) = %d\n", call, a, b, result);
	return result;
}

short InitNATOC(int mode, int hWnd)
{
	int i;

	pthread_mutex_lock(&lock);
	power = 1;
	motion = 0;
	travelled = 0;
	last_time = now();
	for (i = 0; i < 4; i++)
		points[i] = 0;
	sdk_auto = 0;
	program_runs = 0;
	pthread_mutex_unlock(&lock);
	return logged("InitNATOC", mode, hWnd, 2, 0);
}

short GetTrainPosition(short *train_x, short *train_y, short *train_loop, short *train_angle)
{
	double a, lap, rad;

	pthread_mutex_lock(&lock);
	advance();
	a = travelled;
	pthread_mutex_unlock(&lock);

	rad = a * M_PI / 180.0;
	lap = floor(a / 360.0);
	*train_x = (short)lround(TRACK_X + TRACK_RADIUS * cos(rad));
	*train_y = (short)lround(TRACK_Y + TRACK_RADIUS * sin(rad));
	*train_loop = (short)lap;
	*train_angle = (short)floor(a - 360.0 * lap);
	return 0;
}

short GetControlStatus(short *status)
{
	int s = 0, i;

	pthread_mutex_lock(&lock);
	if (power)
		s |= CONTROL_STATUS_POWER;
	if (motion != 0)
		s |= CONTROL_STATUS_START;
	if (motion > 0)
		s |= CONTROL_STATUS_DIRECT;
	for (i = 0; i < 4; i++)
		if (points[i])
			s |= CONTROL_STATUS_POINT1 << i;
	if (sdk_auto || program_runs)
		s |= CONTROL_STATUS_AUTO;
	pthread_mutex_unlock(&lock);

	*status = (short)s;
	return 0;
}

/* Starts the controller's own program: AUTO on, train forward. Lock held. */
static void start_program(void)
{
	program_runs = 1;
	set_motion(1);
}

short ControlNATOC(short command)
{
	short result = 0;

	pthread_mutex_lock(&lock);
	switch (command) {
	case 0:		/* SDK_AUTO_STOP */
		sdk_auto = 0;
		set_motion(0);
		break;
	case 1:		/* SDK_AUTO_START */
		sdk_auto = 1;
		break;
	case 10:	/* NATOC_AUTO_STOP */
		program_runs = 0;
		set_motion(0);
		break;
	case 11:	/* NATOC_AUTO_START */
		start_program();
		break;
	default:
		result = -1;
	}
	pthread_mutex_unlock(&lock);
	return logged("ControlNATOC", command, 0, 1, result);
}

short ControlLayout(short command)
{
	short result = 0;

	pthread_mutex_lock(&lock);
	if (command >= 0 && command <= 2)
		/* LAYOUT_TRAIN_STOP, _FORWARD, _BACKWARD */
		set_motion(command == 0 ? 0 : command == 1 ? 1 : -1);
	else if (command >= 3 && command <= 10)
		/* LAYOUT_POINTn_THROUGH = 2n+1, LAYOUT_POINTn_BRANCH = 2n+2 */
		points[(command - 3) / 2] = (command % 2 == 0);
	else
		result = -1;
	pthread_mutex_unlock(&lock);
	return logged("ControlLayout", command, 0, 1, result);
}

short ControlSound(short mode, short sound_no)
{
	/* SOUND_PLAY_STOP .. SOUND_INIT_OVERLAP; no sound is played. */
	return logged("ControlSound", mode, sound_no, 2, (mode >= 0 && mode <= 3) ? 0 : -1);
}

short ExecProgram(const char *program, short wait_done)
{
	short result = -1;
	FILE *f = fopen(program, "r");

	if (f != NULL) {
		fclose(f);
		pthread_mutex_lock(&lock);
		start_program();
		pthread_mutex_unlock(&lock);
		result = 0;
	}
	fprintf(stderr, "NATOC: ExecProgram(\"%s\", %d) = %d\n", program, wait_done, result);
	return result;
}
