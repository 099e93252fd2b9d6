/*
 * Stand-in for the tool's native settings DLLs CV17ST, CV17PR, CV17PS, CV17GP, CV17TX,
 * CV17BS, CV17KY and CV17TK, which these machines do not have. Built once per DLL name
 * by the Makefile with -DCV17xx, so each library exports only what CV17MFCCS calls
 * from it. The editors and dialogs themselves are not rebuilt: each call does only the
 * plain work of its name, answers from files in the data folder (CV17_DATA, else
 * ./EcrDatas), keeps no state in memory and logs one line to stderr.
 */
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/types.h>
#include <sys/wait.h>
#include <time.h>
#include <unistd.h>

typedef int BOOL;
#define TRUE 1
#define FALSE 0
#define IDOK 1
#define IDCANCEL 2
#define IDYES 6
#define IDNO 7
#define PATH_LEN 1024

typedef struct {
    uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

static void logcall(const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    fputs("CV17 stand-in: ", stderr);
    vfprintf(stderr, fmt, ap);
    fputc('\n', stderr);
    va_end(ap);
}

/* The data folder, made absolute, then "/" and rel when rel is given. */
static void data_path(char *out, const char *rel)
{
    const char *dir = getenv("CV17_DATA");
    char cwd[PATH_LEN] = "";
    if (dir == NULL || *dir == '\0')
        dir = "EcrDatas";
    if (dir[0] != '/' && getcwd(cwd, sizeof cwd) == NULL)
        cwd[0] = '\0';
    snprintf(out, PATH_LEN, "%s%s%s%s%s", cwd, cwd[0] ? "/" : "", dir, rel ? "/" : "", rel ? rel : "");
}

static void make_dirs(const char *path)
{
    char buf[PATH_LEN];
    char *p;
    snprintf(buf, sizeof buf, "%s", path);
    for (p = buf + 1; *p; p++) {
        if (*p == '/') {
            *p = '\0';
            mkdir(buf, 0777);
            *p = '/';
        }
    }
    mkdir(buf, 0777);
}

/* Value of Key= in the Key=Value file rel of the data folder; "" when absent. */
static void ini_get(const char *rel, const char *key, char *out, size_t size)
{
    char path[PATH_LEN], line[PATH_LEN];
    size_t klen = strlen(key);
    FILE *f;
    data_path(path, rel);
    out[0] = '\0';
    if ((f = fopen(path, "r")) == NULL)
        return;
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = '\0';
        if (strncmp(line, key, klen) == 0 && line[klen] == '=') {
            snprintf(out, size, "%s", line + klen + 1);
            break;
        }
    }
    fclose(f);
}

static int ini_int(const char *rel, const char *key)
{
    char value[32];
    ini_get(rel, key, value, sizeof value);
    return atoi(value);
}

static void copy_name(char *dst, const char *src)
{
    /* The C# buffers hold STORE_NAME_LEN / REGISTER_NAME_LEN (84) characters. */
    snprintf(dst, 84, "%s", src);
}

/* Folder of the register in use, "" without one. */
static int register_path(char *out, const char *rel)
{
    char reg[256], sub[PATH_LEN];
    ini_get("Current.ini", "Register", reg, sizeof reg);
    if (reg[0] == '\0') {
        out[0] = '\0';
        return FALSE;
    }
    snprintf(sub, sizeof sub, "%s%s%s", reg, rel ? "/" : "", rel ? rel : "");
    data_path(out, sub);
    return TRUE;
}

#ifdef CV17ST
static int copy_file(const char *from, const char *to)
{
    char buf[8192];
    size_t n;
    FILE *in = fopen(from, "rb"), *out;
    if (in == NULL)
        return FALSE;
    if ((out = fopen(to, "wb")) == NULL) {
        fclose(in);
        return FALSE;
    }
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
        fwrite(buf, 1, n, out);
    fclose(in);
    fclose(out);
    return TRUE;
}

static int has_suffix(const char *name, const char *suffix)
{
    size_t n = strlen(name), s = strlen(suffix);
    return n >= s && strcasecmp(name + n - s, suffix) == 0;
}

