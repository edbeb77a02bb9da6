/*
 * Stand-in for the Windows shell (shell32, user32, mpr) that JFolderTree calls, so its folder
 * tree runs under Mono on Linux. JFolderTree.dll.config maps those DLL names to this library.
 * Only the entry points JFolderTree imports are here. Where the file system can do the work it is
 * done for real: display and type names, an IShellFolder whose item lists hold real paths, item
 * attributes, and copy, move and delete. Where Windows would show its own UI (icons, image lists,
 * messages to the tree, the shell context menu, the network drive dialogs, beeps) it is a plain
 * stand-in that answers as if nothing was chosen.
 *
 * An item list here holds one item, a full UTF-8 path: [cb][path\0] then a zero terminator. The
 * empty path stands for the CSIDL_DRIVES folder, the computer.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <spawn.h>
#include <sys/stat.h>
#include <sys/wait.h>

typedef int32_t HRESULT;
#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_FAIL ((HRESULT)0x80004005)
#define E_INVALIDARG ((HRESULT)0x80070057)

#define SHGFI_DISPLAYNAME 0x200
#define SHGFI_TYPENAME 0x400
#define SHGFI_PIDL 0x8
#define SHGFI_USEFILEATTRIBUTES 0x10
#define CSIDL_DRIVES 0x11
#define SFGAO_GHOSTED 0x00008000u
#define SFGAO_LINK 0x00010000u
#define SFGAO_FOLDER 0x20000000u
#define FO_MOVE 1
#define FO_COPY 2
#define FO_DELETE 3

extern char **environ;

typedef struct {
    void *hIcon;
    int iIcon;
    uint32_t dwAttributes;
    char szDisplayName[260];
    char szTypeName[80];
} SHFILEINFO;

typedef struct {
    void *hwnd;
    int wFunc;
    const char *pFrom;
    const char *pTo;
    int fFlags;
    int fAnyOperationsAborted;
    void *hNameMappings;
    const char *lpszProgressTitle;
} SHFILEOPSTRUCT;

/* ---- item lists ---- */

static void *make_pidl(const char *path)
{
    size_t len = strlen(path) + 1;
    uint8_t *pidl = calloc(1, len + 4);
    uint16_t cb = (uint16_t)(len + 2);
    memcpy(pidl, &cb, 2);
    memcpy(pidl + 2, path, len);
    return pidl;
}

static const char *pidl_path(const void *pidl)
{
    return (const char *)pidl + 2;
}

void *ILCreateFromPath(const char *path) { return make_pidl(path); }
void ILFree(void *pidl) { free(pidl); }

uint32_t ILGetSize(const void *pidl)
{
    const uint8_t *p = pidl;
    uint16_t cb;
    uint32_t size = 2;
    if (!pidl) return 0;
    while (memcpy(&cb, p, 2), cb) { size += cb; p += cb; }
    return size;
}

/* ---- COM objects: a shell folder and an empty context menu ---- */

typedef struct {
    void **vtbl;
    int refs;
    char path[4096];
} Obj;

static void *folder_vtbl[13];
static void *menu_vtbl[8];

static Obj *new_obj(void **vtbl, const char *path)
{
    Obj *o = calloc(1, sizeof(Obj));
    o->vtbl = vtbl;
    o->refs = 1;
    strncpy(o->path, path, sizeof(o->path) - 1);
    return o;
}

static HRESULT QueryInterface(Obj *self, const uint32_t *riid, void **ppv)
{
    /* IUnknown, IShellFolder / IContextMenu, IContextMenu2, IContextMenu3, by their first field */
    uint32_t id = riid[0];
    int ok = id == 0 || (self->vtbl == folder_vtbl ? id == 0x000214E6
                         : (id == 0x000214E4 || id == 0x000214F4 || id == 0xBCFCE0A0));
    *ppv = ok ? self : NULL;
    if (!ok) return E_NOINTERFACE;
    self->refs++;
    return S_OK;
}

static uint32_t AddRef(Obj *self) { return ++self->refs; }

