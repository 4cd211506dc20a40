/* Stand-in for UCProtocolMobile.dll, the device's UCS protocol stack (the client's transport to the
 * UC server and its SIP session signalling), built as libUCProtocolMobile.so. It has the calls
 * UCProtocolWrapper makes. Strings arrive as UTF-8 (Mono marshals CharSet.Auto so off Windows).
 *
 * Starting the stack connects over TCP to the UC server stand-in (stubs/UCServer ClientService) at
 * the server address the user logged in with, port UCS_PORT. Both directions carry UCS frames as
 * the client builds them (2-byte big-endian size counting itself, the 30-byte header, the fields):
 * each frame the client hands over goes out as it is, and a background thread reads the server's
 * frames and hands each to the client's window (dllSetUCCWindowHandle) as WM_COPYDATA 1004, a
 * TUcMsg (int32 size, int32 type, the frame), through coredll's SendMessage, which runs the
 * window's WndProc on its UI thread and returns when it is done.
 *
 * SIP (REGISTER, INVITE, its answer, BYE) travels on the same connection as frames of service
 * SIP_SERVICE, which never reach the client: the server relays an INVITE to the invitee's stack,
 * which takes a free local port for the session, and the invitee's answer back to the inviter's
 * stack; each arrives at the client as WM_COPYDATA 1005, a TucSession (SIPType 0 = incoming
 * INVITE, 1 = answer to my INVITE, port, call id, app type, key, IP, data). The inviter's port is
 * the one dllPtcInviteSession returns; the invitee's is in its INVITE event; the answer event
 * gives the inviter the invitee's address and port. The values below are chosen here and in
 * stubs/UCServer/Protocol.cs alike. */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <netinet/in.h>
#include <sys/ioctl.h>
#include <sys/socket.h>
#include <sys/time.h>

#define STACK_STOP 1
#define STACK_START 2

/* Chosen: the server's client port ("CLI -> UCS(5060)", CommonTypeDef.cs), the connect timeout. */
#define UCS_PORT 5060
#define CONNECT_TIMEOUT_S 5

/* Chosen: SIP frames are service SIP_SERVICE (header bytes 5 and 6, MFC); their SFCs and fields. */
#define SIP_SERVICE 0x20
#define SIP_REGISTER 0x01
#define SIP_INVITE 0x03
#define SIP_INVITE_IND 0x04
#define SIP_ANSWER 0x05
#define SIP_ANSWER_IND 0x06
#define SIP_BYE 0x07
#define SIP_BYE_IND 0x08
#define FIELD_CALL_ID 0x2101   /* 4 bytes */
#define FIELD_APP_TYPE 0x2102  /* 4 bytes */
#define FIELD_KEY 0x2103       /* 4 bytes: the peer's user key */
#define FIELD_IP 0x2104        /* text */
#define FIELD_PORT 0x2105      /* 2 bytes */
#define FIELD_DATA 0x2106      /* text */

#define HEADER_SIZE 30
#define END_MARK 0xFFFF
#define MAX_FRAME 65535

/* WM_COPYDATA and the kinds MsgWindow reads (dwData); a TUcMsg's type is its kind. */
#define WM_COPYDATA 0x4A
#define COPYDATA_UCS_MSG 1004
#define COPYDATA_SIP_SESSION 1005
#define SIP_TYPE_INVITE 0
#define SIP_TYPE_ANSWER 1
#define MAX_CALLS 64

typedef struct
{
    int32_t dwData;
    int32_t cbData;
    void *lpData;
} COPYDATASTRUCT;

/* TucSession as UCSMIF.cs reads it: 568 bytes. */
typedef struct
{
    int32_t sip_type;
    int32_t port;
    int32_t call_id;
    int32_t app_type;
    char key[10];
    char ip[30];
    char data[512];
} TucSession;

/* coredll's SendMessage (stubs/native/coredll.c): runs the window's WndProc on its thread. */
extern intptr_t SendMessage(void *hWnd, int msg, uintptr_t wParam, intptr_t lParam);

static void *window;
static int stack_running;
static char server_ip[INET_ADDRSTRLEN];
static char from_key[16];
static char from_ip[INET_ADDRSTRLEN];
static int session_relay;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int sock = -1;
/* The local port of each session of this stack, by call id. */
static struct { int call_id, port; } calls[MAX_CALLS];

int dllSetUCCWindowHandle(void *hWnd)
{
    window = hWnd;
    return 1;
}

