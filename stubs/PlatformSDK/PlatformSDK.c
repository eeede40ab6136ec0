/*
 * Stand-in for PlatformSDK.dll, the recording server SDK's native client library, which cannot be
 * had here, and for the recording servers, cameras and video renderer behind it.
 *
 * Built into libPlatformSDK.so, which Mono loads for DllImport("PlatformSDK.dll"). Only the
 * functions the samples and their tests call are exported. Struct layouts are copied field for
 * field from PlatformSDK.cs: 4-byte packing for every struct but TLoginInfo, strings as single-byte
 * char arrays or char pointers, bool as a 4-byte int.
 *
 * A server is a text file named after its IP ("127.0.0.1.txt", its records described at its top),
 * found in the folders of PLATFORMSDK_SERVERS (':'-separated), else in servers/ beside this
 * library. It is read at its first login and then kept for the process, so manual recordings
 * stay. Channels generate their frames (a picture of the camera and the frame time) on a thread
 * each and hand them to the callbacks; display windows are accepted and not drawn into. PTZ
 * calls are sent over HTTP to the camera's IP and port of the data file.
 */
#define _GNU_SOURCE
#include <arpa/inet.h>
#include <dlfcn.h>
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>
#include <jpeglib.h>

#define EXPORT __attribute__((visibility("default")))

#define S_OK                        0
#define E_FAIL                      0xFFFFFFFFu
#define E_INVALID_HANDLE            0x80000001u
#define E_INVALID_ARG               0x80000003u
#define E_TUNNEL_CREATE_FAIL        0x80700104u
#define E_SEND_MESSAGE_FAIL         0x80700108u
#define E_EVENT_SERVER_NOT_LOGIN    0x80700111u
#define E_QUERY_SERVER_NOT_LOGIN    0x80700112u
#define E_CONFIG_SERVER_NOT_LOGIN   0x80700115u
#define E_EMPTY_USERNAME            0x80700116u
#define E_EMPTY_PASSWORD            0x80700117u

/* Seconds a non-blocking login takes to bring up its config, event and query servers. */
#define NON_BLOCKING_LOGIN_SECONDS  2
#define FRAME_WIDTH                 160
#define FRAME_HEIGHT                120
#define FRAME_INTERVAL_US           200000
#define MAX_SPEED                   64.0f

typedef void (*StatusCB)(void *);
typedef void (*DeviceStatusCB)(void *, int, void *);
typedef void (*RawCB)(void *, void *, uint32_t, int, int, uint32_t, uint32_t);

/* ---- PlatformSDK.cs structs ---- */
typedef struct {
    char IP[129]; char userName[65]; char password[129]; int port; void *pfMessCB; void *context;
    uint32_t timeoutSeconds; int blockLogin; uint32_t heartBeatLostRetryTimes;
    uint32_t heartbeatPeriodSeconds; uint32_t VAST2WebSocketPort; int useSSL;
} TLoginInfo;

#pragma pack(push, 4)
typedef struct { uint32_t timeoutMillisecond; char *stationID; } TDeviceListRequest;
typedef struct { void *pDeviceList; int deviceNum; } TDeviceDetailListResponse;
typedef struct {
    uint32_t deviceType; char deviceID[41]; char refName[195]; char IP[129]; uint32_t port;
    int DINum; int DONum; char firmwareVersion[33]; char mac[13]; char modelName[129];
    int fisheyeCapability; int ptzCapability; int streamNum; int supportPTZ;
} TDeviceDetailInfo;
typedef struct { char deviceID[41]; char refName[195]; char locationID[65]; } TRecordingDeviceInfo;
typedef struct { void *deviceList; uint32_t deviceNum; } TRecordingDeviceList;
typedef struct { uint32_t timeoutMillisecond; char locationID[65]; uint32_t utcStartTimeSeconds; uint32_t utcEndTimeSeconds; } TRecordingReqInfo;
typedef struct { char date[17]; int dayLightSavingSecond; } TRecordingDate;
typedef struct { uint32_t dateNum; void *dateList; } TRecordingDateList;
typedef struct {
    uint32_t startSecond, startMilSec; int startDayLightSavingSecond, startTimeZoneSecond;
    uint32_t endSecond, endMilSec; int endDayLightSavingSecond, endTimeZoneSecond;
} TTimeInterval;
typedef struct { TTimeInterval tServerTime, tCameraTime; } TRecordingTime;
typedef struct { void *timeList; uint32_t timeNum; } TRecordingTimeList;
typedef struct { uint32_t timeoutMillisecond; char *stationID; } TRecordingGroupReqInfo;
typedef struct {
    uint32_t groupID; char groupName[97]; void *pathList; uint32_t pathNum; void *deviceList;
    uint32_t deviceNum; int enableTimeBaseCycle; uint32_t reserveCycleMinute;
} TRecordingGroup;
typedef struct { void *groupList; uint32_t groupNum; } TRecordingGroupList;
typedef struct {
    char path[385]; int bConnected; uint32_t reserveSpace; uint32_t type; char hostDomain[129];
    char hostUsername[65]; char hostPassword[129];
} TRecordingGroupPathInfo;
typedef struct {
    char deviceID[41]; char refName[195]; char locationID[65]; uint32_t streamIndex;
    uint32_t preEventSecond, postEventSecond; int enableTimeShift, enableSeamless, enableKeyFrameOnly;
} TRecordingGroupDeviceInfo;
typedef struct { uint32_t eRecAction; uint32_t timeoutMillisecond; void *deviceList; uint32_t deviceNum; } TManualRecordingRequest;
typedef struct { char *deviceID; uint32_t groupID; } TManualRecordingRequestDevice;
typedef struct { char szPresetName[41]; } TSDKPreset;
typedef struct { uint32_t dwPresetNum; void *ptPresetList; } TSDKPresetList;
typedef struct { char cameraID[41]; uint32_t channelIndex, streamIndex, PTZType, command; int speed; } TPTZRequest;
typedef struct { char cameraID[41]; uint32_t channelIndex, streamIndex; int speed, x, y; } TContinuousPTZRequest;
typedef struct { uint32_t startTime, endTime, maxRecords; } TQueryAlarmRequest;
typedef struct { uint32_t startTime, endTime, maxRecords, logType; } TQueryNVRLogRequest;
typedef struct { void *content; uint32_t contentLen; } TContent;
typedef struct {
    char deviceID[41]; char time[32]; char args[65]; uint32_t deviceType, eventType;
    unsigned char init, trigger; int index;
} TEventInfo;
typedef struct { void *pEventList; uint32_t eventNum; void *rawContent; uint32_t rawContentLen; void *context; } TEventListInfo;
typedef struct {
    char serverIP[129]; char serverUserName[65]; char serverPassword[129]; int serverPort;
    void *hDisplayWindow; uint32_t streamSource; char substationPath[281]; char cameraID[41];
    char cameraRefName[195]; short streamIndex; uint32_t startTime, endTime; void *context;
    StatusCB pfStreamDataCB; void *pfYV12DataCB; void *pfPCMDataCB; StatusCB pfVideoDecodeCB;
    StatusCB pfStreamStatusCB;
    uint32_t decodeType, streamMode, timeType, playDirection, streamInitStatus, timeKind, capVersion;
    int useSSL; uint32_t videoDisplayMode, playbackMode, rateLimit, iFrameOnlyInterval;
    RawCB pfRawDataCB; uint32_t rawDataFormat;
} TStreamInfo;
typedef struct { void *hDisplayWindow; char *filePath; uint32_t hardwareAcceleration; } TLocalFileInfo;
typedef struct { void *hChannel; uint32_t status; void *context; } TStreamStatusInfo;
typedef struct {
    void *hChannel; int width, height; uint32_t frameLocalTimeSecond, frameLocalTimeMilSec;
    void *context; uint32_t frameUTCTimeSecond, frameUTCTimeMilSec, codecType, bitRate, frameSize;
    int dummyPacket;
} TStreamDataInfo;
typedef struct { void *hChannel; void *pBuffer; int bufSize, height, width; uint32_t frameSecond, frameMilSec; void *context; } TVideoDecodeInfo;
typedef struct { char *pszOutputDir; char *pszFileName; } TChannelSnapshotInfo;
typedef struct { void *pBuffer; int bufSize, height, width; } TSnapshotRawInfo;
typedef struct { uint32_t startTime, endTime; void *statusCB; void *statusContext; uint32_t timeKind, startTimeMilSec, endTimeMilSec; } TSDKSyncPlaybackOption;
typedef struct { uint32_t startTime, endTime, ePlayDirection, startTimeMilisec, endTimeMilisec; } TPlaybackOption;
typedef struct { uint32_t dwChannelNum; void **ptChannelList; } TSDKChannelList;
#pragma pack(pop)

