/* Stand-in for RensafenDll.dll, the device's soft-phone and CTI engine that logs in to the PBX
 * (call server) and places calls and SMS through it, built as libRensafenDll.so. It has the UCTI_*
 * calls the client makes. The engine keeps its folders, ring files and the callback it is given,
 * and writes a trace line for every call, as UDP datagrams to the address UCTI_SetOutPutInfo
 * names. UCTI_GetLastError gives the reason of the last failure.
 *
 * UCTI_Login connects over TCP to the call server at the address it is given, port PBX_PORT (the
 * port the UC server stand-in's PBX, stubs/UCServer/Pbx.cs, listens on; its header gives the lines
 * both sides send). Requests go out from the caller's thread as they are made; a background thread
 * reads what the PBX reports (login result, call states, ring, results, DND and forward state, SMS,
 * conference rooms, group call members) and hands each to the client's callback, from that thread,
 * in the UCTI main/sub-message codes. The engine keeps the list of its calls (UCTI_CALL_INFO records
 * for message 200), its phone state (message 400) and the two LCD lines (message 600), computed from
 * what the PBX reported and the keys pressed. Strings arrive as UTF-8 (Mono marshals CharSet.Auto so
 * off Windows), and the structures the callback hands over are laid out as Mono marshals them there:
 * each char of a fixed array is one byte, read as UTF-8. */
#include <ifaddrs.h>
#include <net/if.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <netinet/in.h>
#include <sys/ioctl.h>
#include <sys/socket.h>
#include <sys/time.h>

#define UCTI_SUCCESS 0
#define UCTI_FAILED (-1)

#define PBX_PORT 5062
#define CONNECT_TIMEOUT_S 3

/* Reasons UCTI_GetLastError gives. */
#define ERR_NONE 0
#define ERR_NOT_INITIALIZED 1
#define ERR_NOT_LOGGED_IN 2
#define ERR_INVALID_PARAMETER 3
#define ERR_NO_CALL_SERVER 4

/* Callback main messages and their sub-messages (the client's Common.cs numbering). */
#define MAIN_IND_COMMONINFO 100
#define SUB_IND_LOGIN 1
#define SUB_IND_LOGOUT 2
#define SUB_IND_FORCED_LOGOUT 3
#define SUB_IND_ARRIVED_SMS 10
#define SUB_IND_FORWARD_INFO 25
#define SUB_IND_DND_INFO 26
#define SUB_IND_SMS_COUNT 31
#define MAIN_IND_CALLINFO 200
#define SUB_IND_CALL_NOTIFY 1
#define MAIN_IND_RINGINFO 300
#define SUB_RING_START 1
#define SUB_RING_STOP 2
#define MAIN_IND_MY_PHONE_STATE 400
#define SUB_IND_MY_PHONE_STATE 1
#define MAIN_IND_EXTEND_MSG 600
#define SUB_LCD_INFO 0
#define MAIN_IND_CONFROOM 800
#define SUB_CONFROOM_INFO 0
#define MAIN_IND_GROUPCALL 900
#define SUB_GROUPCALL_INFO 0
#define RESULT_FAILED 0
#define RESULT_OK 1

/* Phone states (message 400) and the UCTI call states and details. */
enum { PHONE_IDLE = 1, PHONE_DND = 2, PHONE_FWD = 3, PHONE_BUSY = 4 };
enum { CALL_IDLE = 0, CALL_DIALTONE = 1, CALL_RINGING = 2, CALL_RINGBACK = 3, CALL_CONNECTED = 4 };
enum { DETAIL_NONE = 0, DETAIL_BUSY = 2, DETAIL_HELD = 3, DETAIL_CONF = 4, DETAIL_DND = 5 };

/* Flexible keys (the client's _UCTI_DIGIT extended keys). */
enum { KEY_REDIAL = 99, KEY_CONF = 101, KEY_DND = 102, KEY_FLASH = 105, KEY_SPK = 110, KEY_HOLD = 111 };

#define MAX_CALLS 8             /* the client's call slots (eMaxCallCnt) */
#define MAX_GROUP_MEMBERS 32
#define NUMBER_SIZE 64

/* The records handed to the callback. */
typedef struct
{
    uint32_t uiCallID, uiCallType, uiCallStatus, uiCallDetailStatus;
    uint32_t uiCounterPartyNumSize;
    char chCounterPartyNum[32];
    uint32_t uiCoNumSize;
    char chCoNum[32];
} UCTI_CALL_INFO;

typedef struct
{
    uint32_t uiSenderLength;
    char chSender[32];
    uint32_t uiMessageLength;
    char chSMSMsg[255];
} UCTISMS;

typedef struct
{
    uint32_t uiConfRoomNoSize;
    char chConfRoomNo[50];
    uint32_t uiConfRoomCreatorSize;
    char chConfRoomCreator[100];
    uint32_t uiConfRoomStatus;
    uint32_t uiConfMemberCount;
} UCTI_CONFROOM_INFO;

typedef struct
{
    int32_t iGrpCallIndex, iMemberType, iDeviceStatus, iCallStatus;
    int32_t iNameSize;
    char strName[100];
    int32_t iNumberSize;
    char strNumber[100];
} GRPCALL_MEMBER_INFO;

_Static_assert(sizeof(UCTI_CALL_INFO) == 88 && sizeof(UCTISMS) == 296 && sizeof(UCTI_CONFROOM_INFO) == 168
               && sizeof(GRPCALL_MEMBER_INFO) == 224, "layouts as the client marshals them");

typedef void (*UCTI_CallBackFunc)(uint32_t uiMainMsg, uint32_t uiSubMsg, uint32_t uiParam1,
                                  uint32_t uiParam2, uint32_t uiParam3, uint32_t uiDataSize,
                                  void *pbData);

struct call
{
    int used;
    uint32_t id, type, status, detail;
    char party[NUMBER_SIZE], co[32];
};