static int read_all(int fd, unsigned char *buf, int n)
{
    int got;

    while (n > 0)
    {
        got = recv(fd, buf, n, 0);
        if (got <= 0)
            return 0;
        buf += got;
        n -= got;
    }
    return 1;
}

static int send_all(const unsigned char *buf, int n)
{
    int sent = 0, k;

    pthread_mutex_lock(&lock);
    while (sock >= 0 && sent < n)
    {
        k = send(sock, buf + sent, n - sent, MSG_NOSIGNAL);
        if (k <= 0)
            break;
        sent += k;
    }
    pthread_mutex_unlock(&lock);
    return sent == n;
}

static void remember_call(int call_id, int port)
{
    int i, free_slot = 0;

    pthread_mutex_lock(&lock);
    for (i = 0; i < MAX_CALLS; i++)
    {
        if (calls[i].call_id == call_id || calls[i].call_id == 0)
        {
            free_slot = i;
            break;
        }
    }
    calls[free_slot].call_id = call_id;
    calls[free_slot].port = port;
    pthread_mutex_unlock(&lock);
}

/* The port of a call (0 when unknown); forget removes it. */
static int call_port(int call_id, int forget)
{
    int i, port = 0;

    pthread_mutex_lock(&lock);
    for (i = 0; i < MAX_CALLS; i++)
    {
        if (call_id != 0 && calls[i].call_id == call_id)
        {
            port = calls[i].port;
            if (forget)
                calls[i].call_id = 0;
            break;
        }
    }
    pthread_mutex_unlock(&lock);
    return port;
}

/* A free TCP port on this stack's address, for a session's socket. */
static int free_port(void)
{
    struct sockaddr_in addr;
    socklen_t len = sizeof addr;
    int fd, port = -1;

    memset(&addr, 0, sizeof addr);
    addr.sin_family = AF_INET;
    if (inet_pton(AF_INET, from_ip, &addr.sin_addr) != 1)
        addr.sin_addr.s_addr = htonl(INADDR_ANY);
    fd = socket(AF_INET, SOCK_STREAM, 0);
    if (fd < 0)
        return -1;
    if (bind(fd, (struct sockaddr *)&addr, sizeof addr) == 0 && getsockname(fd, (struct sockaddr *)&addr, &len) == 0)
        port = ntohs(addr.sin_port);
    close(fd);
    return port;
}

/* A frame of the SIP service under construction. */
typedef struct
{
    unsigned char buf[2048];
    int len;
} Frame;

static void frame_start(Frame *f, int sfc)
{
    uint32_t key = (uint32_t)strtoul(from_key, NULL, 16);

    memset(f->buf, 0, HEADER_SIZE);
    f->buf[2] = 1;
    f->buf[3] = 1;
    f->buf[5] = SIP_SERVICE;
    f->buf[6] = SIP_SERVICE;
    f->buf[7] = key >> 24;
    f->buf[8] = key >> 16;
    f->buf[9] = key >> 8;
    f->buf[10] = key;
    memset(f->buf + 11, 0xFF, 4);
    f->buf[24] = SIP_SERVICE;
    f->buf[25] = sfc;
    f->len = HEADER_SIZE;
}

static void frame_add(Frame *f, int id, const void *value, int n)
{
    if (f->len + 4 + n + 2 > (int)sizeof f->buf)
        return;
    f->buf[f->len++] = id >> 8;
    f->buf[f->len++] = id;
    f->buf[f->len++] = n >> 8;
    f->buf[f->len++] = n;
    memcpy(f->buf + f->len, value, n);
    f->len += n;
}

static void frame_add32(Frame *f, int id, uint32_t v)
{
    unsigned char b[4] = { v >> 24, v >> 16, v >> 8, v };
    frame_add(f, id, b, 4);
}

static void frame_add16(Frame *f, int id, int v)
{
    unsigned char b[2] = { v >> 8, v };
    frame_add(f, id, b, 2);
}

static int frame_send(Frame *f)
{
    f->buf[f->len++] = END_MARK >> 8;
    f->buf[f->len++] = END_MARK & 0xFF;
    f->buf[0] = f->len >> 8;
    f->buf[1] = f->len;
    return send_all(f->buf, f->len);
}

/* The value of field id in a received frame (its length in *n), or NULL. */
static const unsigned char *field(const unsigned char *frame, int len, int id, int *n)
{
    int pos = HEADER_SIZE, fid, flen;

    while (pos + 4 <= len)
    {
        fid = frame[pos] << 8 | frame[pos + 1];
        flen = frame[pos + 2] << 8 | frame[pos + 3];
        if (fid == 0 || fid == END_MARK || pos + 4 + flen > len)
            break;
        if (fid == id)
        {
            *n = flen;
            return frame + pos + 4;
        }
        pos += 4 + flen;
    }
    return NULL;
}