static void remove_tree(const char *path)
{
    char sub[PATH_LEN];
    struct dirent *e;
    DIR *d = opendir(path);
    if (d != NULL) {
        while ((e = readdir(d)) != NULL) {
            if (strcmp(e->d_name, ".") == 0 || strcmp(e->d_name, "..") == 0)
                continue;
            snprintf(sub, sizeof sub, "%s/%s", path, e->d_name);
            remove_tree(sub);
        }
        closedir(d);
        rmdir(path);
    } else {
        unlink(path);
    }
}

static void to_systemtime(time_t t, SYSTEMTIME *st)
{
    struct tm tm;
    localtime_r(&t, &tm);
    st->wYear = tm.tm_year + 1900;
    st->wMonth = tm.tm_mon + 1;
    st->wDayOfWeek = tm.tm_wday;
    st->wDay = tm.tm_mday;
    st->wHour = tm.tm_hour;
    st->wMinute = tm.tm_min;
    st->wSecond = tm.tm_sec;
    st->wMilliseconds = 0;
}

static const char *pgm_name(BOOL bReserve)
{
    return bReserve ? "Reserve.PGM" : "AutoPgm.PGM";
}

void GetToolNameAndVersion(char *lpszToolName, int nNameLength)
{
    snprintf(lpszToolName, nNameLength, "%s", "Register Setting Tool (stand-in) Ver 1.0.0");
    logcall("GetToolNameAndVersion(%d) -> %s", nNameLength, lpszToolName);
}

void DeleteTempFolder(void *hParentWnd)
{
    char path[PATH_LEN];
    data_path(path, "Temp");
    remove_tree(path);
    logcall("DeleteTempFolder(%p) -> %s removed", hParentWnd, path);
}

void FirstRunningCheck(void *hParentWnd)
{
    char path[PATH_LEN];
    data_path(path, "Temp");
    make_dirs(path);
    logcall("FirstRunningCheck(%p) -> %s", hParentWnd, path);
}

void ShowInitScreenOnIniFlag(BOOL mustShow)
{
    logcall("ShowInitScreenOnIniFlag(%d) -> void", mustShow);
}

BOOL GetCurRegInfo(char *lpszNewReg, char *lpszNewShop, int *nSelPos,
                   BOOL *bScanningPLU, BOOL *bSheetKey, int *nSDFuncType)
{
    char reg[256], shop[256];
    ini_get("Current.ini", "Register", reg, sizeof reg);
    ini_get("Current.ini", "Store", shop, sizeof shop);
    copy_name(lpszNewReg, reg);
    copy_name(lpszNewShop, shop);
    if (reg[0] == '\0') {
        *nSelPos = -1;
        logcall("GetCurRegInfo() -> FALSE, nSelPos -1");
        return FALSE;
    }
    *nSelPos = 0;
    *bScanningPLU = ini_int("Current.ini", "ScanningPLU") != 0;
    *bSheetKey = ini_int("Current.ini", "SheetKey") != 0;
    *nSDFuncType = ini_int("Current.ini", "SDFuncType");
    logcall("GetCurRegInfo() -> TRUE, %s / %s, ScanningPLU %d, SheetKey %d, SDFuncType %d",
            shop, reg, *bScanningPLU, *bSheetKey, *nSDFuncType);
    return TRUE;
}

BOOL ModifyRegType(void *hParentWnd, const char *lpszTitle, char *lpszNewReg, char *lpszNewShop,
                   int *nSelPos, BOOL *bChanged, BOOL *bScanningPLU, BOOL *bSheetKey, int *nSDFuncType)
{
    char reg[256], shop[256], old[256], path[PATH_LEN];
    FILE *f;
    ini_get("StandIn.ini", "Register", reg, sizeof reg);
    ini_get("StandIn.ini", "Store", shop, sizeof shop);
    if (reg[0] == '\0') {
        lpszNewReg[0] = '\0';
        lpszNewShop[0] = '\0';
        *nSelPos = -1;
        logcall("ModifyRegType(%p, \"%s\") -> FALSE, cancelled", hParentWnd, lpszTitle);
        return FALSE;
    }
    ini_get("Current.ini", "Register", old, sizeof old);
    *bScanningPLU = ini_int("StandIn.ini", "ScanningPLU") != 0;
    *bSheetKey = ini_int("StandIn.ini", "SheetKey") != 0;
    *nSDFuncType = ini_int("StandIn.ini", "SDFuncType");
    data_path(path, NULL);
    make_dirs(path);
    data_path(path, "Current.ini");
    if ((f = fopen(path, "w")) != NULL) {
        fprintf(f, "Register=%s\nStore=%s\nScanningPLU=%d\nSheetKey=%d\nSDFuncType=%d\n",
                reg, shop, *bScanningPLU, *bSheetKey, *nSDFuncType);
        fclose(f);
    }
    copy_name(lpszNewReg, reg);
    copy_name(lpszNewShop, shop);
    *nSelPos = 0;
    *bChanged = strcmp(reg, old) != 0;
    logcall("ModifyRegType(%p, \"%s\") -> TRUE, %s / %s, bChanged %d",
            hParentWnd, lpszTitle, shop, reg, *bChanged);
    return TRUE;
}