/* Callbacks a PBX line gives, collected under the lock and made after it is released. */
#define MAX_EVENTS (MAX_CALLS + 4)
struct event
{
    uint32_t main, sub, p1, p2, p3, size;
    unsigned char data[MAX_CALLS * sizeof(UCTI_CALL_INFO)];
};
struct events
{
    int count;
    struct event list[MAX_EVENTS];
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int last_error;
static int trace_fd = -1;
static UCTI_CallBackFunc callback;
static int initialized;
static char local_ip[INET_ADDRSTRLEN];
static unsigned char local_mac[6];
static int dll_type;
static char program_dir[1024], record_dir[1024], ring_dir[1024];
static char internal_ring[1024], external_ring[1024];

/* The call server connection and what it reported. */
static int pbx_fd = -1;
static unsigned connection;     /* counts connections; a reader thread serves only its own */
static int logged_in, logout_asked;
static char my_number[NUMBER_SIZE];
static struct call calls[MAX_CALLS];
static int dnd_on, fwd_type, fwd_condition, held_calls, phone_state;
static char fwd_dest[NUMBER_SIZE];
static char group_members[MAX_GROUP_MEMBERS][NUMBER_SIZE];
static int group_count;
static char dialled_keys[33], last_dialled[NUMBER_SIZE];
static char lcd[2][96];

static void trace(const char *format, ...)
{
    char line[1024];
    va_list args;

    if (trace_fd < 0)
        return;
    va_start(args, format);
    vsnprintf(line, sizeof line, format, args);
    va_end(args);
    send(trace_fd, line, strlen(line), 0);
}

static int result(const char *call, int error)
{
    last_error = error;
    trace("%s: %s (error %d)", call, error == ERR_NONE ? "ok" : "failed", error);
    return error == ERR_NONE ? UCTI_SUCCESS : UCTI_FAILED;
}

static void keep(char *dest, size_t size, const char *value)
{
    snprintf(dest, size, "%s", value != NULL ? value : "");
}

static const char *text(const char *value)
{
    return value != NULL ? value : "";
}

/* Copies UTF-8 text into a fixed char array without cutting a character; gives the number of
 * chars the client reads from it (two for a character beyond 16 bits). */
static uint32_t put_text(char *dest, size_t size, const char *src)
{
    size_t n = strlen(src), i;
    uint32_t chars = 0;

    if (n > size)
    {
        n = size;
        while (n > 0 && ((unsigned char)src[n] & 0xC0) == 0x80)
            n--;
    }
    memset(dest, 0, size);
    memcpy(dest, src, n);
    for (i = 0; i < n; i++)
        if (((unsigned char)src[i] & 0xC0) != 0x80)
            chars += ((unsigned char)src[i] >= 0xF0) ? 2 : 1;
    return chars;
}

/* --- callbacks --- */

static struct event *add_event(struct events *ev, uint32_t main, uint32_t sub, uint32_t p1, uint32_t p2,
                               uint32_t p3, const void *data, size_t size)
{
    struct event *e;

    if (ev->count == MAX_EVENTS)
        return NULL;
    e = &ev->list[ev->count++];
    e->main = main;
    e->sub = sub;
    e->p1 = p1;
    e->p2 = p2;
    e->p3 = p3;
    if (size > sizeof e->data)
        size = sizeof e->data;
    e->size = (uint32_t)size;
    memset(e->data, 0, sizeof e->data);
    if (size > 0)
        memcpy(e->data, data, size);
    return e;
}

/* Called with the lock released; the payload is the event's own copy. */
static void fire(struct events *ev)
{
    UCTI_CallBackFunc to;
    int i;

    pthread_mutex_lock(&lock);
    to = callback;
    pthread_mutex_unlock(&lock);
    for (i = 0; to != NULL && i < ev->count; i++)
        to(ev->list[i].main, ev->list[i].sub, ev->list[i].p1, ev->list[i].p2, ev->list[i].p3,
           ev->list[i].size, ev->list[i].data);
    ev->count = 0;
}

static void lcd_line(struct events *ev, int line, const char *value)
{
    if (strcmp(lcd[line], value) == 0)
        return;
    keep(lcd[line], sizeof lcd[line], value);
    add_event(ev, MAIN_IND_EXTEND_MSG, SUB_LCD_INFO, (uint32_t)line, 0, 0, lcd[line], strlen(lcd[line]));
}

/* The phone state and the LCD lines follow the calls: the upper line names the latest call and its
 * state (or this station and its DND or forward), the lower one the keys pressed for it. */
static void update_phone(struct events *ev, const struct call *latest)
{
    static const char *states[] = { "IDLE", "DIALING", "RINGING", "RING BACK", "CONNECTED" };
    char upper[96];
    int state, i, busy = 0;

    for (i = 0; i < MAX_CALLS; i++)
        busy |= calls[i].used;
    state = busy ? PHONE_BUSY : dnd_on ? PHONE_DND : fwd_condition != 0 ? PHONE_FWD : PHONE_IDLE;
    if (state != phone_state)
    {
        phone_state = state;
        add_event(ev, MAIN_IND_MY_PHONE_STATE, SUB_IND_MY_PHONE_STATE, (uint32_t)state, 0, 0, "", 0);
    }
    if (latest != NULL && latest->status != CALL_IDLE)
        snprintf(upper, sizeof upper, "%s %s", latest->party,
                 latest->detail == DETAIL_BUSY ? "BUSY" : latest->detail == DETAIL_DND ? "DND"
                 : latest->detail == DETAIL_HELD ? "HELD" : latest->detail == DETAIL_CONF ? "CONFERENCE"
                 : states[latest->status <= CALL_CONNECTED ? latest->status : 0]);
    else if (!busy)
    {
        snprintf(upper, sizeof upper, "%s%s%s", my_number, dnd_on ? " DND" : "",
                 fwd_condition != 0 ? " FWD" : "");
        dialled_keys[0] = '\0';
    }
    else
        keep(upper, sizeof upper, lcd[0]);
    lcd_line(ev, 0, upper);
    lcd_line(ev, 1, dialled_keys);
}

/* Message 200: the engine's calls in slot order, the one just released included once more. */
static void report_calls(struct events *ev)
{
    UCTI_CALL_INFO list[MAX_CALLS];
    int i, n = 0;

    for (i = 0; i < MAX_CALLS; i++)
    {
        if (!calls[i].used)
            continue;
        memset(&list[n], 0, sizeof list[n]);
        list[n].uiCallID = calls[i].id;
        list[n].uiCallType = calls[i].type;
        list[n].uiCallStatus = calls[i].status;
        list[n].uiCallDetailStatus = calls[i].detail;
        list[n].uiCounterPartyNumSize = put_text(list[n].chCounterPartyNum, sizeof list[n].chCounterPartyNum,
                                                 calls[i].party);
        list[n].uiCoNumSize = put_text(list[n].chCoNum, sizeof list[n].chCoNum, calls[i].co);
        n++;
    }
    add_event(ev, MAIN_IND_CALLINFO, SUB_IND_CALL_NOTIFY, (uint32_t)n, 0, 0, list, n * sizeof list[0]);
    for (i = 0; i < MAX_CALLS; i++)
        if (calls[i].used && calls[i].status == CALL_IDLE)
            calls[i].used = 0;
}

/* --- the call server line --- */

static void unescape(char *s)
{
    char *out = s;

    while (*s != '\0')
    {
        if (s[0] == '%' && strncmp(s + 1, "25", 2) == 0)
            *out++ = '%', s += 3;
        else if (s[0] == '%' && strncmp(s + 1, "09", 2) == 0)
            *out++ = '\t', s += 3;
        else if (s[0] == '%' && strncmp(s + 1, "0D", 2) == 0)
            *out++ = '\r', s += 3;
        else if (s[0] == '%' && strncmp(s + 1, "0A", 2) == 0)
            *out++ = '\n', s += 3;
        else
            *out++ = *s++;
    }
    *out = '\0';
}

static int send_all(int fd, const char *data, size_t size)
{
    while (size > 0)
    {
        ssize_t n = send(fd, data, size, MSG_NOSIGNAL);
        if (n <= 0)
            return -1;
        data += n;
        size -= (size_t)n;
    }
    return 0;
}

/* Sends one line: the verb, then count fields (escaped). */
static int send_fields(int fd, const char *verb, int count, const char **fields)
{
    size_t size = strlen(verb) + 2, used;
    char *line;
    int i, status;

    for (i = 0; i < count; i++)
        size += 3 * strlen(text(fields[i])) + 1;
    line = malloc(size);
    if (line == NULL)
        return -1;
    used = (size_t)sprintf(line, "%s", verb);
    for (i = 0; i < count; i++)
    {
        const char *c;
        line[used++] = '\t';
        for (c = text(fields[i]); *c != '\0'; c++)
        {
            const char *escaped = *c == '%' ? "%25" : *c == '\t' ? "%09" : *c == '\r' ? "%0D"
                                  : *c == '\n' ? "%0A" : NULL;
            if (escaped != NULL)
                used += (size_t)sprintf(line + used, "%s", escaped);
            else
                line[used++] = *c;
        }
    }
    line[used++] = '\n';
    status = send_all(fd, line, used);
    free(line);
    return status;
}

/* A request to the call server: it needs a login; the outcome comes later through the callback. */
static int request_fields(const char *call, const char *verb, int count, const char **fields)
{
    int error;

    pthread_mutex_lock(&lock);
    if (!initialized)
        error = ERR_NOT_INITIALIZED;
    else if (!logged_in || pbx_fd < 0)
        error = ERR_NOT_LOGGED_IN;
    else
        error = send_fields(pbx_fd, verb, count, fields) == 0 ? ERR_NONE : ERR_NO_CALL_SERVER;
    pthread_mutex_unlock(&lock);
    return result(call, error);
}

static int request(const char *call, const char *verb, const char *field1, const char *field2, const char *field3)
{
    const char *fields[] = { field1, field2, field3 };
    int count = field3 != NULL ? 3 : field2 != NULL ? 2 : field1 != NULL ? 1 : 0;

    return request_fields(call, verb, count, fields);
}

static int result_sub(const char *verb)
{
    static const struct { const char *verb; int sub; } subs[] = {
        { "PASSWORD", 8 }, { "SMS", 9 }, { "FWD", 13 }, { "DND", 14 }, { "MAKE", 15 }, { "PICKUP", 16 },
        { "HOLD", 17 }, { "UNHOLD", 18 }, { "TRANSFER", 19 }, { "ANSWER", 20 }, { "HANGUP", 21 },
        { "CONFADD", 22 }, { "CONFREMOVE", 23 }, { "CONFDONE", 24 } };
    size_t i;

    for (i = 0; i < sizeof subs / sizeof subs[0]; i++)
        if (strcmp(subs[i].verb, verb) == 0)
            return subs[i].sub;
    return 0;
}

static uint32_t word(const char *value, const char **words, int count)
{
    int i;

    for (i = 0; i < count; i++)
        if (strcmp(value, words[i]) == 0)
            return (uint32_t)i;
    return 0;
}

static void call_line(struct events *ev, char **f, int n)
{
    static const char *states[] = { "IDLE", "DIAL", "RINGING", "RINGBACK", "TALK" };
    static const char *details[] = { "", "BLOCK", "BUSY", "HELD", "CONF", "DND" };
    struct call *c = NULL;
    uint32_t id = (uint32_t)strtoul(f[1], NULL, 10);
    int i, active = 0;

    if (n < 7)
        return;
    for (i = 0; i < MAX_CALLS && c == NULL; i++)
        if (calls[i].used && calls[i].id == id)
            c = &calls[i];
    for (i = 0; i < MAX_CALLS && c == NULL; i++)
        if (!calls[i].used)
            c = &calls[i];
    if (c == NULL)
        return;
    c->used = 1;
    c->id = id;
    c->type = strcmp(f[2], "CO") == 0 ? 1 : 0;
    c->status = word(f[3], states, 5);
    c->detail = word(f[4], details, 6);
    keep(c->party, sizeof c->party, f[5]);
    keep(c->co, sizeof c->co, f[6]);
    for (i = 0; i < MAX_CALLS; i++)
        active |= calls[i].used && calls[i].status != CALL_IDLE;
    if (!active)
        held_calls = 0;
    report_calls(ev);
    update_phone(ev, c);
}

static void group_line(struct events *ev, char **f, int n)
{
    static const char *states[] = { "RINGING", "REJECT", "TALK", "RELEASED" };
    GRPCALL_MEMBER_INFO g;
    int co, s;

    if (n < 5)
        return;
    memset(&g, 0, sizeof g);
    co = strcmp(f[2], "CO") == 0;
    g.iGrpCallIndex = atoi(f[1]);
    g.iMemberType = co ? 2 : 1;
    /* GROUPCALL_STATUS: station ringing/reject/answer/release 4..7, outside line 8..11. */
    s = (int)word(f[3], states, 4);
    g.iDeviceStatus = strcmp(f[3], "INVALID") == 0 ? 12 : strcmp(f[3], "END") == 0 ? 13
                      : strcmp(f[3], "CANCEL") == 0 ? 28 : (co ? 8 : 4) + s;
    g.iCallStatus = strcmp(f[3], "TALK") == 0 ? CALL_CONNECTED : strcmp(f[3], "RINGING") == 0 ? CALL_RINGBACK
                    : CALL_IDLE;
    g.iNumberSize = (int32_t)put_text(g.strNumber, sizeof g.strNumber, f[4]);
    add_event(ev, MAIN_IND_GROUPCALL, SUB_GROUPCALL_INFO, 0, 0, 0, &g, sizeof g);
}

/* One line from the call server, with the lock held. */
static void received(struct events *ev, char **f, int n)
{
    if (strcmp(f[0], "LOGIN") == 0 && n >= 3)
    {
        logged_in = atoi(f[1]) == RESULT_OK;
        if (logged_in)
        {
            keep(my_number, sizeof my_number, f[2]);
            add_event(ev, MAIN_IND_COMMONINFO, SUB_IND_LOGIN, RESULT_OK, 0, 0, my_number, strlen(my_number));
            update_phone(ev, NULL);
        }
        else
        {
            add_event(ev, MAIN_IND_COMMONINFO, SUB_IND_LOGIN, RESULT_FAILED, (uint32_t)atoi(f[2]), 0, "", 0);
            shutdown(pbx_fd, SHUT_RDWR);
        }
    }
    else if (strcmp(f[0], "LOGOUT") == 0)
    {
        logout_asked = 2;
        shutdown(pbx_fd, SHUT_RDWR);
    }
    else if (strcmp(f[0], "RESULT") == 0 && n >= 3)
    {
        int ok = atoi(f[2]) == 1;
        if (ok && strcmp(f[1], "HOLD") == 0)
            held_calls++;
        else if (ok && strcmp(f[1], "UNHOLD") == 0 && held_calls > 0)
            held_calls--;
        add_event(ev, MAIN_IND_COMMONINFO, (uint32_t)result_sub(f[1]), ok ? RESULT_OK : RESULT_FAILED, 0, 0, "", 0);
    }
    else if (strcmp(f[0], "CALL") == 0)
        call_line(ev, f, n);
    else if (strcmp(f[0], "RING") == 0 && n >= 2)
        add_event(ev, MAIN_IND_RINGINFO, atoi(f[1]) == 1 ? SUB_RING_START : SUB_RING_STOP,
                  n >= 3 && strcmp(f[2], "CO") == 0 ? 2 : 1, 0, 0, "", 0);
    else if (strcmp(f[0], "DND") == 0 && n >= 2)
    {
        dnd_on = atoi(f[1]) == 1;
        add_event(ev, MAIN_IND_COMMONINFO, SUB_IND_DND_INFO, (uint32_t)dnd_on, 0, 0, "", 0);
        update_phone(ev, NULL);
    }
    else if (strcmp(f[0], "FWD") == 0 && n >= 4)
    {
        fwd_type = atoi(f[1]);
        fwd_condition = atoi(f[2]);
        keep(fwd_dest, sizeof fwd_dest, f[3]);
        add_event(ev, MAIN_IND_COMMONINFO, SUB_IND_FORWARD_INFO, (uint32_t)fwd_type, (uint32_t)fwd_condition, 0,
                  fwd_dest, strlen(fwd_dest));
        update_phone(ev, NULL);
    }
    else if (strcmp(f[0], "SMS") == 0 && n >= 3)
    {
        UCTISMS sms;
        memset(&sms, 0, sizeof sms);
        sms.uiSenderLength = put_text(sms.chSender, sizeof sms.chSender, f[1]);
        sms.uiMessageLength = put_text(sms.chSMSMsg, sizeof sms.chSMSMsg, f[2]);
        add_event(ev, MAIN_IND_COMMONINFO, SUB_IND_ARRIVED_SMS, 0, 0, 0, &sms, sizeof sms);
    }
    else if (strcmp(f[0], "SMSCOUNT") == 0 && n >= 2)
        add_event(ev, MAIN_IND_COMMONINFO, SUB_IND_SMS_COUNT, (uint32_t)atoi(f[1]), 0, 0, "", 0);
    else if (strcmp(f[0], "ROOM") == 0 && n >= 5)
    {
        UCTI_CONFROOM_INFO room;
        memset(&room, 0, sizeof room);
        room.uiConfRoomNoSize = put_text(room.chConfRoomNo, sizeof room.chConfRoomNo, f[1]);
        room.uiConfRoomCreatorSize = put_text(room.chConfRoomCreator, sizeof room.chConfRoomCreator, f[2]);
        room.uiConfRoomStatus = (uint32_t)atoi(f[3]);
        room.uiConfMemberCount = (uint32_t)atoi(f[4]);
        add_event(ev, MAIN_IND_CONFROOM, SUB_CONFROOM_INFO, 0, 0, 0, &room, sizeof room);
    }
    else if (strcmp(f[0], "GROUP") == 0)
        group_line(ev, f, n);
}

struct reading
{
    int fd;
    unsigned connection;
};

/* Reads the call server's lines until the connection ends; a connection no longer current (a new
 * login, or UCTI_Terminate) is left without a word. */
static void *reader(void *arg)
{
    struct reading own = *(struct reading *)arg;
    struct events ev;
    char buffer[8192], *fields[64];
    size_t have = 0;
    int fd = own.fd, i;

    free(arg);
    ev.count = 0;
    for (;;)
    {
        char *start = buffer, *end;
        ssize_t got = recv(fd, buffer + have, sizeof buffer - 1 - have, 0);
        if (got <= 0)
            break;
        have += (size_t)got;
        buffer[have] = '\0';
        while ((end = strchr(start, '\n')) != NULL)
        {
            int n = 0;
            char *f = start;
            *end = '\0';
            while (n < 64)
            {
                char *tab = strchr(f, '\t');
                if (tab != NULL)
                    *tab = '\0';
                unescape(f);
                fields[n++] = f;
                if (tab == NULL)
                    break;
                f = tab + 1;
            }
            pthread_mutex_lock(&lock);
            if (own.connection == connection)
                received(&ev, fields, n);
            pthread_mutex_unlock(&lock);
            fire(&ev);
            start = end + 1;
        }
        have -= (size_t)(start - buffer);
        memmove(buffer, start, have);
        if (have == sizeof buffer - 1)
            have = 0;           /* a line longer than the buffer is dropped */
    }
    pthread_mutex_lock(&lock);
    if (own.connection == connection)
    {
        /* Calls end with the connection; a station logged in hears of the logout it asked for, or
         * of being put out (logged in elsewhere, or the call server gone). */
        for (i = 0; i < MAX_CALLS; i++)
            if (calls[i].used)
                calls[i].status = CALL_IDLE, calls[i].detail = DETAIL_NONE;
        if (phone_state == PHONE_BUSY)
            report_calls(&ev);
        if (logout_asked == 2)
            add_event(&ev, MAIN_IND_COMMONINFO, SUB_IND_LOGOUT, RESULT_OK, 0, 0, "", 0);
        else if (logged_in)
            add_event(&ev, MAIN_IND_COMMONINFO, SUB_IND_FORCED_LOGOUT, 0, 0, 0, "", 0);
        logged_in = 0;
        pbx_fd = -1;
    }
    pthread_mutex_unlock(&lock);
    close(fd);
    fire(&ev);
    return NULL;
}

/* Ends the current connection (with the lock held); its reader finds it no longer current and
 * closes it. */
static void disconnect(void)
{
    if (pbx_fd >= 0)
        shutdown(pbx_fd, SHUT_RDWR);
    pbx_fd = -1;
    connection++;
    logged_in = 0;
    memset(calls, 0, sizeof calls);
    phone_state = 0;
    held_calls = 0;
    lcd[0][0] = lcd[1][0] = '\0';
}

/* --- UCTI calls --- */

int UCTI_GetLastError(void)
{
    return last_error;
}

int UCTI_SetOutPutInfo(const char *strIPAddr, uint16_t usPort)
{
    struct sockaddr_in to;

    memset(&to, 0, sizeof to);
    to.sin_family = AF_INET;
    to.sin_port = htons(usPort);
    if (strIPAddr == NULL || inet_pton(AF_INET, strIPAddr, &to.sin_addr) != 1)
        return result("UCTI_SetOutPutInfo", ERR_INVALID_PARAMETER);
    if (trace_fd >= 0)
        close(trace_fd);
    trace_fd = socket(AF_INET, SOCK_DGRAM, 0);
    if (trace_fd >= 0 && connect(trace_fd, (struct sockaddr *)&to, sizeof to) != 0)
    {
        close(trace_fd);
        trace_fd = -1;
    }
    return result("UCTI_SetOutPutInfo", trace_fd >= 0 ? ERR_NONE : ERR_INVALID_PARAMETER);
}

/* The IPv4 network interfaces other than loopback, in the system's order. */
static int adapter(int index, struct ifaddrs **found, struct ifaddrs **all)
{
    struct ifaddrs *a;
    int n = 0;

    *found = NULL;
    if (getifaddrs(all) != 0)
        return 0;
    for (a = *all; a != NULL; a = a->ifa_next)
    {
        if (a->ifa_addr == NULL || a->ifa_addr->sa_family != AF_INET || (a->ifa_flags & IFF_LOOPBACK))
            continue;
        if (n++ == index)
            *found = a;
    }
    return n;
}

int UCTI_GetNetNicNum(void)
{
    struct ifaddrs *all = NULL, *found;
    int n = adapter(-1, &found, &all);

    if (all != NULL)
        freeifaddrs(all);
    result("UCTI_GetNetNicNum", ERR_NONE);
    return n;
}

int UCTI_GetAdapterInfo(int iIndex, char *strIPAddr, char *strAdapterName, unsigned char *bMacAddr)
{
    struct ifaddrs *all = NULL, *a;
    struct ifreq request;
    int fd, error = ERR_INVALID_PARAMETER;

    adapter(iIndex, &a, &all);
    if (a != NULL && strIPAddr != NULL && strAdapterName != NULL && bMacAddr != NULL)
    {
        inet_ntop(AF_INET, &((struct sockaddr_in *)a->ifa_addr)->sin_addr, strIPAddr, INET_ADDRSTRLEN);
        keep(strAdapterName, IFNAMSIZ, a->ifa_name);
        memset(bMacAddr, 0, 6);
        memset(&request, 0, sizeof request);
        keep(request.ifr_name, sizeof request.ifr_name, a->ifa_name);
        fd = socket(AF_INET, SOCK_DGRAM, 0);
        if (fd >= 0 && ioctl(fd, SIOCGIFHWADDR, &request) == 0)
            memcpy(bMacAddr, request.ifr_hwaddr.sa_data, 6);
        if (fd >= 0)
            close(fd);
        error = ERR_NONE;
    }
    if (all != NULL)
        freeifaddrs(all);
    return result("UCTI_GetAdapterInfo", error);
}

int UCTI_Initialize(UCTI_CallBackFunc CallBack, const char *strLocalIP, const unsigned char *bMacAddr,
                    int iDllType)
{
    struct in_addr addr;

    if (CallBack == NULL || strLocalIP == NULL || inet_pton(AF_INET, strLocalIP, &addr) != 1)
        return result("UCTI_Initialize", ERR_INVALID_PARAMETER);
    pthread_mutex_lock(&lock);
    callback = CallBack;
    keep(local_ip, sizeof local_ip, strLocalIP);
    if (bMacAddr != NULL)
        memcpy(local_mac, bMacAddr, sizeof local_mac);
    dll_type = iDllType;
    initialized = 1;
    pthread_mutex_unlock(&lock);
    trace("UCTI_Initialize %s %02x:%02x:%02x:%02x:%02x:%02x type %d", local_ip, local_mac[0],
          local_mac[1], local_mac[2], local_mac[3], local_mac[4], local_mac[5], dll_type);
    return result("UCTI_Initialize", ERR_NONE);
}

int UCTI_Terminate(void)
{
    int was;

    pthread_mutex_lock(&lock);
    was = initialized;
    if (was)
    {
        disconnect();
        initialized = 0;
        callback = NULL;
    }
    pthread_mutex_unlock(&lock);
    return result("UCTI_Terminate", was ? ERR_NONE : ERR_NOT_INITIALIZED);
}

/* Connects to the call server and asks for the station; the result comes through the callback. */
int UCTI_Login(const char *strCallServerIP, const char *strCallServerFireIP, const char *strUserId,
               const char *strUserPass, int iBridgeMode, int iSRTPMode, int iRelayMode,
               const char *strDesireNum)
{
    struct sockaddr_in to;
    struct timeval timeout = { CONNECT_TIMEOUT_S, 0 };
    const char *fields[3];
    struct reading *reading = malloc(sizeof *reading);
    pthread_t thread;
    UCTI_CallBackFunc to_call;
    int fd, error = ERR_NONE;

    memset(&to, 0, sizeof to);
    to.sin_family = AF_INET;
    to.sin_port = htons(PBX_PORT);
    pthread_mutex_lock(&lock);
    to_call = callback;
    if (!initialized)
        error = ERR_NOT_INITIALIZED;
    else if (strCallServerIP == NULL || inet_pton(AF_INET, strCallServerIP, &to.sin_addr) != 1 || strUserId == NULL)
        error = ERR_INVALID_PARAMETER;
    pthread_mutex_unlock(&lock);
    if (error != ERR_NONE || reading == NULL)
    {
        free(reading);
        return result("UCTI_Login", error != ERR_NONE ? error : ERR_NO_CALL_SERVER);
    }
    trace("UCTI_Login %s as %s (bridge %d, SRTP %d, relay %d, firewall %s)", strCallServerIP, strUserId,
          iBridgeMode, iSRTPMode, iRelayMode, text(strCallServerFireIP));

    fd = socket(AF_INET, SOCK_STREAM, 0);
    if (fd >= 0)
        setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &timeout, sizeof timeout);
    if (fd < 0 || connect(fd, (struct sockaddr *)&to, sizeof to) != 0)
    {
        /* The request is taken; with no call server to reach the login fails through the callback. */
        if (fd >= 0)
            close(fd);
        free(reading);
        trace("UCTI_Login: no call server at %s:%d", strCallServerIP, PBX_PORT);
        to_call(MAIN_IND_COMMONINFO, SUB_IND_LOGIN, RESULT_FAILED, ERR_NO_CALL_SERVER, 0, 0, "");
        return result("UCTI_Login", ERR_NONE);
    }
    fields[0] = strUserId;
    fields[1] = text(strUserPass);
    fields[2] = text(strDesireNum);
    pthread_mutex_lock(&lock);
    disconnect();
    reading->fd = fd;
    reading->connection = connection;
    logout_asked = 0;
    if (send_fields(fd, "LOGIN", 3, fields) != 0 || pthread_create(&thread, NULL, reader, reading) != 0)
    {
        close(fd);
        free(reading);
        error = ERR_NO_CALL_SERVER;
    }
    else
    {
        pthread_detach(thread);
        pbx_fd = fd;
    }
    pthread_mutex_unlock(&lock);
    return result("UCTI_Login", error);
}