static uint32_t field_number(const unsigned char *frame, int len, int id)
{
    int n = 0, i;
    uint32_t v = 0;
    const unsigned char *p = field(frame, len, id, &n);

    for (i = 0; p != NULL && i < n; i++)
        v = v << 8 | p[i];
    return v;
}

static void field_text(const unsigned char *frame, int len, int id, char *out, int size)
{
    int n = 0;
    const unsigned char *p = field(frame, len, id, &n);

    if (p == NULL)
        n = 0;
    if (n > size - 1)
        n = size - 1;
    memcpy(out, p != NULL ? p : (const unsigned char *)"", n);
    out[n] = '\0';
}

static void deliver(int kind, void *data, int size)
{
    COPYDATASTRUCT cds;

    if (window == NULL)
        return;
    cds.dwData = kind;
    cds.cbData = size;
    cds.lpData = data;
    SendMessage(window, WM_COPYDATA, 0, (intptr_t)&cds);
}

/* An INVITE for this stack (it takes the session's port) or the answer to one of its INVITEs. */
static void deliver_session(const unsigned char *frame, int len)
{
    TucSession s;

    memset(&s, 0, sizeof s);
    s.call_id = (int32_t)field_number(frame, len, FIELD_CALL_ID);
    s.app_type = (int32_t)field_number(frame, len, FIELD_APP_TYPE);
    snprintf(s.key, sizeof s.key, "%08X", field_number(frame, len, FIELD_KEY));
    field_text(frame, len, FIELD_IP, s.ip, sizeof s.ip);
    field_text(frame, len, FIELD_DATA, s.data, sizeof s.data);
    if (frame[25] == SIP_INVITE_IND)
    {
        s.sip_type = SIP_TYPE_INVITE;
        s.port = free_port();
        remember_call(s.call_id, s.port);
    }
    else
    {
        s.sip_type = SIP_TYPE_ANSWER;
        s.port = (int32_t)field_number(frame, len, FIELD_PORT);
    }
    deliver(COPYDATA_SIP_SESSION, &s, sizeof s);
}

/* Reads the server's frames until the connection ends; the thread owns fd and closes it. */
static void *receive_thread(void *arg)
{
    int fd = (int)(intptr_t)arg, len;
    unsigned char *msg = malloc(8 + MAX_FRAME), *frame = msg + 8;
    int32_t head[2];

    while (msg != NULL && read_all(fd, frame, 2))
    {
        len = frame[0] << 8 | frame[1];
        if (len < 2 || !read_all(fd, frame + 2, len - 2))
            break;
        if (len >= HEADER_SIZE && frame[6] == SIP_SERVICE)
        {
            if (frame[25] == SIP_INVITE_IND || frame[25] == SIP_ANSWER_IND)
                deliver_session(frame, len);
            else if (frame[25] == SIP_BYE_IND)
                call_port((int)field_number(frame, len, FIELD_CALL_ID), 1);
            continue;
        }
        head[0] = len;
        head[1] = COPYDATA_UCS_MSG;
        memcpy(msg, head, 8);
        deliver(COPYDATA_UCS_MSG, msg, 8 + len);
    }
    free(msg);
    pthread_mutex_lock(&lock);
    if (sock == fd)
        sock = -1;
    pthread_mutex_unlock(&lock);
    close(fd);
    return NULL;
}

static void disconnect(void)
{
    pthread_mutex_lock(&lock);
    if (sock >= 0)
        shutdown(sock, SHUT_RDWR);
    sock = -1;
    memset(calls, 0, sizeof calls);
    pthread_mutex_unlock(&lock);
}

static int connect_server(void)
{
    struct sockaddr_in addr;
    struct timeval timeout = { CONNECT_TIMEOUT_S, 0 };
    pthread_t thread;
    int fd;

    memset(&addr, 0, sizeof addr);
    addr.sin_family = AF_INET;
    addr.sin_port = htons(UCS_PORT);
    if (inet_pton(AF_INET, server_ip, &addr.sin_addr) != 1)
        return 0;
    fd = socket(AF_INET, SOCK_STREAM, 0);
    if (fd < 0)
        return 0;
    setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &timeout, sizeof timeout);
    if (connect(fd, (struct sockaddr *)&addr, sizeof addr) != 0)
    {
        close(fd);
        return 0;
    }
    timeout.tv_sec = 0;
    setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &timeout, sizeof timeout);
    pthread_mutex_lock(&lock);
    sock = fd;
    pthread_mutex_unlock(&lock);
    if (pthread_create(&thread, NULL, receive_thread, (void *)(intptr_t)fd) != 0)
    {
        disconnect();
        close(fd);
        return 0;
    }
    pthread_detach(thread);
    return 1;
}

