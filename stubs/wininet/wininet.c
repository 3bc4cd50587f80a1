/* Stand-in for Windows' wininet.dll (not on this machine): InternetGetConnectedState only.
   Online (LAN | CONFIGURED, TRUE) when a non-loopback interface is up, else OFFLINE and FALSE. */
#include <stddef.h>
#include <ifaddrs.h>
#include <net/if.h>

int InternetGetConnectedState(int *flags, int reserved)
{
	struct ifaddrs *list, *a;
	int online = 0;
	(void)reserved;
	if (getifaddrs(&list) == 0)
	{
		for (a = list; a != NULL; a = a->ifa_next)
			if ((a->ifa_flags & IFF_UP) && !(a->ifa_flags & IFF_LOOPBACK))
				online = 1;
		freeifaddrs(list);
	}
	*flags = online ? 0x2 | 0x40 : 0x20;
	return online;
}