int UCTI_Logout(void)
{
    int status = request("UCTI_Logout", "LOGOUT", NULL, NULL, NULL);

    if (status == UCTI_SUCCESS)
    {
        pthread_mutex_lock(&lock);
        logout_asked = 1;
        pthread_mutex_unlock(&lock);
    }
    return status;
}

int UCTI_SetDirectoryInfo(const char *strPgmFileDir, const char *strRcdFileDir, const char *strRingFileDir)
{
    keep(program_dir, sizeof program_dir, strPgmFileDir);
    keep(record_dir, sizeof record_dir, strRcdFileDir);
    keep(ring_dir, sizeof ring_dir, strRingFileDir);
    trace("UCTI_SetDirectoryInfo %s | %s | %s", program_dir, record_dir, ring_dir);
    return result("UCTI_SetDirectoryInfo", ERR_NONE);
}

int UCTI_SetRingFileInfo(const char *strIntRingFile, const char *strExtRingFile)
{
    keep(internal_ring, sizeof internal_ring, strIntRingFile);
    keep(external_ring, sizeof external_ring, strExtRingFile);
    trace("UCTI_SetRingFileInfo %s | %s", internal_ring, external_ring);
    return result("UCTI_SetRingFileInfo", ERR_NONE);
}

/* A number to dial: the lower LCD line shows it, and REDIAL dials it again. */
static int dial(const char *call, const char *verb, const char *number)
{
    struct events ev = { 0 };
    int status;

    trace("%s %s", call, text(number));
    if (number == NULL || number[0] == '\0')
        return result(call, ERR_INVALID_PARAMETER);
    status = request(call, verb, number, NULL, NULL);
    if (status == UCTI_SUCCESS)
    {
        pthread_mutex_lock(&lock);
        keep(last_dialled, sizeof last_dialled, number);
        keep(dialled_keys, sizeof dialled_keys, number);
        lcd_line(&ev, 1, dialled_keys);
        pthread_mutex_unlock(&lock);
        fire(&ev);
    }
    return status;
}