void CheckUserDataIniFile(void)
{
    char path[PATH_LEN];
    if (register_path(path, "XZ"))
        make_dirs(path);
    logcall("CheckUserDataIniFile() -> %s", path);
}

BOOL GetXZReportPath(char *lpString, int lpnSize)
{
    char path[PATH_LEN];
    BOOL ret = register_path(path, "XZ");
    snprintf(lpString, lpnSize, "%s", path);
    logcall("GetXZReportPath(%d) -> %s \"%s\"", lpnSize, ret ? "TRUE" : "FALSE", lpString);
    return ret;
}

void ImportSDCardData(void *hParentWnd)
{
    char card[PATH_LEN], xz[PATH_LEN], from[PATH_LEN], to[PATH_LEN], sub[PATH_LEN];
    DIR *years, *months, *files;
    struct dirent *y, *m, *f;
    int count = 0;
    data_path(card, "SDCard/XZ");
    if (register_path(xz, "XZ") && (years = opendir(card)) != NULL) {
        while ((y = readdir(years)) != NULL) {
            if (y->d_name[0] == '.')
                continue;
            snprintf(sub, sizeof sub, "%s/%s", card, y->d_name);
            if ((months = opendir(sub)) == NULL)
                continue;
            while ((m = readdir(months)) != NULL) {
                if (m->d_name[0] == '.')
                    continue;
                snprintf(sub, sizeof sub, "%s/%s/%s", card, y->d_name, m->d_name);
                if ((files = opendir(sub)) == NULL)
                    continue;
                snprintf(to, sizeof to, "%s/%s/%s", xz, y->d_name, m->d_name);
                make_dirs(to);
                while ((f = readdir(files)) != NULL) {
                    if (!has_suffix(f->d_name, ".CSV"))
                        continue;
                    snprintf(from, sizeof from, "%s/%s", sub, f->d_name);
                    snprintf(to, sizeof to, "%s/%s/%s/%s", xz, y->d_name, m->d_name, f->d_name);
                    count += copy_file(from, to);
                }
                closedir(files);
            }
            closedir(months);
        }
        closedir(years);
    }
    logcall("ImportSDCardData(%p) -> %d files", hParentWnd, count);
}

void ImportSDCardEJData(void *hParentWnd)
{
    char card[PATH_LEN], xz[PATH_LEN], from[PATH_LEN], to[PATH_LEN];
    DIR *d;
    struct dirent *e;
    struct stat st;
    int count = 0, n;
    data_path(card, "SDCard/EJ");
    if (register_path(xz, "XZ") && (d = opendir(card)) != NULL) {
        make_dirs(xz);
        while ((e = readdir(d)) != NULL) {
            /* EJyyMMdd.TXT */
            if (strlen(e->d_name) != 12 || strncmp(e->d_name, "EJ", 2) != 0 || !has_suffix(e->d_name, ".TXT"))
                continue;
            snprintf(from, sizeof from, "%s/%s", card, e->d_name);
            for (n = 1; n <= 9999; n++) {
                snprintf(to, sizeof to, "%s/%.8s_%04d.TXT", xz, e->d_name, n);
                if (stat(to, &st) != 0)
                    break;
            }
            count += copy_file(from, to);
        }
        closedir(d);
    }
    logcall("ImportSDCardEJData(%p) -> %d files", hParentWnd, count);
}