enum { DEVICE_STATION = 3, EVENT_DO = 2, STREAM_OK = 0, STREAM_STOPPED = 3, CODEC_JPEG = 0, CODEC_DUMMY = 5 };
enum { ONE_SNAPSHOT = 1, PLAYBACK_SYNCHRONOUS = 2, INIT_PAUSE = 1, BACKWARD = 1 };
enum { LIVE, PLAYBACK, LOCAL_FILE };

/* ---- server data ---- */
typedef struct {
    uint32_t type; char id[41], ref[195], ip[129]; uint32_t port; char model[129], fw[33], mac[13];
    int di, dout, fisheye, ptz, streams; char loc[65]; int doState[32];
} Device;
typedef struct { char loc[65]; uint32_t start, end; } Recording;
typedef struct { uint32_t id; char name[97]; int cycle; uint32_t reserve; } Group;
typedef struct { uint32_t group; TRecordingGroupPathInfo info; } Path;
typedef struct {
    uint32_t group; char dev[41]; uint32_t stream, pre, post; int timeShift, seamless, keyOnly;
    uint32_t recordingSince;
} Member;
typedef struct { char cam[41], name[41]; int pan, tilt, zoom; } Preset;
typedef struct { uint32_t time, type; char text[32]; } Entry;
typedef struct { char id[129]; int deleted; } AbnormalEvent;

#define LIST(T, name, cap) T name[cap]; int name##Num
typedef struct Server {
    struct Server *next; char ip[129]; int tz, dst;
    LIST(Device, devs, 64); LIST(Recording, recs, 512); LIST(Group, groups, 16); LIST(Path, paths, 32);
    LIST(Member, members, 64); LIST(Preset, presets, 64); LIST(Entry, alarms, 4096);
    LIST(Entry, logs, 1024); LIST(AbnormalEvent, abnormal, 64);
} Server;

typedef struct Session {
    struct Session *next; Server *srv; time_t ready; StatusCB eventCB; void *eventCtx;
    DeviceStatusCB statusCB; void *statusCtx;
} Session;

struct SyncGroup;
typedef struct Channel {
    struct Channel *next; int kind, deleted, paused, waiting, ended, announce, snapshotTaken;
    Server *srv; char loc[65]; uint32_t seed; TStreamInfo info;
    uint32_t start, end; double base, since; float speed; uint32_t dir; struct SyncGroup *group;
    unsigned char rgb[FRAME_WIDTH * FRAME_HEIGHT * 3]; int haveFrame;
} Channel;

typedef struct SyncGroup { struct SyncGroup *next; } SyncGroup;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Server *servers;
static Session *sessions;
static Channel *channels;
static SyncGroup *groups;

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

static void copy(char *dst, const char *src, size_t size)
{
    snprintf(dst, size, "%s", strcmp(src, "-") ? src : "");
}

/* "-" in a data file stands for an empty field. */
static int parse_record(Server *s, char **a, int n)
{
    if (!strcmp(a[0], "tz") && n == 3) {
        s->tz = atoi(a[1]); s->dst = atoi(a[2]);
    } else if (!strcmp(a[0], "dev") && n == 15 && s->devsNum < 64) {
        Device *d = &s->devs[s->devsNum++];
        memset(d, 0, sizeof *d);
        d->type = atoi(a[1]); copy(d->id, a[2], 41); copy(d->ref, a[3], 195); copy(d->ip, a[4], 129);
        d->port = atoi(a[5]); copy(d->model, a[6], 129); copy(d->fw, a[7], 33); copy(d->mac, a[8], 13);
        d->di = atoi(a[9]); d->dout = atoi(a[10]); d->fisheye = atoi(a[11]); d->ptz = atoi(a[12]);
        d->streams = atoi(a[13]); copy(d->loc, a[14], 65);
    } else if (!strcmp(a[0], "rec") && n == 4 && s->recsNum < 512) {
        Recording *r = &s->recs[s->recsNum++];
        copy(r->loc, a[1], 65); r->start = strtoul(a[2], NULL, 10); r->end = strtoul(a[3], NULL, 10);
    } else if (!strcmp(a[0], "grp") && n == 5 && s->groupsNum < 16) {
        Group *g = &s->groups[s->groupsNum++];
        g->id = atoi(a[1]); copy(g->name, a[2], 97); g->cycle = atoi(a[3]); g->reserve = atoi(a[4]);
    } else if (!strcmp(a[0], "path") && (n == 6 || n == 9) && s->pathsNum < 32) {
        Path *p = &s->paths[s->pathsNum++];
        memset(p, 0, sizeof *p);
        p->group = atoi(a[1]); copy(p->info.path, a[2], 385); p->info.bConnected = atoi(a[3]);
        p->info.reserveSpace = atoi(a[4]); p->info.type = atoi(a[5]);
        if (n == 9) {
            copy(p->info.hostDomain, a[6], 129); copy(p->info.hostUsername, a[7], 65); copy(p->info.hostPassword, a[8], 129);
        }
    } else if (!strcmp(a[0], "mem") && n == 9 && s->membersNum < 64) {
        Member *m = &s->members[s->membersNum++];
        m->group = atoi(a[1]); copy(m->dev, a[2], 41); m->stream = atoi(a[3]); m->pre = atoi(a[4]);
        m->post = atoi(a[5]); m->timeShift = atoi(a[6]); m->seamless = atoi(a[7]); m->keyOnly = atoi(a[8]);
        m->recordingSince = 0;
    } else if (!strcmp(a[0], "pre") && n == 6 && s->presetsNum < 64) {
        Preset *p = &s->presets[s->presetsNum++];
        copy(p->cam, a[1], 41); copy(p->name, a[2], 41); p->pan = atoi(a[3]); p->tilt = atoi(a[4]); p->zoom = atoi(a[5]);
    } else if (!strcmp(a[0], "alm") && n == 3 && s->alarmsNum < 4096) {
        Entry *e = &s->alarms[s->alarmsNum++];
        e->time = strtoul(a[1], NULL, 10); e->type = 0; copy(e->text, a[2], 32);
    } else if (!strcmp(a[0], "log") && n == 3 && s->logsNum < 1024) {
        Entry *e = &s->logs[s->logsNum++];
        e->type = atoi(a[1]); e->time = strtoul(a[2], NULL, 10); e->text[0] = 0;
    } else if (!strcmp(a[0], "abn") && n == 2 && s->abnormalNum < 64) {
        copy(s->abnormal[s->abnormalNum].id, a[1], 129); s->abnormal[s->abnormalNum++].deleted = 0;
    } else {
        return -1;
    }
    return 0;
}