int UCTI_MakeCall(const char *strNumber)
{
    return dial("UCTI_MakeCall", "MAKE", strNumber);
}

int UCTI_AnswerCall(void)
{
    return request("UCTI_AnswerCall", "ANSWER", NULL, NULL, NULL);
}

int UCTI_HangupCall(void)
{
    return request("UCTI_HangupCall", "HANGUP", NULL, NULL, NULL);
}

int UCTI_TransferCall(const char *strNumber)
{
    trace("UCTI_TransferCall %s", text(strNumber));
    if (strNumber == NULL || strNumber[0] == '\0')
        return result("UCTI_TransferCall", ERR_INVALID_PARAMETER);
    return request("UCTI_TransferCall", "TRANSFER", strNumber, NULL, NULL);
}

int UCTI_HoldCall(void)
{
    return request("UCTI_HoldCall", "HOLD", NULL, NULL, NULL);
}

int UCTI_UnHoldCall(void)
{
    return request("UCTI_UnHoldCall", "UNHOLD", NULL, NULL, NULL);
}

/* An empty number picks up any call ringing at another station. */
int UCTI_PickupCall(const char *strNumber)
{
    trace("UCTI_PickupCall %s", text(strNumber));
    return request("UCTI_PickupCall", "PICKUP", text(strNumber), NULL, NULL);
}

