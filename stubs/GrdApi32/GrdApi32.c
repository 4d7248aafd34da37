/* Stands in for the native GrdApi32.dll (the Guardant key API, Windows only): a library that
   starts and hands out a handle but finds no key, so every login and every read fails. */

#define GRD_OK 0
#define GRD_NO_KEY 1   /* any code but 0 is an error */

static int handle_token;

int GrdStartup(unsigned int remote_mode) { return GRD_OK; }
void *GrdCreateHandle(void *grd, unsigned int mode, void *reserved) { return &handle_token; }
int GrdSetAccessCodes(void *grd, unsigned int pub, unsigned int rd, unsigned int wr, unsigned int mst) { return GRD_OK; }
int GrdSetFindMode(void *grd, unsigned int remote_mode, unsigned int flags, unsigned int prog, unsigned int id,
                   unsigned int sn, unsigned int ver, unsigned int mask, unsigned int type, unsigned int models,
                   unsigned int interfaces) { return GRD_OK; }
int GrdLogin(void *grd, unsigned int module, unsigned int flags) { return GRD_NO_KEY; }
int GrdLogout(void *grd, unsigned int mode) { return GRD_OK; }
int GrdGetInfo(void *grd, unsigned int code, unsigned int *data, unsigned int size) { *data = 0; return GRD_NO_KEY; }
int GrdRead(void *grd, unsigned int addr, unsigned int len, unsigned int *data, void *reserved) { *data = 0; return GRD_NO_KEY; }
int GrdSetWorkMode(void *grd, unsigned int work, unsigned int mode) { return GRD_NO_KEY; }
int GrdGetTime(void *grd, void *system_time, void *reserved) { return GRD_NO_KEY; }
int GrdCloseHandle(void *grd) { return GRD_OK; }
int GrdCleanup(void) { return GRD_OK; }