static FILE *open_server_file(const char *ip)
{
    char path[8192], dirs[4096];
    FILE *f = NULL;
    const char *env = getenv("PLATFORMSDK_SERVERS");
    Dl_info self;
    if (env) {
        snprintf(dirs, sizeof dirs, "%s", env);
        for (char *save, *dir = strtok_r(dirs, ":", &save); dir && !f; dir = strtok_r(NULL, ":", &save)) {
            snprintf(path, sizeof path, "%s/%s.txt", dir, ip);
            f = fopen(path, "r");
        }
    } else if (dladdr((void *)open_server_file, &self) && self.dli_fname) {
        snprintf(dirs, sizeof dirs, "%s", self.dli_fname);
        char *slash = strrchr(dirs, '/');
        snprintf(path, sizeof path, "%s/servers/%s.txt", slash ? (*slash = 0, dirs) : ".", ip);
        f = fopen(path, "r");
    }
    return f;
}

/* Called with the lock held. */
static Server *find_server(const char *ip)
{
    for (Server *s = servers; s; s = s->next)
        if (!strcmp(s->ip, ip)) return s;
    if (!*ip || strchr(ip, '/')) return NULL;
    FILE *f = open_server_file(ip);
    if (!f) return NULL;
    Server *s = calloc(1, sizeof *s);
    copy(s->ip, ip, sizeof s->ip);
    char line[1024], *argv[16];
    while (fgets(line, sizeof line, f)) {
        int n = 0;
        for (char *save, *t = strtok_r(line, " \t\r\n", &save); t && n < 16; t = strtok_r(NULL, " \t\r\n", &save))
            argv[n++] = t;
        if (n && argv[0][0] != '#' && parse_record(s, argv, n))
            fprintf(stderr, "PlatformSDK stand-in: %s.txt: record not understood: %s\n", ip, argv[0]);
    }
    fclose(f);
    s->next = servers;
    servers = s;
    return s;
}

static Device *find_device(Server *s, const char *id)
{
    for (int i = 0; i < s->devsNum; ++i)
        if (!strcmp(s->devs[i].id, id)) return &s->devs[i];
    return NULL;
}

static Device *station(Server *s)
{
    for (int i = 0; i < s->devsNum; ++i)
        if (s->devs[i].type == DEVICE_STATION) return &s->devs[i];
    return NULL;
}

static Session *find_session(void *h)
{
    for (Session *s = sessions; s; s = s->next)
        if (h && s == h) return s;
    return NULL;
}

/* The config, event and query servers of a session are up once its login has completed. */
static int servers_up(Session *s)
{
    return time(NULL) >= s->ready;
}

/* The request message carries IDs as markup, so an ID holding '<' cannot be sent. */
static int unsendable(const char *id)
{
    return strchr(id, '<') != NULL;
}

/* Checks the handle, then the server the call needs (notLogin, 0 for none), then the required
 * argument: an ID, or "-" for an argument that is given and is not an ID. */
static uint32_t check(void *h, uint32_t notLogin, const char *id, Session **out)
{
    Session *s = find_session(h);
    if (!s) return E_INVALID_HANDLE;
    if (notLogin && !servers_up(s)) return notLogin;
    if (!id || !*id) return E_INVALID_ARG;
    if (unsendable(id)) return E_SEND_MESSAGE_FAIL;
    *out = s;
    return S_OK;
}

/* ---- sessions ---- */
EXPORT int PlatformSDK_Initial(void) { return 0; }
EXPORT int PlatformSDK_Release(void) { return 0; }

EXPORT uint32_t PlatformSDK_Login(void **ph, TLoginInfo *info)
{
    if (!ph || *ph || !info) return E_INVALID_ARG;
    if (!info->userName[0]) return E_EMPTY_USERNAME;
    if (!info->password[0]) return E_EMPTY_PASSWORD;
    pthread_mutex_lock(&lock);
    Server *srv = find_server(info->IP);
    Session *s = srv ? calloc(1, sizeof *s) : NULL;
    if (s) {
        s->srv = srv;
        s->ready = time(NULL) + (info->blockLogin ? 0 : NON_BLOCKING_LOGIN_SECONDS);
        s->next = sessions;
        sessions = s;
        *ph = s;
    }
    pthread_mutex_unlock(&lock);
    return s ? S_OK : E_TUNNEL_CREATE_FAIL;
}

EXPORT uint32_t PlatformSDK_Logout(void **ph)
{
    pthread_mutex_lock(&lock);
    Session *s = ph ? find_session(*ph) : NULL;
    for (Session **p = &sessions; s && *p; p = &(*p)->next)
        if (*p == s) { *p = s->next; break; }
    pthread_mutex_unlock(&lock);
    if (!s) return E_INVALID_HANDLE;
    free(s);
    *ph = NULL;
    return S_OK;
}

EXPORT int PlatformSDK_MonitorEvent(void *h, StatusCB cb, void *ctx)
{
    Session *s;
    uint32_t r = check(h, E_EVENT_SERVER_NOT_LOGIN, cb ? "-" : NULL, &s);
    if (r == S_OK) { s->eventCB = cb; s->eventCtx = ctx; }
    return r;
}