/* En bloc dialling: the whole number at once, a station, a conference room (and its password) or
 * an outside line. */
int UCTI_SendEnblocDialDigits(const char *strNumber)
{
    return dial("UCTI_SendEnblocDialDigits", "MAKE", strNumber);
}

/* A key: shown on the lower LCD line; during a call a tone to the far end, without one an overlap
 * key the PBX collects into a number (iMode 0 en bloc, 1 overlap). */
int UCTI_PressDigitButton(int iMode, unsigned char bDigit)
{
    struct events ev = { 0 };
    char digit[2] = { (char)bDigit, '\0' }, mode[12];
    size_t used;
    int status;

    trace("UCTI_PressDigitButton mode %d digit %d", iMode, bDigit);
    if (!((bDigit >= '0' && bDigit <= '9') || bDigit == '*' || bDigit == '#'))
        return result("UCTI_PressDigitButton", ERR_INVALID_PARAMETER);
    snprintf(mode, sizeof mode, "%d", iMode);
    status = request("UCTI_PressDigitButton", "DIGIT", mode, digit, NULL);
    if (status == UCTI_SUCCESS)
    {
        pthread_mutex_lock(&lock);
        used = strlen(dialled_keys);
        if (used + 1 >= sizeof dialled_keys)
            memmove(dialled_keys, dialled_keys + 1, used--);
        dialled_keys[used] = digit[0];
        dialled_keys[used + 1] = '\0';
        lcd_line(&ev, 1, dialled_keys);
        pthread_mutex_unlock(&lock);
        fire(&ev);
    }
    return status;
}

