/* Stand-in for RensafenDll.dll, the device's soft-phone and CTI engine that logs in to the PBX
 * (call server) and places calls and SMS through it, built as libRensafenDll.so. It has the UCTI_*
 * calls the client makes. The engine keeps its folders, ring files and the callback it is given,
 * and writes a trace line for every call, as UDP datagrams to the address UCTI_SetOutPutInfo
 * names. It has no call server connection: a login is taken and then answered through the
 * callback as failed, and call, dial, DND and SMS requests fail with "not logged in", as the
 * device's engine does when no call server can be reached. UCTI_GetLastError gives the reason of
 * the last failure. Strings arrive as UTF-8 (Mono marshals CharSet.Auto so off Windows). */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <netinet/in.h>
#include <sys/socket.h>

#define UCTI_SUCCESS 0
#define UCTI_FAILED (-1)

/* Reasons UCTI_GetLastError gives. */
#define ERR_NONE 0
#define ERR_NOT_INITIALIZED 1
#define ERR_NOT_LOGGED_IN 2
#define ERR_INVALID_PARAMETER 3
#define ERR_NO_CALL_SERVER 4

/* Callback: main message 100 (common information), sub-message 1 (login result), param1 1 = ok. */
#define MAIN_IND_COMMONINFO 100
#define SUB_IND_LOGIN 1
#define RESULT_FAILED 0

typedef void (*UCTI_CallBackFunc)(uint32_t uiMainMsg, uint32_t uiSubMsg, uint32_t uiParam1,
                                  uint32_t uiParam2, uint32_t uiParam3, uint32_t uiDataSize,
                                  void *pbData);

static int last_error;
static int trace_fd = -1;
static UCTI_CallBackFunc callback;
static int initialized;
static char local_ip[INET_ADDRSTRLEN];
static unsigned char local_mac[6];
static int dll_type;
static char program_dir[1024], record_dir[1024], ring_dir[1024];
static char internal_ring[1024], external_ring[1024];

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

/* Requests that need the call server: none is logged in. */
static int needs_call_server(const char *call)
{
    return result(call, initialized ? ERR_NOT_LOGGED_IN : ERR_NOT_INITIALIZED);
}

static void keep(char *dest, size_t size, const char *value)
{
    snprintf(dest, size, "%s", value != NULL ? value : "");
}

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

int UCTI_Initialize(UCTI_CallBackFunc CallBack, const char *strLocalIP, const unsigned char *bMacAddr,
                    int iDllType)
{
    struct in_addr addr;

    if (CallBack == NULL || strLocalIP == NULL || inet_pton(AF_INET, strLocalIP, &addr) != 1)
        return result("UCTI_Initialize", ERR_INVALID_PARAMETER);
    callback = CallBack;
    keep(local_ip, sizeof local_ip, strLocalIP);
    if (bMacAddr != NULL)
        memcpy(local_mac, bMacAddr, sizeof local_mac);
    dll_type = iDllType;
    initialized = 1;
    trace("UCTI_Initialize %s %02x:%02x:%02x:%02x:%02x:%02x type %d", local_ip, local_mac[0],
          local_mac[1], local_mac[2], local_mac[3], local_mac[4], local_mac[5], dll_type);
    return result("UCTI_Initialize", ERR_NONE);
}

int UCTI_Terminate(void)
{
    if (!initialized)
        return result("UCTI_Terminate", ERR_NOT_INITIALIZED);
    initialized = 0;
    callback = NULL;
    return result("UCTI_Terminate", ERR_NONE);
}

/* The request is taken; the call server cannot be reached, so the login result that follows
 * through the callback is a failure. */
int UCTI_Login(const char *strCallServerIP, const char *strCallServerFireIP, const char *strUserId,
               const char *strUserPass, int iBridgeMode, int iSRTPMode, int iRelayMode,
               const char *strDesireNum)
{
    struct in_addr addr;

    if (!initialized)
        return result("UCTI_Login", ERR_NOT_INITIALIZED);
    if (strCallServerIP == NULL || inet_pton(AF_INET, strCallServerIP, &addr) != 1 || strUserId == NULL)
        return result("UCTI_Login", ERR_INVALID_PARAMETER);
    trace("UCTI_Login %s as %s: no call server connection", strCallServerIP, strUserId);
    callback(MAIN_IND_COMMONINFO, SUB_IND_LOGIN, RESULT_FAILED, ERR_NO_CALL_SERVER, 0, 0, NULL);
    return result("UCTI_Login", ERR_NONE);
}

int UCTI_Logout(void)
{
    return needs_call_server("UCTI_Logout");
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

int UCTI_MakeCall(const char *strNumber)
{
    trace("UCTI_MakeCall %s", strNumber != NULL ? strNumber : "");
    return needs_call_server("UCTI_MakeCall");
}

int UCTI_TransferCall(const char *strNumber)
{
    trace("UCTI_TransferCall %s", strNumber != NULL ? strNumber : "");
    return needs_call_server("UCTI_TransferCall");
}

int UCTI_SendEnblocDialDigits(const char *strNumber)
{
    trace("UCTI_SendEnblocDialDigits %s", strNumber != NULL ? strNumber : "");
    return needs_call_server("UCTI_SendEnblocDialDigits");
}

int UCTI_SetDND(int bDNDOn)
{
    trace("UCTI_SetDND %d", bDNDOn);
    return needs_call_server("UCTI_SetDND");
}

int UCTI_PressDigitButton(int iMode, unsigned char bDigit)
{
    trace("UCTI_PressDigitButton mode %d digit %d", iMode, bDigit);
    return needs_call_server("UCTI_PressDigitButton");
}

int UCTI_SendSMSRetrieveMsgReq(void)
{
    return needs_call_server("UCTI_SendSMSRetrieveMsgReq");
}

int UCTI_SendSMS(const char *strTargetNumber, const char *strSMSData)
{
    trace("UCTI_SendSMS to %s: %s", strTargetNumber != NULL ? strTargetNumber : "",
          strSMSData != NULL ? strSMSData : "");
    return needs_call_server("UCTI_SendSMS");
}