EXPORT int PlatformSDK_MonitorDeviceStatus(void *h, DeviceStatusCB cb, void *ctx)
{
    Session *s;
    uint32_t r = check(h, E_EVENT_SERVER_NOT_LOGIN, cb ? "-" : NULL, &s);
    if (r == S_OK) { s->statusCB = cb; s->statusCtx = ctx; }
    return r;
}

/* ---- devices and recordings ---- */
EXPORT int PlatformSDK_GetDeviceListWithDetails(void *h, TDeviceListRequest *req, TDeviceDetailListResponse *resp)
{
    Session *s = find_session(h);
    if (!s) return E_INVALID_HANDLE;
    TDeviceDetailInfo *list = calloc(s->srv->devsNum + 1, sizeof *list);
    for (int i = 0; i < s->srv->devsNum; ++i) {
        Device *d = &s->srv->devs[i];
        TDeviceDetailInfo *o = &list[i];
        o->deviceType = d->type; copy(o->deviceID, d->id, 41); copy(o->refName, d->ref, 195);
        copy(o->IP, d->ip, 129); o->port = d->port; o->DINum = d->di; o->DONum = d->dout;
        copy(o->firmwareVersion, d->fw, 33); copy(o->mac, d->mac, 13); copy(o->modelName, d->model, 129);
        o->fisheyeCapability = d->fisheye; o->ptzCapability = d->ptz; o->streamNum = d->streams;
        o->supportPTZ = d->ptz != 0;
    }
    resp->pDeviceList = list;
    resp->deviceNum = s->srv->devsNum;
    return S_OK;
}

EXPORT int PlatformSDK_GetRecordingDeviceList(void *h, TDeviceListRequest *req, TRecordingDeviceList *resp)
{
    Session *s = find_session(h);
    if (!s) return E_INVALID_HANDLE;
    TRecordingDeviceInfo *list = calloc(s->srv->devsNum + 1, sizeof *list);
    uint32_t n = 0;
    for (int i = 0; i < s->srv->devsNum; ++i) {
        Device *d = &s->srv->devs[i];
        if (!d->loc[0]) continue;
        copy(list[n].deviceID, d->id, 41); copy(list[n].refName, d->ref, 195); copy(list[n].locationID, d->loc, 65);
        ++n;
    }
    resp->deviceList = list;
    resp->deviceNum = n;
    return S_OK;
}

static int overlaps(Recording *r, const char *loc, uint32_t start, uint32_t end)
{
    return !strcasecmp(r->loc, loc) && r->start < end && r->end > start;
}

EXPORT uint32_t PlatformSDK_GetRecordingDateList(void *h, TRecordingReqInfo *req, TRecordingDateList *resp)
{
    Session *s;
    uint32_t r = check(h, E_QUERY_SERVER_NOT_LOGIN, req->locationID, &s);
    if (r != S_OK) return r;
    pthread_mutex_lock(&lock);
    Server *srv = s->srv;
    long offset = srv->tz + srv->dst, days[4096];
    int n = 0;
    for (int i = 0; i < srv->recsNum; ++i) {
        Recording *rec = &srv->recs[i];
        if (!overlaps(rec, req->locationID, req->utcStartTimeSeconds, req->utcEndTimeSeconds)) continue;
        long first = ((long)(rec->start > req->utcStartTimeSeconds ? rec->start : req->utcStartTimeSeconds) + offset) / 86400;
        long last = ((long)(rec->end < req->utcEndTimeSeconds ? rec->end : req->utcEndTimeSeconds) - 1 + offset) / 86400;
        for (long day = first; day <= last && n < 4096; ++day) {
            int k = 0;
            while (k < n && days[k] < day) ++k;
            if (k < n && days[k] == day) continue;
            memmove(&days[k + 1], &days[k], (n - k) * sizeof days[0]);
            days[k] = day;
            ++n;
        }
    }
    pthread_mutex_unlock(&lock);
    TRecordingDate *list = calloc(n + 1, sizeof *list);
    for (int i = 0; i < n; ++i) {
        time_t t = days[i] * 86400;
        struct tm tm;
        gmtime_r(&t, &tm);
        strftime(list[i].date, sizeof list[i].date, "%Y-%m-%d", &tm);
        list[i].dayLightSavingSecond = srv->dst;
    }
    resp->dateList = list;
    resp->dateNum = n;
    return S_OK;
}

EXPORT uint32_t PlatformSDK_GetRecordingTimeList(void *h, TRecordingReqInfo *req, TRecordingTimeList *resp)
{
    Session *s;
    uint32_t r = check(h, E_QUERY_SERVER_NOT_LOGIN, req->locationID, &s);
    if (r != S_OK) return r;
    pthread_mutex_lock(&lock);
    Server *srv = s->srv;
    TRecordingTime *list = calloc(srv->recsNum + 1, sizeof *list);
    uint32_t n = 0;
    for (int i = 0; i < srv->recsNum; ++i) {
        Recording *rec = &srv->recs[i];
        if (!overlaps(rec, req->locationID, req->utcStartTimeSeconds, req->utcEndTimeSeconds)) continue;
        TTimeInterval t = {
            rec->start > req->utcStartTimeSeconds ? rec->start : req->utcStartTimeSeconds, 0, srv->dst, srv->tz,
            rec->end < req->utcEndTimeSeconds ? rec->end : req->utcEndTimeSeconds, 0, srv->dst, srv->tz };
        list[n].tServerTime = list[n].tCameraTime = t;
        ++n;
    }
    pthread_mutex_unlock(&lock);
    resp->timeList = list;
    resp->timeNum = n;
    return S_OK;
}

EXPORT int PlatformSDK_GetRecordingGroup(void *h, TRecordingGroupReqInfo *req, TRecordingGroupList *resp)
{
    Session *s = find_session(h);
    if (!s) return E_INVALID_HANDLE;
    Server *srv = s->srv;
    TRecordingGroup *list = calloc(srv->groupsNum + 1, sizeof *list);
    for (int i = 0; i < srv->groupsNum; ++i) {
        Group *g = &srv->groups[i];
        TRecordingGroupPathInfo *paths = calloc(srv->pathsNum + 1, sizeof *paths);
        TRecordingGroupDeviceInfo *devs = calloc(srv->membersNum + 1, sizeof *devs);
        uint32_t np = 0, nd = 0;
        for (int k = 0; k < srv->pathsNum; ++k)
            if (srv->paths[k].group == g->id) paths[np++] = srv->paths[k].info;
        for (int k = 0; k < srv->membersNum; ++k) {
            Member *m = &srv->members[k];
            Device *d = find_device(srv, m->dev);
            if (m->group != g->id) continue;
            TRecordingGroupDeviceInfo *o = &devs[nd++];
            copy(o->deviceID, m->dev, 41); copy(o->refName, d ? d->ref : "", 195); copy(o->locationID, d ? d->loc : "", 65);
            o->streamIndex = m->stream; o->preEventSecond = m->pre; o->postEventSecond = m->post;
            o->enableTimeShift = m->timeShift; o->enableSeamless = m->seamless; o->enableKeyFrameOnly = m->keyOnly;
        }
        list[i].groupID = g->id; copy(list[i].groupName, g->name, 97);
        list[i].pathList = paths; list[i].pathNum = np; list[i].deviceList = devs; list[i].deviceNum = nd;
        list[i].enableTimeBaseCycle = g->cycle; list[i].reserveCycleMinute = g->reserve;
    }
    resp->groupList = list;
    resp->groupNum = srv->groupsNum;
    return S_OK;
}