static int ringing_only(void)
{
    int i, ringing = 0, other = 0;

    pthread_mutex_lock(&lock);
    for (i = 0; i < MAX_CALLS; i++)
        if (calls[i].used)
        {
            ringing |= calls[i].status == CALL_RINGING;
            other |= calls[i].status != CALL_RINGING;
        }
    pthread_mutex_unlock(&lock);
    return ringing && !other;
}

/* The speaker key answers a ringing call, else ends the current one. */
int UCTI_PressSpeakerButton(void)
{
    return ringing_only() ? request("UCTI_PressSpeakerButton", "ANSWER", NULL, NULL, NULL)
                          : request("UCTI_PressSpeakerButton", "HANGUP", NULL, NULL, NULL);
}

/* The phone's fixed keys that act on their own; the others (volume, mute, program, ...) are taken
 * and need nothing from the call server. */
int UCTI_ProcessFlexBtnEvent(unsigned char bKeyValue)
{
    char number[NUMBER_SIZE], on[2];
    int held;

    trace("UCTI_ProcessFlexBtnEvent %d", bKeyValue);
    pthread_mutex_lock(&lock);
    keep(number, sizeof number, last_dialled);
    on[0] = dnd_on ? '0' : '1';
    on[1] = '\0';
    held = held_calls;
    pthread_mutex_unlock(&lock);
    switch (bKeyValue)
    {
    case KEY_REDIAL:
        return dial("UCTI_ProcessFlexBtnEvent", "MAKE", number);
    case KEY_DND:
        return request("UCTI_ProcessFlexBtnEvent", "DND", on, NULL, NULL);
    case KEY_HOLD:
        return request("UCTI_ProcessFlexBtnEvent", held > 0 ? "UNHOLD" : "HOLD", NULL, NULL, NULL);
    case KEY_CONF:
        return request("UCTI_ProcessFlexBtnEvent", "CONFDONE", NULL, NULL, NULL);
    case KEY_SPK:
        return UCTI_PressSpeakerButton();
    case KEY_FLASH:
        return request("UCTI_ProcessFlexBtnEvent", "HANGUP", NULL, NULL, NULL);
    default:
        return result("UCTI_ProcessFlexBtnEvent", initialized ? ERR_NONE : ERR_NOT_INITIALIZED);
    }
}