BOOL OpenAutoPGMFile(void *hParentWnd, const char *lpszTitle, BOOL bRserve, SYSTEMTIME *sysTime)
{
    char path[PATH_LEN];
    struct stat st;
    if (!register_path(path, pgm_name(bRserve)) || stat(path, &st) != 0) {
        logcall("OpenAutoPGMFile(%p, \"%s\", %d) -> FALSE, %s missing", hParentWnd, lpszTitle, bRserve, path);
        return FALSE;
    }
    to_systemtime(st.st_mtime, sysTime);
    logcall("OpenAutoPGMFile(%p, \"%s\", %d) -> TRUE, %s", hParentWnd, lpszTitle, bRserve, path);
    return TRUE;
}

BOOL SaveAutoPGMFile(void *hParentWnd, const char *lpszTitle, BOOL bRserve, SYSTEMTIME *sysTime)
{
    char path[PATH_LEN], reg[256];
    time_t now = time(NULL);
    FILE *f;
    if (!register_path(path, pgm_name(bRserve)) || (f = fopen(path, "w")) == NULL) {
        logcall("SaveAutoPGMFile(%p, \"%s\", %d) -> FALSE", hParentWnd, lpszTitle, bRserve);
        return FALSE;
    }
    ini_get("Current.ini", "Register", reg, sizeof reg);
    to_systemtime(now, sysTime);
    fprintf(f, "Register=%s\nSaved=%04d-%02d-%02d %02d:%02d:%02d\n", reg, sysTime->wYear, sysTime->wMonth,
            sysTime->wDay, sysTime->wHour, sysTime->wMinute, sysTime->wSecond);
    fclose(f);
    logcall("SaveAutoPGMFile(%p, \"%s\", %d) -> TRUE, %s", hParentWnd, lpszTitle, bRserve, path);
    return TRUE;
}
#endif

/* The answer to every save-changes question: Answer= of StandIn.ini, No when absent. */
static int answer(void)
{
    char value[32];
    ini_get("StandIn.ini", "Answer", value, sizeof value);
    if (strcasecmp(value, "Yes") == 0)
        return IDYES;
    if (strcasecmp(value, "Cancel") == 0)
        return IDCANCEL;
    return IDNO;
}

#ifdef CV17ST
int CheckSaveChangedData(void *hParentWnd, SYSTEMTIME *readTime)
{
    static const SYSTEMTIME zero;
    int ret = memcmp(readTime, &zero, sizeof zero) == 0 ? IDNO : answer();
    logcall("CheckSaveChangedData(%p) -> %d", hParentWnd, ret);
    return ret;
}

void ReadLogoFile(void *hParentWnd, const char *lpszTitle)
{
    logcall("ReadLogoFile(%p, \"%s\") -> void", hParentWnd, lpszTitle);
}

void SaveLogoFile(void *hParentWnd, const char *lpszTitle)
{
    logcall("SaveLogoFile(%p, \"%s\") -> void", hParentWnd, lpszTitle);
}

void ShowHelpPDF(void *hParentWnd)
{
    logcall("ShowHelpPDF(%p) -> void", hParentWnd);
}

void ExecuteDordarioProcess(const char *lpszPath, const char *lpszParam, const char *lpszTitle, void *hParentWnd)
{
    pid_t pid = fork();
    if (pid == 0) {
        /* The grandchild runs the program, so nobody has to wait for it. */
        if (fork() == 0) {
            setsid();
            execl(lpszPath, lpszPath, lpszParam, (char *) NULL);
        }
        _exit(0);
    }
    if (pid > 0)
        waitpid(pid, NULL, 0);
    logcall("ExecuteDordarioProcess(\"%s\", \"%s\", \"%s\", %p) -> %s", lpszPath, lpszParam, lpszTitle,
            hParentWnd, pid > 0 ? "started" : strerror(errno));
}
#endif

#if defined(CV17PR) || defined(CV17PS) || defined(CV17GP) || defined(CV17TX)
/* A tab handle n is the file Temp/Tabs/n, holding its name, rectangle and option. */
static void *alloc_tab(const char *name, void *hParentWnd, int l, int t, int r, int b, const char *option)
{
    char dir[PATH_LEN], path[PATH_LEN];
    intptr_t n;
    int fd = -1;
    data_path(dir, "Temp/Tabs");
    make_dirs(dir);
    for (n = 1; fd < 0 && n < 100000; n++) {
        snprintf(path, sizeof path, "%s/%ld", dir, (long) n);
        fd = open(path, O_WRONLY | O_CREAT | O_EXCL, 0666);
    }
    n--;
    dprintf(fd, "%s %d %d %d %d %s\n", name, l, t, r, b, option);
    close(fd);
    logcall("Alloc%s(%p, %d, %d, %d, %d, \"%s\") -> %ld", name, hParentWnd, l, t, r, b, option, (long) n);
    return (void *) n;
}