/* Start marks each device recording from now; stop adds that span to its recordings. */
EXPORT int PlatformSDK_ManualRecording(void *h, TManualRecordingRequest *req)
{
    Session *s = find_session(h);
    if (!s) return E_INVALID_HANDLE;
    if (!req->deviceList || !req->deviceNum || req->eRecAction > 1) return E_INVALID_ARG;
    pthread_mutex_lock(&lock);
    Server *srv = s->srv;
    uint32_t r = S_OK, t = (uint32_t)time(NULL);
    for (uint32_t i = 0; i < req->deviceNum && r == S_OK; ++i) {
        TManualRecordingRequestDevice *d = (TManualRecordingRequestDevice *)req->deviceList + i;
        Member *m = NULL;
        for (int k = 0; k < srv->membersNum && !m; ++k)
            if (srv->members[k].group == d->groupID && d->deviceID && !strcmp(srv->members[k].dev, d->deviceID)) m = &srv->members[k];
        Device *dev = m ? find_device(srv, m->dev) : NULL;
        if (!dev) {
            r = E_INVALID_ARG;
        } else if (req->eRecAction == 0) {
            if (!m->recordingSince) m->recordingSince = t;
        } else if (!m->recordingSince || srv->recsNum >= 512) {
            r = E_FAIL;
        } else {
            Recording *rec = &srv->recs[srv->recsNum];
            copy(rec->loc, dev->loc, 65);
            rec->start = m->recordingSince;
            rec->end = t > m->recordingSince ? t : m->recordingSince + 1;
            ++srv->recsNum;
            m->recordingSince = 0;
        }
    }
    pthread_mutex_unlock(&lock);
    return r;
}

/* ---- alarms, logs, abnormal events, DO ---- */
static void *contents(Entry *entries, int num, uint32_t type, int anyType, uint32_t start, uint32_t end, uint32_t max, int *count)
{
    TContent *list = calloc(num + 1, sizeof *list);
    int n = 0;
    for (int i = 0; i < num && (uint32_t)n < max; ++i) {
        Entry *e = &entries[i];
        if (e->time < start || e->time >= end || (!anyType && e->type != type)) continue;
        char text[96];
        time_t t = e->time;
        struct tm tm;
        gmtime_r(&t, &tm);
        int len = (int)strftime(text, sizeof text, "%Y-%m-%d %H:%M:%S", &tm);
        if (anyType) len += snprintf(text + len, sizeof text - len, " %s", e->text);
        list[n].content = strdup(text);
        list[n++].contentLen = len;
    }
    *count = n;
    return list;
}

EXPORT int PlatformSDK_QueryAlarm(void *h, TQueryAlarmRequest *req, void **resp, int *num)
{
    Session *s = find_session(h);
    if (!s) return E_INVALID_HANDLE;
    *resp = contents(s->srv->alarms, s->srv->alarmsNum, 0, 1, req->startTime, req->endTime, req->maxRecords, num);
    return S_OK;
}

EXPORT int PlatformSDK_QueryNVRLogList(void *h, TQueryNVRLogRequest *req, void **resp, int *num)
{
    Session *s = find_session(h);
    if (!s) return E_INVALID_HANDLE;
    *resp = contents(s->srv->logs, s->srv->logsNum, req->logType, 0, req->startTime, req->endTime, req->maxRecords, num);
    return S_OK;
}

EXPORT uint32_t PlatformSDK_GetLiveAbnormalEventList(void *h, void **resp, int *num)
{
    Session *s;
    uint32_t r = check(h, E_CONFIG_SERVER_NOT_LOGIN, "-", &s);
    if (r != S_OK) return r;
    TContent *list = calloc(s->srv->abnormalNum + 1, sizeof *list);
    int n = 0;
    for (int i = 0; i < s->srv->abnormalNum; ++i) {
        if (s->srv->abnormal[i].deleted) continue;
        list[n].content = strdup(s->srv->abnormal[i].id);
        list[n++].contentLen = strlen(s->srv->abnormal[i].id);
    }
    *resp = list;
    *num = n;
    return S_OK;
}

/* Event IDs are paths such as "/Event/system/0/volume_error/0". */
EXPORT uint32_t PlatformSDK_DeleteAbnormalEvent(void *h, const char *id)
{
    Session *s;
    uint32_t r = check(h, E_CONFIG_SERVER_NOT_LOGIN, id, &s);
    if (r != S_OK) return r;
    for (int i = 0; i < s->srv->abnormalNum; ++i) {
        AbnormalEvent *e = &s->srv->abnormal[i];
        if (id[0] == '/' && !e->deleted && !strcmp(e->id, id)) {
            e->deleted = 1;
            return S_OK;
        }
    }
    return E_FAIL;
}

EXPORT uint32_t PlatformSDK_DeleteAllAbnormalEvent(void *h)
{
    Session *s;
    uint32_t r = check(h, E_CONFIG_SERVER_NOT_LOGIN, "-", &s);
    for (int i = 0; r == S_OK && i < s->srv->abnormalNum; ++i)
        s->srv->abnormal[i].deleted = 1;
    return r;
}

/* A change of the station's DO is reported to the session's event callback. */
EXPORT int PlatformSDK_SetNVRDO(void *h, int index, int value)
{
    Session *s = find_session(h);
    if (!s) return E_INVALID_HANDLE;
    Device *st = station(s->srv);
    if (!st || index < 0 || index >= st->dout || index >= 32) return E_INVALID_ARG;
    int changed = st->doState[index] != (value != 0);
    st->doState[index] = value != 0;
    if (changed && s->eventCB && servers_up(s)) {
        TEventInfo event;
        memset(&event, 0, sizeof event);
        copy(event.deviceID, st->id, 41);
        time_t t = time(NULL);
        struct tm tm;
        gmtime_r(&t, &tm);
        strftime(event.time, sizeof event.time, "%Y-%m-%d %H:%M:%S", &tm);
        event.deviceType = DEVICE_STATION;
        event.eventType = EVENT_DO;
        event.index = index;
        event.trigger = (unsigned char)(value != 0);
        TEventListInfo list = { &event, 1, NULL, 0, s->eventCtx };
        s->eventCB(&list);
    }
    return S_OK;
}