static uint32_t Release(Obj *self)
{
    int refs = --self->refs;
    if (refs <= 0) free(self);
    return refs;
}

static HRESULT NotImplemented(void) { return E_NOTIMPL; }

static void utf16_to_utf8(const uint16_t *in, char *out, size_t size)
{
    size_t n = 0;
    while (*in && n + 4 < size) {
        uint32_t c = *in++;
        if (c >= 0xD800 && c < 0xDC00 && *in >= 0xDC00 && *in < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*in++ - 0xDC00);
        if (c < 0x80) out[n++] = c;
        else if (c < 0x800) { out[n++] = 0xC0 | c >> 6; out[n++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[n++] = 0xE0 | c >> 12; out[n++] = 0x80 | (c >> 6 & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
        else { out[n++] = 0xF0 | c >> 18; out[n++] = 0x80 | (c >> 12 & 0x3F); out[n++] = 0x80 | (c >> 6 & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
    }
    out[n] = 0;
}

static HRESULT ParseDisplayName(Obj *self, void *hwnd, void *bc, const uint16_t *name, int *eaten, void **pidl, int *attributes)
{
    char rel[4096], path[8192];
    struct stat st;
    utf16_to_utf8(name, rel, sizeof(rel));
    if (rel[0] == '/' || !self->path[0])
        strcpy(path, rel);
    else
        snprintf(path, sizeof(path), "%s%s%s", self->path, self->path[strlen(self->path) - 1] == '/' ? "" : "/", rel);
    *pidl = NULL;
    if (path[0] && lstat(path, &st) != 0) return E_FAIL; /* "" is the desktop itself */
    *pidl = make_pidl(path);
    return S_OK;
}

static HRESULT BindToObject(Obj *self, void *pidl, void *bc, void *riid, Obj **ppv)
{
    *ppv = pidl ? new_obj(folder_vtbl, pidl_path(pidl)) : NULL;
    return pidl ? S_OK : E_INVALIDARG;
}

static HRESULT GetAttributesOf(Obj *self, int count, void **apidl, uint32_t *attributes)
{
    uint32_t all = ~0u;
    for (int i = 0; i < count; i++) {
        const char *path = pidl_path(apidl[i]), *name = strrchr(path, '/');
        struct stat st;
        uint32_t a = 0;
        if (stat(path, &st) == 0 && S_ISDIR(st.st_mode)) a |= SFGAO_FOLDER;
        if (lstat(path, &st) == 0 && S_ISLNK(st.st_mode)) a |= SFGAO_LINK;
        if (name && name[1] == '.') a |= SFGAO_GHOSTED;
        all &= a;
    }
    *attributes = count > 0 ? all : 0;
    return S_OK;
}

static HRESULT GetUIObjectOf(Obj *self, void *hwnd, uint32_t cidl, void **apidl, void *riid, uint32_t *reserved, Obj **ppv)
{
    *ppv = new_obj(menu_vtbl, cidl ? pidl_path(apidl[0]) : "");
    return S_OK;
}

static HRESULT QueryContextMenu(Obj *self, uint32_t hmenu, uint32_t index, uint32_t first, uint32_t last, uint32_t flags)
{
    return S_OK; /* no items added */
}

static HRESULT NoCommand(void) { return E_FAIL; } /* the menu holds no command */
static int32_t HandleMenuMsg(void) { return S_OK; }

static void *folder_vtbl[13] = {
    QueryInterface, AddRef, Release, ParseDisplayName, NotImplemented, BindToObject, NotImplemented,
    NotImplemented, NotImplemented, GetAttributesOf, GetUIObjectOf, NotImplemented, NotImplemented
};
static void *menu_vtbl[8] = {
    QueryInterface, AddRef, Release, QueryContextMenu, NoCommand, NoCommand, HandleMenuMsg, HandleMenuMsg
};

void SHGetDesktopFolder(Obj **ppshf) { *ppshf = new_obj(folder_vtbl, ""); }

int SHGetFolderLocation(void *hwnd, int folder, void *token, int reserved, void **ppidl)
{
    *ppidl = folder == CSIDL_DRIVES ? make_pidl("") : NULL;
    return *ppidl ? S_OK : E_INVALIDARG;
}

/* ---- file information ---- */

void *SHGetFileInfo(const char *pszPath, int attributes, SHFILEINFO *psfi, int cbFileInfo, uint32_t flags)
{
    const char *path = (flags & SHGFI_PIDL) ? pidl_path(pszPath) : pszPath;
    char name[4096];
    struct stat st;
    int isdir;
    memset(psfi, 0, cbFileInfo);
    if (!path[0]) {
        gethostname(psfi->szDisplayName, sizeof(psfi->szDisplayName) - 1);
        strcpy(psfi->szTypeName, "System Folder");
        return (void *)1;
    }
    isdir = stat(path, &st) == 0 && S_ISDIR(st.st_mode);
    if (!(flags & SHGFI_USEFILEATTRIBUTES) && lstat(path, &st) != 0) return NULL;
    if (flags & SHGFI_DISPLAYNAME) {
        /* the last path part; the root is shown as itself */
        size_t len;
        strncpy(name, path, sizeof(name) - 1);
        name[sizeof(name) - 1] = 0;
        while ((len = strlen(name)) > 1 && name[len - 1] == '/') name[len - 1] = 0;
        strncpy(psfi->szDisplayName, strrchr(name, '/') && name[1] ? strrchr(name, '/') + 1 : name, sizeof(psfi->szDisplayName) - 1);
    }
    if (flags & SHGFI_TYPENAME) {
        const char *ext = strrchr(path, '.');
        if (isdir) strcpy(psfi->szTypeName, "File folder");
        else if (ext && !strchr(ext, '/') && strlen(ext) < 40) {
            int i = 0;
            for (ext++; ext[i]; i++) psfi->szTypeName[i] = (ext[i] >= 'a' && ext[i] <= 'z') ? ext[i] - 32 : ext[i];
            strcpy(psfi->szTypeName + i, " File");
        }
        else strcpy(psfi->szTypeName, "File");
    }
    return (void *)1;
}

/* ---- copy, move and delete ---- */

static int run(char *const argv[])
{
    pid_t pid;
    int status;
    if (posix_spawnp(&pid, argv[0], NULL, NULL, argv, environ) != 0) return -1;
    if (waitpid(pid, &status, 0) < 0) return -1;
    return WIFEXITED(status) ? WEXITSTATUS(status) : -1;
}

int SHFileOperation(SHFILEOPSTRUCT *op)
{
    int result = 0;
    op->fAnyOperationsAborted = 0;
    for (const char *from = op->pFrom; from && *from; from += strlen(from) + 1) {
        char *copy[] = { "cp", "-R", "--", (char *)from, (char *)op->pTo, NULL };
        char *move[] = { "mv", "--", (char *)from, (char *)op->pTo, NULL };
        char *del[] = { "rm", "-rf", "--", (char *)from, NULL };
        switch (op->wFunc) {
        case FO_COPY: result |= run(copy); break;
        case FO_MOVE: result |= run(move); break;
        case FO_DELETE: result |= run(del); break;
        default: return E_INVALIDARG;
        }
    }
    return result;
}

/* ---- user interface: nothing is shown, nothing is chosen ---- */

void *CreatePopupMenu(void) { static intptr_t handle; return (void *)++handle; }
int DestroyMenu(void *menu) { return 1; }
int TrackPopupMenu(void *menu, int flags, int x, int y, int reserved, void *hwnd, int32_t *rect)
{
    memset(rect, 0, 4 * sizeof(int32_t));
    return 0;
}
int DestroyIcon(void *icon) { return 1; }
int MessageBeep(int type) { return 1; }
intptr_t SendMessage(void *hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
int WNetConnectionDialog(void *hwnd, int type) { return -1; }
int WNetDisconnectDialog(void *hwnd, int type) { return -1; }