/* nCmd 2 starts the stack toward strServerIP (connects to its UC server), 1 stops it; more than
 * zero means done. */
int dllPtcStackManipulate(int nCmd, const char *strUserDefinedNIC, const char *strServerIP)
{
    struct in_addr addr;

    if (nCmd == STACK_START)
    {
        if (strServerIP == NULL || inet_pton(AF_INET, strServerIP, &addr) != 1)
            return 0;
        disconnect();
        snprintf(server_ip, sizeof server_ip, "%s", strServerIP);
        stack_running = connect_server();
        return stack_running;
    }
    if (nCmd == STACK_STOP)
    {
        disconnect();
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
    server.sin_port = htons(UCS_PORT);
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

/* REGISTER: the server may now hand this user's sessions to this stack. */
int dllPtcToUCSRegister(void)
{
    Frame f;

    frame_start(&f, SIP_REGISTER);
    frame_add32(&f, FIELD_KEY, (uint32_t)strtoul(from_key, NULL, 16));
    frame_add(&f, FIELD_IP, from_ip, strlen(from_ip));
    return frame_send(&f);
}

/* One whole frame as the client built it. */
int dllPtcToUCSSendMsgBin(const unsigned char *bData, int nSize)
{
    if (bData == NULL || nSize < 2 || (bData[0] << 8 | bData[1]) != nSize)
        return 0;
    return send_all(bData, nSize) ? nSize : 0;
}

/* One whole frame as hex text. */
int dllPtcToUCSSendMsgStr(const char *Data)
{
    unsigned char frame[MAX_FRAME];
    unsigned int byte;
    int n = 0;

    while (Data != NULL && Data[2 * n] != '\0' && Data[2 * n + 1] != '\0' && n < MAX_FRAME
           && sscanf(Data + 2 * n, "%2x", &byte) == 1)
        frame[n++] = (unsigned char)byte;
    return dllPtcToUCSSendMsgBin(frame, n);
}

/* INVITE to the user whose key is strToKey (8 hex digits): the local port the session is to use,
 * or -1 when it cannot be sent. */
int dllPtcInviteSession(int nAppType, const char *strToKey, const char *strData)
{
    Frame f;
    int port = free_port();

    if (port <= 0 || strToKey == NULL)
        return -1;
    frame_start(&f, SIP_INVITE);
    frame_add32(&f, FIELD_APP_TYPE, (uint32_t)nAppType);
    frame_add32(&f, FIELD_KEY, (uint32_t)strtoul(strToKey, NULL, 16));
    frame_add16(&f, FIELD_PORT, port);
    frame_add(&f, FIELD_DATA, strData != NULL ? strData : "", strData != NULL ? strlen(strData) : 0);
    return frame_send(&f) ? port : -1;
}

/* The answer to an INVITE this stack delivered: 0 when sent. */
int dllPtcInviteSessionAnswer(int nCallId, int nAppType, const char *strData)
{
    Frame f;
    int port = call_port(nCallId, 0);

    if (port <= 0)
        return -1;
    frame_start(&f, SIP_ANSWER);
    frame_add32(&f, FIELD_CALL_ID, (uint32_t)nCallId);
    frame_add32(&f, FIELD_APP_TYPE, (uint32_t)nAppType);
    frame_add16(&f, FIELD_PORT, port);
    frame_add(&f, FIELD_DATA, strData != NULL ? strData : "", strData != NULL ? strlen(strData) : 0);
    return frame_send(&f) ? 0 : -1;
}

/* BYE for a session: 0 when sent. */
int dllPtcDisconnectSession(int nCallId)
{
    Frame f;

    call_port(nCallId, 1);
    frame_start(&f, SIP_BYE);
    frame_add32(&f, FIELD_CALL_ID, (uint32_t)nCallId);
    return frame_send(&f) ? 0 : -1;
}

int dllPtcCloseDll(void)
{
    disconnect();
    stack_running = 0;
    server_ip[0] = from_key[0] = from_ip[0] = '\0';
    session_relay = 0;
    return 1;
}