/* ---- PTZ: requests to the camera's camctrl.cgi ---- */
static uint32_t camera_request(void *h, const char *id, const char *query)
{
    Session *s;
    uint32_t r = check(h, 0, id, &s);
    if (r != S_OK) return r;
    Device *cam = find_device(s->srv, id);
    if (!cam) return E_FAIL;
    struct sockaddr_in addr;
    memset(&addr, 0, sizeof addr);
    addr.sin_family = AF_INET;
    addr.sin_port = htons((uint16_t)cam->port);
    int fd = socket(AF_INET, SOCK_STREAM, 0);
    struct timeval timeout = { 3, 0 };
    setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &timeout, sizeof timeout);
    setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &timeout, sizeof timeout);
    char buf[512];
    int n = -1;
    if (inet_pton(AF_INET, cam->ip, &addr.sin_addr) == 1 && !connect(fd, (struct sockaddr *)&addr, sizeof addr)) {
        int len = snprintf(buf, sizeof buf, "GET /cgi-bin/camctrl/camctrl.cgi?%s HTTP/1.0\r\nHost: %s\r\n\r\n", query, cam->ip);
        if (send(fd, buf, len, 0) == len) n = recv(fd, buf, sizeof buf - 1, 0);
    }
    close(fd);
    if (n < 12) return E_FAIL;
    buf[n] = 0;
    return strncmp(buf + 9, "200", 3) ? E_FAIL : S_OK;
}

static const char *ptzCommands[] = {
    "right", "left", "up", "down", "home", "leftUp", "rightUp", "leftDown", "rightDown", "focusAuto",
    "focusNear", "focusFar", "zoomIn", "zoomOut", "startPan", "startPatrol", "stopPan", "irisAuto",
    "irisOpen", "irisClose", "setHome", "defaultHome" };

EXPORT int PlatformSDK_PTZControl(void *h, TPTZRequest *req)
{
    char query[128];
    if (req->command >= sizeof ptzCommands / sizeof ptzCommands[0]) return find_session(h) ? E_INVALID_ARG : E_INVALID_HANDLE;
    snprintf(query, sizeof query, "command=%s&speed=%d", ptzCommands[req->command], req->speed);
    return camera_request(h, req->cameraID, query);
}

EXPORT int PlatformSDK_ContinuousPTZControl(void *h, TContinuousPTZRequest *req)
{
    char query[128];
    snprintf(query, sizeof query, "vx=%d&vy=%d&speed=%d", req->x, req->y, req->speed);
    return camera_request(h, req->cameraID, query);
}

EXPORT int PlatformSDK_StopPTZControl(void *h, TContinuousPTZRequest *req)
{
    return camera_request(h, req->cameraID, "stop");
}

EXPORT uint32_t PlatformSDK_GetPresetList(void *h, const char *camID, TSDKPresetList *resp)
{
    Session *s;
    uint32_t r = check(h, 0, camID, &s);
    if (r != S_OK) return r;
    if (!find_device(s->srv, camID)) return E_FAIL;
    TSDKPreset *list = calloc(s->srv->presetsNum + 1, sizeof *list);
    uint32_t n = 0;
    for (int i = 0; i < s->srv->presetsNum; ++i)
        if (!strcmp(s->srv->presets[i].cam, camID)) copy(list[n++].szPresetName, s->srv->presets[i].name, 41);
    resp->ptPresetList = list;
    resp->dwPresetNum = n;
    return S_OK;
}

EXPORT uint32_t PlatformSDK_MoveToPreset(void *h, const char *camID, const char *name)
{
    Session *s;
    uint32_t r = check(h, 0, camID, &s);
    if (r != S_OK) return r;
    for (int i = 0; name && i < s->srv->presetsNum; ++i) {
        Preset *p = &s->srv->presets[i];
        if (strcmp(p->cam, camID) || strcmp(p->name, name)) continue;
        char query[128];
        snprintf(query, sizeof query, "pan=%d&tilt=%d&zoom=%d", p->pan, p->tilt, p->zoom);
        return camera_request(h, camID, query);
    }
    return E_FAIL;
}

/* ---- frames ---- */
static const unsigned short digitFont[11] = {   /* 3x5 glyphs of 0-9 and ':', one bit a pixel */
    075557, 022222, 071747, 071717, 055711, 074717, 074757, 071111, 075757, 075717, 002020 };

/* A picture of the camera (its colour) and the frame time (the clock and a moving bar). */
static void draw_frame(unsigned char *rgb, uint32_t seed, uint32_t sec, uint32_t ms)
{
    unsigned char base[3] = { 60 + seed % 140, 60 + (seed / 140) % 140, 60 + (seed / 19600) % 140 };
    int bar = (int)((sec % 8) * 1000 + ms) * FRAME_WIDTH / 8000;
    char clock[9];
    snprintf(clock, sizeof clock, "%02u:%02u:%02u", sec / 3600 % 24, sec / 60 % 60, sec % 60);
    for (int y = 0; y < FRAME_HEIGHT; ++y)
        for (int x = 0; x < FRAME_WIDTH; ++x) {
            unsigned char *p = rgb + (y * FRAME_WIDTH + x) * 3;
            int on = y >= 100 && abs(x - bar) < 4;
            int c = (x - 8) / 18, gx = (x - 8) % 18 / 5, gy = (y - 30) / 5;
            if (x >= 8 && c < 8 && gx < 3 && gy >= 0 && gy < 5 && (x - 8) % 18 < 15) {
                int glyph = clock[c] == ':' ? 10 : clock[c] - '0';
                on |= digitFont[glyph] >> ((4 - gy) * 3 + (2 - gx)) & 1;
            }
            for (int k = 0; k < 3; ++k) p[k] = on ? 255 : base[k];
        }
}

static unsigned char *encode_jpeg(const unsigned char *rgb, unsigned long *size)
{
    struct jpeg_compress_struct ci;
    struct jpeg_error_mgr err;
    unsigned char *out = NULL;
    *size = 0;
    ci.err = jpeg_std_error(&err);
    jpeg_create_compress(&ci);
    jpeg_mem_dest(&ci, &out, size);
    ci.image_width = FRAME_WIDTH;
    ci.image_height = FRAME_HEIGHT;
    ci.input_components = 3;
    ci.in_color_space = JCS_RGB;
    jpeg_set_defaults(&ci);
    jpeg_set_quality(&ci, 85, TRUE);
    jpeg_start_compress(&ci, TRUE);
    while (ci.next_scanline < FRAME_HEIGHT) {
        JSAMPROW row = (JSAMPROW)(rgb + ci.next_scanline * FRAME_WIDTH * 3);
        jpeg_write_scanlines(&ci, &row, 1);
    }
    jpeg_finish_compress(&ci);
    jpeg_destroy_compress(&ci);
    return out;
}

/* ---- channels ---- */
static Channel *find_channel(void *h)
{
    for (Channel *c = channels; c; c = c->next)
        if (h && c == h) return c;
    return NULL;
}

