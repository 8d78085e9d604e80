/* Stand-in for the Windows wininet.dll under Mono, built into libwininet.so beside
 * Beaver.AutoUpdate.exe: InternetGetConnectedState is true when a network interface other than
 * loopback is up. */
#include <ifaddrs.h>
#include <net/if.h>

int InternetGetConnectedState(int *connectionDescription, int reservedValue)
{
    struct ifaddrs *all, *item;
    int connected = 0;
    if (connectionDescription) *connectionDescription = 0;
    if (getifaddrs(&all) != 0) return 0;
    for (item = all; item; item = item->ifa_next)
        if ((item->ifa_flags & IFF_UP) && !(item->ifa_flags & IFF_LOOPBACK)) connected = 1;
    freeifaddrs(all);
    return connected;
}
