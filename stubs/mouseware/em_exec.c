/*
 * Stand-in for the mouse driver's EM_EXEC.EXE (the MouseWare driver host). Started with no
 * argument it runs as the driver: it notes the profile the registry names as "Current Scheme"
 * and waits until it is told to quit. "/Q" tells the running driver to quit and waits for it.
 * Started under its Windows name EM_EXEC.EXE it starts the driver from the copy named EM_EXEC
 * beside it, so the process has the name LogiGamer looks for, and returns. Each start and stop
 * is written as one line to the file named by LOGIGAMER_STUB_LOG (standard error when unset).
 */
#include <ctype.h>
#include <dirent.h>
#include <limits.h>
#include <signal.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#include "../stub_log.h"

/* The "Current Scheme" value as Mono's registry keeps it for the current user. */
static void current_scheme(char *scheme, size_t size)
{
	char path[PATH_MAX], text[8192];
	const char *home = getenv("HOME");
	FILE *f;
	size_t n;
	char *p, *end;

	snprintf(scheme, size, "(none)");
	snprintf(path, sizeof path, "%s/.mono/registry/CurrentUser/software/logitech/mouseware/"
		"currentversion/control center/schemes/values.xml", home ? home : "");
	f = fopen(path, "r");
	if (!f)
		return;
	n = fread(text, 1, sizeof text - 1, f);
	fclose(f);
	text[n] = 0;
	p = strstr(text, "name=\"Current Scheme\"");
	if (!p || !(p = strchr(p, '>')) || !(end = strchr(++p, '<')))
		return;
	snprintf(scheme, size, "%.*s", (int)(end - p), p);
}

/* Pids of the other processes running as EM_EXEC. */
static int driver_pids(pid_t *pids, int max)
{
	DIR *proc = opendir("/proc");
	struct dirent *d;
	int count = 0;
	while (proc && (d = readdir(proc)) && count < max) {
		char path[300], cmd[PATH_MAX];
		FILE *f;
		size_t n;
		const char *base;
		if (!isdigit((unsigned char)d->d_name[0]) || atoi(d->d_name) == getpid())
			continue;
		snprintf(path, sizeof path, "/proc/%s/cmdline", d->d_name);
		if (!(f = fopen(path, "r")))
			continue;
		n = fread(cmd, 1, sizeof cmd - 1, f);
		fclose(f);
		cmd[n] = 0;
		base = strrchr(cmd, '/');
		if (strcmp(base ? base + 1 : cmd, "EM_EXEC") == 0)
			pids[count++] = atoi(d->d_name);
	}
	if (proc)
		closedir(proc);
	return count;
}

static void quit_driver(int sig)
{
	(void)sig;
	stub_log("EM_EXEC: driver stopped");
	_exit(0);
}

int main(int argc, char **argv)
{
	char self[PATH_MAX], scheme[256];
	ssize_t n = readlink("/proc/self/exe", self, sizeof self - 1);
	const char *name = strrchr(argv[0], '/') ? strrchr(argv[0], '/') + 1 : argv[0];

	if (argc > 1 && strcasecmp(argv[1], "/Q") == 0) {
		pid_t pids[64];
		int count = driver_pids(pids, 64);
		for (int i = 0; i < count; i++)
			kill(pids[i], SIGTERM);
		for (int tries = 0; tries < 100 && driver_pids(pids, 64) > 0; tries++)
			usleep(50000);
		stub_log("EM_EXEC /Q: %d driver process(es) told to quit", count);
		return 0;
	}

	/* Under its Windows name it starts the driver, as EM_EXEC in a process of its own, and
	 * returns once the driver runs. */
	if (strcmp(name, "EM_EXEC") != 0 && n > 0) {
		pid_t pids[64];
		self[n] = 0;
		strcpy(strrchr(self, '/') + 1, "EM_EXEC");
		argv[0] = self;
		if (fork() == 0) {
			setsid();
			execv(self, argv);
			_exit(1);
		}
		for (int tries = 0; tries < 100 && driver_pids(pids, 64) == 0; tries++)
			usleep(10000);
		return 0;
	}

	signal(SIGTERM, quit_driver);
	current_scheme(scheme, sizeof scheme);
	stub_log("EM_EXEC: driver started, Current Scheme=%s", scheme);
	/* Like a driver, it holds none of its starter's files open. */
	freopen("/dev/null", "r", stdin);
	freopen("/dev/null", "w", stdout);
	freopen("/dev/null", "w", stderr);
	for (;;)
		pause();
}