/* Playback position in UTC seconds; it moves by speed and direction while playing. */
static double position(Channel *c)
{
    if (c->paused || c->waiting || c->ended) return c->base;
    double elapsed = (now() - c->since) * c->speed;
    return c->base + (c->dir == BACKWARD ? -elapsed : elapsed);
}

static void rebase(Channel *c)
{
    c->base = position(c);
    c->since = now();
}

static void play_span(Channel *c, uint32_t start, uint32_t startMilSec, uint32_t end)
{
    c->start = start;
    c->end = end;
    c->base = start + startMilSec / 1000.0;
    c->since = now();
    c->paused = c->waiting = c->ended = 0;
    c->announce = 1;
}

static int in_recording(Channel *c, uint32_t t)
{
    for (int i = 0; i < c->srv->recsNum; ++i)
        if (overlaps(&c->srv->recs[i], c->loc, t, t + 1)) return 1;
    return 0;
}

static void status(Channel *c, uint32_t value)
{
    TStreamStatusInfo info = { c, value, c->info.context };
    if (c->info.pfStreamStatusCB) c->info.pfStreamStatusCB(&info);
}

static void *channel_thread(void *arg)
{
    Channel *c = arg;
    unsigned char frame[sizeof c->rgb];
    for (;;) {
        usleep(FRAME_INTERVAL_US);
        pthread_mutex_lock(&lock);
        if (c->deleted) {
            pthread_mutex_unlock(&lock);
            break;
        }
        if (c->paused || c->waiting || c->ended) {
            pthread_mutex_unlock(&lock);
            continue;
        }
        double t = c->kind == LIVE ? now() : position(c);
        int last = c->kind == PLAYBACK && (c->dir == BACKWARD ? t <= c->start : t >= c->end);
        if (last) {
            t = c->dir == BACKWARD ? c->start : c->end;
            c->base = t;
            c->ended = 1;
        }
        uint32_t sec = (uint32_t)t, ms = (uint32_t)((t - sec) * 1000);
        int dummy = c->kind == PLAYBACK && !in_recording(c, sec);
        draw_frame(c->rgb, c->seed, sec, ms);
        c->haveFrame = 1;
        memcpy(frame, c->rgb, sizeof frame);
        int announce = c->announce, decode = !dummy && c->info.pfVideoDecodeCB && !c->snapshotTaken;
        c->announce = 0;
        if (decode && c->info.streamMode == ONE_SNAPSHOT) c->snapshotTaken = 1;
        pthread_mutex_unlock(&lock);

        if (announce) status(c, STREAM_OK);
        if (c->info.pfStreamDataCB) {
            TStreamDataInfo data = { c, FRAME_WIDTH, FRAME_HEIGHT, sec + c->srv->tz + c->srv->dst, ms, c->info.context,
                                     sec, ms, dummy ? CODEC_DUMMY : CODEC_JPEG, 0, dummy ? 0 : sizeof frame, dummy };
            c->info.pfStreamDataCB(&data);
        }
        if (decode) {
            unsigned long size;
            unsigned char *jpeg = encode_jpeg(frame, &size);
            TVideoDecodeInfo info = { c, jpeg, (int)size, FRAME_HEIGHT, FRAME_WIDTH, sec, ms, c->info.context };
            c->info.pfVideoDecodeCB(&info);
        }
        if (c->info.pfRawDataCB && !dummy) {
            for (size_t i = 0; i < sizeof frame; i += 3) {   /* RGB24 is stored blue first */
                unsigned char red = frame[i];
                frame[i] = frame[i + 2];
                frame[i + 2] = red;
            }
            c->info.pfRawDataCB(c, frame, sizeof frame, FRAME_HEIGHT, FRAME_WIDTH, sec, ms);
        }
        if (last) status(c, STREAM_STOPPED);
    }
    free(c);
    return NULL;
}

static uint32_t hash(const char *text)
{
    uint32_t h = 2166136261u;
    while (*text) h = (h ^ (unsigned char)*text++) * 16777619u;
    return h;
}

static int start_channel(void **ph, Channel *c)
{
    pthread_t thread;
    pthread_mutex_lock(&lock);
    c->next = channels;
    channels = c;
    *ph = c;
    pthread_create(&thread, NULL, channel_thread, c);
    pthread_detach(thread);
    pthread_mutex_unlock(&lock);
    return S_OK;
}

static int create_stream_channel(void **ph, TStreamInfo *info, int kind)
{
    if (!ph || !info) return E_INVALID_ARG;
    pthread_mutex_lock(&lock);
    Server *srv = find_server(info->serverIP);
    Device *cam = srv ? find_device(srv, info->cameraID) : NULL;
    pthread_mutex_unlock(&lock);
    if (!srv) return E_TUNNEL_CREATE_FAIL;
    if (!cam || !cam->loc[0]) return E_INVALID_ARG;
    Channel *c = calloc(1, sizeof *c);
    c->kind = kind;
    c->srv = srv;
    copy(c->loc, cam->loc, 65);
    c->seed = hash(cam->id);
    c->info = *info;
    c->speed = 1.0f;
    c->dir = info->playDirection;
    play_span(c, info->startTime, 0, info->endTime);
    c->paused = info->streamInitStatus == INIT_PAUSE;
    c->waiting = kind == PLAYBACK && info->playbackMode == PLAYBACK_SYNCHRONOUS;
    c->announce = !c->waiting;
    return start_channel(ph, c);
}

EXPORT int PlatformSDK_CreateLiveChannel(void **ph, TStreamInfo *info) { return create_stream_channel(ph, info, LIVE); }
EXPORT int PlatformSDK_CreateNetFileChannel(void **ph, TStreamInfo *info) { return create_stream_channel(ph, info, PLAYBACK); }

/* A local file plays from its modification time on; its frames go to the display window only. */
EXPORT int PlatformSDK_CreateLocalFileChannel(void **ph, TLocalFileInfo *info)
{
    struct stat st;
    if (!ph || !info || !info->filePath || !info->filePath[0]) return E_INVALID_ARG;
    if (stat(info->filePath, &st) || !S_ISREG(st.st_mode)) return E_FAIL;
    Channel *c = calloc(1, sizeof *c);
    c->kind = LOCAL_FILE;
    c->seed = hash(info->filePath);
    c->speed = 1.0f;
    play_span(c, (uint32_t)st.st_mtime, 0, 0);
    return start_channel(ph, c);
}

/* The thread frees the channel when it next wakes: a callback it is in may wait on the caller. */
static int delete_channel(void **ph)
{
    pthread_mutex_lock(&lock);
    Channel *c = ph ? find_channel(*ph) : NULL;
    for (Channel **p = &channels; c && *p; p = &(*p)->next)
        if (*p == c) { *p = c->next; break; }
    if (c) {
        c->deleted = 1;
        *ph = NULL;
    }
    pthread_mutex_unlock(&lock);
    return c ? S_OK : (int)E_INVALID_HANDLE;
}

