/* Stand-in for UCProtocolMobile.dll, the device's UCS protocol stack (the client's transport to the
 * UC server and its SIP session signalling), built as libUCProtocolMobile.so. It has the calls
 * UCProtocolWrapper makes. The stack keeps what the client gives it (the window that gets the
 * server's messages, the server address, the SIP From URI) and finds the local address and MAC
 * toward the server. It carries no frames yet: with no server connection a frame, a REGISTER or
 * an INVITE is not sent and the call reports failure, as the device's stack does when the server
 * cannot be reached. Strings arrive as UTF-8 (Mono marshals CharSet.Auto so off Windows). */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <netinet/in.h>
#include <sys/ioctl.h>
#include <sys/socket.h>

#define STACK_STOP 1
#define STACK_START 2
#define SIP_PORT 5060

static void *window;
static int stack_running;
static char server_ip[INET_ADDRSTRLEN];
static char from_key[16];
static char from_ip[INET_ADDRSTRLEN];
static int session_relay;

int dllSetUCCWindowHandle(void *hWnd)
{
    window = hWnd;
    return 1;
}

/* nCmd 2 starts the stack toward strServerIP, 1 stops it; more than zero means done. */
int dllPtcStackManipulate(int nCmd, const char *strUserDefinedNIC, const char *strServerIP)
{
    struct in_addr addr;

    if (nCmd == STACK_START)
    {
        if (strServerIP == NULL || inet_pton(AF_INET, strServerIP, &addr) != 1)
            return 0;
        snprintf(server_ip, sizeof server_ip, "%s", strServerIP);
        stack_running = 1;
        return 1;
    }
    if (nCmd == STACK_STOP)
    {
        stack_running = 0;
        return 1;
    }
    return 0;
}

int dllSetServerIP(const char *strServerIP, int nSize)
{
    struct in_addr addr;

    if (!stack_running || strServerIP == NULL || inet_pton(AF_INET, strServerIP, &addr) != 1)
        return 0;
    snprintf(server_ip, sizeof server_ip, "%s", strServerIP);
    return 1;
}

/* The interface whose address is ip: its hardware address into mac (zeros when it has none). */
static void interface_mac(struct in_addr ip, unsigned char *mac)
{
    struct ifaddrs *list, *it;
    struct ifreq req;
    int fd;

    memset(mac, 0, 6);
    if (getifaddrs(&list) != 0)
        return;
    for (it = list; it != NULL; it = it->ifa_next)
    {
        if (it->ifa_addr == NULL || it->ifa_addr->sa_family != AF_INET
            || ((struct sockaddr_in *)it->ifa_addr)->sin_addr.s_addr != ip.s_addr)
            continue;
        fd = socket(AF_INET, SOCK_DGRAM, 0);
        if (fd >= 0)
        {
            memset(&req, 0, sizeof req);
            snprintf(req.ifr_name, sizeof req.ifr_name, "%s", it->ifa_name);
            if (ioctl(fd, SIOCGIFHWADDR, &req) == 0)
                memcpy(mac, req.ifr_hwaddr.sa_data, 6);
            close(fd);
        }
        break;
    }
    freeifaddrs(list);
}

/* The local address the system routes from toward the server, and that interface's MAC. The
 * caller's buffer for the address holds at least 16 bytes. */
int dllGetMyBestIP(const char *strServerIP, char *strMyBestIP, unsigned char *bMacAddr)
{
    struct sockaddr_in server, local;
    socklen_t len = sizeof local;
    int fd, ok;

    memset(&server, 0, sizeof server);
    server.sin_family = AF_INET;
    server.sin_port = htons(SIP_PORT);
    if (strServerIP == NULL || inet_pton(AF_INET, strServerIP, &server.sin_addr) != 1)
        return 0;
    fd = socket(AF_INET, SOCK_DGRAM, 0);
    if (fd < 0)
        return 0;
    ok = connect(fd, (struct sockaddr *)&server, sizeof server) == 0
         && getsockname(fd, (struct sockaddr *)&local, &len) == 0;
    close(fd);
    if (!ok || inet_ntop(AF_INET, &local.sin_addr, strMyBestIP, INET_ADDRSTRLEN) == NULL)
        return 0;
    if (bMacAddr != NULL)
        interface_mac(local.sin_addr, bMacAddr);
    return 1;
}

/* The From URI of what the stack sends: the user key (8 hex digits) at the local address. */
int dllSetFromURI(const char *strFromKey, const char *strFromIP, int nSize, int nSessionRelayRequest)
{
    struct in_addr addr;

    if (strFromKey == NULL || strFromIP == NULL || inet_pton(AF_INET, strFromIP, &addr) != 1)
        return 0;
    snprintf(from_key, sizeof from_key, "%s", strFromKey);
    snprintf(from_ip, sizeof from_ip, "%s", strFromIP);
    session_relay = nSessionRelayRequest;
    return 1;
}

/* No server connection: nothing is registered or sent. */
int dllPtcToUCSRegister(void)
{
    return 0;
}

int dllPtcToUCSSendMsgBin(const unsigned char *bData, int nSize)
{
    return 0;
}

int dllPtcInviteSession(int nAppType, const char *strToKey, const char *strData)
{
    return -1;
}

int dllPtcInviteSessionAnswer(int nCallId, int nAppType, const char *strData)
{
    return -1;
}

int dllPtcCloseDll(void)
{
    stack_running = 0;
    server_ip[0] = from_key[0] = from_ip[0] = '\0';
    session_relay = 0;
    return 1;
}