/* iJoinOption 0 joins the new party as soon as it answers; 1 waits for ...Complete. */
int UCTI_AddNewForConferenceCall(const char *strNumber, int iJoinOption)
{
    trace("UCTI_AddNewForConferenceCall %s join %d", text(strNumber), iJoinOption);
    if (strNumber == NULL || strNumber[0] == '\0')
        return result("UCTI_AddNewForConferenceCall", ERR_INVALID_PARAMETER);
    return request("UCTI_AddNewForConferenceCall", "CONFADD", strNumber, iJoinOption == 0 ? "1" : "0", NULL);
}

int UCTI_AddNewForConferenceCallComplete(void)
{
    return request("UCTI_AddNewForConferenceCallComplete", "CONFDONE", NULL, NULL, NULL);
}

int UCTI_RemoveMemberFromConf(int nCallType, const char *strNumber, const char *strCoNum)
{
    trace("UCTI_RemoveMemberFromConf type %d %s line %s", nCallType, text(strNumber), text(strCoNum));
    return request("UCTI_RemoveMemberFromConf", "CONFREMOVE", text(strNumber), NULL, NULL);
}

/* iFwdCondition 0 clears forwarding; the access code is the device's own and stays here. */
int UCTI_SetCallForward(int iFwdType, int iFwdCondition, const char *strData, const char *strAccessCode)
{
    char type[12], condition[12];

    trace("UCTI_SetCallForward type %d condition %d to %s (access %s)", iFwdType, iFwdCondition,
          text(strData), text(strAccessCode));
    snprintf(type, sizeof type, "%d", iFwdType);
    snprintf(condition, sizeof condition, "%d", iFwdCondition);
    return request("UCTI_SetCallForward", "FWD", type, condition, text(strData));
}