EXPORT int PlatformSDK_DeleteLiveChannel(void **ph) { return delete_channel(ph); }
EXPORT int PlatformSDK_DeleteNetFileChannel(void **ph) { return delete_channel(ph); }
EXPORT int PlatformSDK_DeleteLocalFileChannel(void **ph) { return delete_channel(ph); }

enum { START, PAUSE, SPEED, DIRECTION, CHECK };

static int channel_call(void *h, int what, float speed, uint32_t dir)
{
    pthread_mutex_lock(&lock);
    Channel *c = find_channel(h);
    int r = c ? S_OK : (int)E_INVALID_HANDLE;
    if (c && what == START && c->ended) {   /* after the end the span starts anew */
        play_span(c, c->start, 0, c->end);
        c->base = c->dir == BACKWARD ? c->end : c->start;
    } else if (c && what == START && c->paused) {
        c->since = now();
        c->paused = 0;
    } else if (c && what == PAUSE && !c->paused) {
        rebase(c);
        c->paused = 1;
    } else if (c && what == SPEED) {
        if (!(speed > 0 && speed <= MAX_SPEED)) r = E_INVALID_ARG;
        else { rebase(c); c->speed = speed; }
    } else if (c && what == DIRECTION) {
        if (dir > BACKWARD) r = E_INVALID_ARG;
        else { rebase(c); c->dir = dir; }
    }
    pthread_mutex_unlock(&lock);
    return r;
}

EXPORT int PlatformSDK_StartChannel(void *h) { return channel_call(h, START, 0, 0); }
EXPORT int PlatformSDK_PauseChannel(void *h) { return channel_call(h, PAUSE, 0, 0); }
EXPORT int PlatformSDK_ChangeSpeed(void *h, float speed) { return channel_call(h, SPEED, speed, 0); }
EXPORT int PlatformSDK_UpdatePlaybackDirection(void *h, uint32_t dir) { return channel_call(h, DIRECTION, 0, dir); }
EXPORT int PlatformSDK_AudioOn(void *h, int on) { return channel_call(h, CHECK, 0, 0); }
EXPORT int PlatformSDK_SetDisplayInfo(void *h, void *info) { return channel_call(h, CHECK, 0, 0); }
EXPORT int PlatformSDK_SetFisheyeDisplayMode(void *h, uint32_t mode) { return channel_call(h, CHECK, 0, 0); }

/* The current frame as a JPEG buffer, or NULL when there is none yet. */
static unsigned char *snapshot(void *h, unsigned long *size, int *r)
{
    unsigned char frame[FRAME_WIDTH * FRAME_HEIGHT * 3];
    pthread_mutex_lock(&lock);
    Channel *c = find_channel(h);
    int have = c && c->haveFrame;
    if (have) memcpy(frame, c->rgb, sizeof frame);
    pthread_mutex_unlock(&lock);
    *r = !c ? (int)E_INVALID_HANDLE : have ? (int)S_OK : (int)E_FAIL;
    return have ? encode_jpeg(frame, size) : NULL;
}

EXPORT int PlatformSDK_SaveChannelSnapshot(void *h, TChannelSnapshotInfo *info)
{
    unsigned long size;
    int r;
    if (!info || !info->pszOutputDir || !info->pszFileName) return E_INVALID_ARG;
    unsigned char *jpeg = snapshot(h, &size, &r);
    if (!jpeg) return r;
    char path[4096];
    snprintf(path, sizeof path, "%s%s.jpg", info->pszOutputDir, info->pszFileName);
    FILE *f = fopen(path, "wb");
    r = f && fwrite(jpeg, 1, size, f) == size ? S_OK : E_FAIL;
    if (f) fclose(f);
    free(jpeg);
    return r;
}

EXPORT int PlatformSDK_GetChannelSnapshot(void *h, TSnapshotRawInfo *info)
{
    unsigned long size = 0;
    int r;
    info->pBuffer = snapshot(h, &size, &r);
    info->bufSize = (int)size;
    info->width = FRAME_WIDTH;
    info->height = FRAME_HEIGHT;
    return r;
}

/* ---- synchronous playback groups ---- */
static SyncGroup *find_group(void *h)
{
    for (SyncGroup *g = groups; g; g = g->next)
        if (h && g == h) return g;
    return NULL;
}

EXPORT int PlatformSDK_CreateSyncPlaybackGroup(void **ph)
{
    if (!ph) return E_INVALID_ARG;
    SyncGroup *g = calloc(1, sizeof *g);
    pthread_mutex_lock(&lock);
    g->next = groups;
    groups = g;
    pthread_mutex_unlock(&lock);
    *ph = g;
    return S_OK;
}

EXPORT int PlatformSDK_InsertChannelToGroup(void *hg, void *hc)
{
    pthread_mutex_lock(&lock);
    SyncGroup *g = find_group(hg);
    Channel *c = find_channel(hc);
    if (g && c) c->group = g;
    pthread_mutex_unlock(&lock);
    return !g ? (int)E_INVALID_HANDLE : c ? S_OK : (int)E_INVALID_ARG;
}

/* Every member plays the option's span from the same moment, so all share one clock. */
EXPORT int PlatformSDK_StartSyncPlaybackGroup(void *hg, TSDKSyncPlaybackOption *option)
{
    pthread_mutex_lock(&lock);
    SyncGroup *g = find_group(hg);
    int r = !g ? (int)E_INVALID_HANDLE : option->startTime >= option->endTime ? (int)E_INVALID_ARG : S_OK;
    for (Channel *c = channels; r == S_OK && c; c = c->next)
        if (c->group == g) play_span(c, option->startTime, option->startTimeMilSec, option->endTime);
    pthread_mutex_unlock(&lock);
    return r;
}

static int move_members(void *hg, void **list, uint32_t num, TPlaybackOption *option)
{
    pthread_mutex_lock(&lock);
    SyncGroup *g = find_group(hg);
    int r = !g ? (int)E_INVALID_HANDLE : option->startTime >= option->endTime || option->ePlayDirection > BACKWARD ? (int)E_INVALID_ARG : S_OK;
    for (uint32_t i = 0; r == S_OK && i < num; ++i) {
        Channel *c = find_channel(list[i]);
        if (!c || c->group != g) r = E_INVALID_ARG;
    }
    for (uint32_t i = 0; r == S_OK && i < num; ++i) {
        Channel *c = find_channel(list[i]);
        c->dir = option->ePlayDirection;
        play_span(c, option->startTime, option->startTimeMilisec, option->endTime);
    }
    pthread_mutex_unlock(&lock);
    return r;
}

EXPORT int PlatformSDK_UpdateSyncPlaybackOption(void *hg, TSDKChannelList *list, TPlaybackOption *option)
{
    return move_members(hg, list->ptChannelList, list->dwChannelNum, option);
}

EXPORT int PlatformSDK_ReconnectSyncPlaybackChannel(void *hg, void *hc, TPlaybackOption *option)
{
    return move_members(hg, &hc, 1, option);
}
