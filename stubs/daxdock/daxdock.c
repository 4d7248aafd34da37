/* Stands in for the native daxdock.dll (the object factory of the ADO and key libraries, Windows
   only): it makes no object, so every request answers FALSE with a null interface. */

typedef struct { unsigned char bytes[16]; } guid;

int DaxDockCreateInstance(const char *interface_name, void **result) { *result = 0; return 0; }
int DaxDockCreateInstanceEx(guid clsid, guid iid, const char *dll_name, void **result) { *result = 0; return 0; }