static void show_tab(const char *name, void *pDialog)
{
    char rel[64], path[PATH_LEN], line[256] = "";
    FILE *f;
    snprintf(rel, sizeof rel, "Temp/Tabs/%ld", (long) (intptr_t) pDialog);
    data_path(path, rel);
    if ((f = fopen(path, "r")) != NULL) {
        if (fgets(line, sizeof line, f) == NULL)
            line[0] = '\0';
        fclose(f);
    }
    line[strcspn(line, "\n")] = '\0';
    logcall("FormInsideDoModal%s(%ld) -> shown: %s", name, (long) (intptr_t) pDialog, line);
}

static BOOL close_tab(const char *name, void *pDialog)
{
    char rel[64], path[PATH_LEN];
    snprintf(rel, sizeof rel, "Temp/Tabs/%ld", (long) (intptr_t) pDialog);
    data_path(path, rel);
    unlink(path);
    logcall("FormInsideClose%s(%ld) -> TRUE", name, (long) (intptr_t) pDialog);
    return TRUE;
}

static BOOL confirm_tab(const char *name, void *pDialog)
{
    BOOL ret = answer() != IDCANCEL;
    logcall("ConfirmChanged%s(%ld) -> %s", name, (long) (intptr_t) pDialog, ret ? "TRUE" : "FALSE");
    return ret;
}

#define TAB_EXPORTS(TAB, CONFIRM)                                                          \
    void *Alloc##TAB(void *hParentWnd, int l, int t, int r, int b)                         \
    { return alloc_tab(#TAB, hParentWnd, l, t, r, b, ""); }                                \
    void FormInsideDoModal##TAB(void *pDialog) { show_tab(#TAB, pDialog); }                \
    BOOL FormInsideClose##TAB(void *pDialog) { return close_tab(#TAB, pDialog); }          \
    BOOL CONFIRM(void *pDialog) { return confirm_tab(#TAB, pDialog); }
#endif

#if defined(CV17PR) || defined(CV17PS) || defined(CV17BS) || defined(CV17KY) || defined(CV17TK)
static int do_modal(const char *name, void *hParentWnd)
{
    logcall("%s(%p) -> %d", name, hParentWnd, IDOK);
    return IDOK;
}

#define MODAL_EXPORT(NAME) \
    int NAME(void *hParentWnd) { return do_modal(#NAME, hParentWnd); }
#endif

#ifdef CV17PR
void *AllocItemSetTab(void *hParentWnd, int l, int t, int r, int b, const char *lpszOption)
{
    return alloc_tab("ItemSetTab", hParentWnd, l, t, r, b, lpszOption);
}
void FormInsideDoModalItemSetTab(void *pDialog) { show_tab("ItemSetTab", pDialog); }
BOOL FormInsideCloseItemSetTab(void *pDialog) { return close_tab("ItemSetTab", pDialog); }
BOOL ConfirmChangedItemSetTab(void *pDialog) { return confirm_tab("ItemSetTab", pDialog); }
MODAL_EXPORT(DoModalGroupDlg)
MODAL_EXPORT(DoModalClerkDlg)
#endif

#ifdef CV17PS
TAB_EXPORTS(PrtReceiptSetTab, ConfirmChangedPrtReceiptSetTab)
MODAL_EXPORT(DoModalPrtReportSetTab)
MODAL_EXPORT(DoModalPrtMenuMsgTab)
#endif

#ifdef CV17GP
TAB_EXPORTS(StampSetTab, ConfirmChangedeStampSetTab)
#endif

#ifdef CV17TX
TAB_EXPORTS(TaxTabDlg, ConfirmChangedTaxTabDlg)
#endif

#ifdef CV17BS
MODAL_EXPORT(DoModalGeneralTab)
#endif

#ifdef CV17KY
MODAL_EXPORT(DoModalFuncButtonTab)
#endif

#ifdef CV17TK
MODAL_EXPORT(DoModalKeySheetPrt)
#endif