/* The forward state as the call server last reported it. */
int UCTI_GetCallForwardInfo(int *piFwdType, int *piFwdCondition, char *strData, int *piDataSize)
{
    if (piFwdType == NULL || piFwdCondition == NULL || strData == NULL || piDataSize == NULL)
        return result("UCTI_GetCallForwardInfo", ERR_INVALID_PARAMETER);
    pthread_mutex_lock(&lock);
    *piFwdType = fwd_type;
    *piFwdCondition = fwd_condition;
    strcpy(strData, fwd_dest);
    *piDataSize = (int)strlen(fwd_dest);
    pthread_mutex_unlock(&lock);
    return result("UCTI_GetCallForwardInfo", logged_in ? ERR_NONE : ERR_NOT_LOGGED_IN);
}

int UCTI_SetDND(int bDNDOn)
{
    trace("UCTI_SetDND %d", bDNDOn);
    return request("UCTI_SetDND", "DND", bDNDOn ? "1" : "0", NULL, NULL);
}

int UCTI_GetDNDInfo(int *piDNDOn)
{
    if (piDNDOn == NULL)
        return result("UCTI_GetDNDInfo", ERR_INVALID_PARAMETER);
    pthread_mutex_lock(&lock);
    *piDNDOn = dnd_on;
    pthread_mutex_unlock(&lock);
    return result("UCTI_GetDNDInfo", logged_in ? ERR_NONE : ERR_NOT_LOGGED_IN);
}

/* Asks for the SMS the call server keeps for this station; they arrive as received SMS. */
int UCTI_SendSMSRetrieveMsgReq(void)
{
    return request("UCTI_SendSMSRetrieveMsgReq", "SMSGET", NULL, NULL, NULL);
}

int UCTI_SendSMS(const char *strTargetNumber, const char *strSMSData)
{
    trace("UCTI_SendSMS to %s: %s", text(strTargetNumber), text(strSMSData));
    if (strTargetNumber == NULL || strTargetNumber[0] == '\0' || strSMSData == NULL || strSMSData[0] == '\0')
        return result("UCTI_SendSMS", ERR_INVALID_PARAMETER);
    return request("UCTI_SendSMS", "SMS", strTargetNumber, strSMSData, NULL);
}

int UCTI_ChangeCallServerLoginPassword(const char *strCurUserId, const char *strCurPW, const char *strNewPW)
{
    trace("UCTI_ChangeCallServerLoginPassword %s", text(strCurUserId));
    return request("UCTI_ChangeCallServerLoginPassword", "PASSWORD", text(strCurPW), text(strNewPW), NULL);
}

/* The conference rooms arrive one by one as message 800. */
int UCTI_GetConfRoomInfo(void)
{
    return request("UCTI_GetConfRoomInfo", "ROOMS", NULL, NULL, NULL);
}

/* The group call's members are kept here by index until a group call or push-to-talk starts. */
int UCTI_AddGroupCallMember(int iIndex, const char *strTelNumber)
{
    trace("UCTI_AddGroupCallMember %d %s", iIndex, text(strTelNumber));
    if (iIndex < 0 || iIndex >= MAX_GROUP_MEMBERS || strTelNumber == NULL)
        return result("UCTI_AddGroupCallMember", ERR_INVALID_PARAMETER);
    pthread_mutex_lock(&lock);
    keep(group_members[iIndex], sizeof group_members[iIndex], strTelNumber);
    if (group_count < iIndex + 1)
        group_count = iIndex + 1;
    pthread_mutex_unlock(&lock);
    return result("UCTI_AddGroupCallMember", initialized ? ERR_NONE : ERR_NOT_INITIALIZED);
}

/* Calls one more member (index as above) into the group call running. */
int UCTI_AddGroupCallMemberToCurrentGroupCall(int iIndex, const char *strTelNumber)
{
    char index[12];

    if (UCTI_AddGroupCallMember(iIndex, strTelNumber) != UCTI_SUCCESS)
        return UCTI_FAILED;
    snprintf(index, sizeof index, "%d", iIndex + 1);
    return request("UCTI_AddGroupCallMemberToCurrentGroupCall", "GROUPADD", index, strTelNumber, NULL);
}

int UCTI_DeleteAllGroupCallMember(void)
{
    pthread_mutex_lock(&lock);
    memset(group_members, 0, sizeof group_members);
    group_count = 0;
    pthread_mutex_unlock(&lock);
    return result("UCTI_DeleteAllGroupCallMember", ERR_NONE);
}

/* The members go by their index + 1, which the PBX's reports on them carry. */
static int start_group(const char *call, const char *kind)
{
    const char *fields[MAX_GROUP_MEMBERS + 1];
    char members[MAX_GROUP_MEMBERS][NUMBER_SIZE];
    int i, count;

    pthread_mutex_lock(&lock);
    count = group_count;
    memcpy(members, group_members, sizeof members);
    pthread_mutex_unlock(&lock);
    if (count == 0)
        return result(call, ERR_INVALID_PARAMETER);
    fields[0] = kind;
    for (i = 0; i < count; i++)
        fields[i + 1] = members[i];
    return request_fields(call, "GROUP", count + 1, fields);
}

int UCTI_StartConfGroupCall(void)
{
    return start_group("UCTI_StartConfGroupCall", "CONF");
}

int UCTI_StartPushToTalk(void)
{
    return start_group("UCTI_StartPushToTalk", "PAGE");
}
