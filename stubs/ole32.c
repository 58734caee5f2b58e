/* Stand-in for Windows COM's class registration and activation (ole32), which these machines
   lack: CoRegisterClassObject keeps a class factory for a CLSID in this process, and
   CoCreateInstance asks that factory for a new object. Built into libole32.so by OPOS.Stubs.csproj. */
#include <stdint.h>
#include <string.h>

typedef struct { uint32_t data1; uint16_t data2, data3; uint8_t data4[8]; } GUID;
typedef struct Unknown Unknown;
/* IUnknown's slots, then IClassFactory's CreateInstance. */
typedef struct {
    int32_t (*QueryInterface)(Unknown *self, const GUID *iid, void **object);
    uint32_t (*AddRef)(Unknown *self);
    uint32_t (*Release)(Unknown *self);
    int32_t (*CreateInstance)(Unknown *self, Unknown *outer, const GUID *iid, void **object);
} Vtbl;
struct Unknown { Vtbl *vtbl; };

static const GUID IID_IClassFactory = {0x00000001, 0, 0, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static struct { GUID clsid; Unknown *factory; } classes[64];
static int count;

static int find(const GUID *clsid)
{
    int i = 0;
    while (i < count && memcmp(&classes[i].clsid, clsid, sizeof(GUID)))
        i++;
    return i;
}

/* A later registration of the same CLSID takes the place of the earlier one. */
int32_t CoRegisterClassObject(const GUID *clsid, Unknown *object, uint32_t context, uint32_t flags, uint32_t *cookie)
{
    int i = find(clsid);
    if (i == 64)
        return (int32_t)0x8007000E; /* E_OUTOFMEMORY */
    Unknown *factory;
    int32_t hr = object->vtbl->QueryInterface(object, &IID_IClassFactory, (void **)&factory);
    if (hr < 0)
        return hr;
    if (i < count)
        classes[i].factory->vtbl->Release(classes[i].factory);
    else
        classes[count++].clsid = *clsid;
    classes[i].factory = factory;
    *cookie = i + 1;
    return 0;
}

int32_t CoCreateInstance(const GUID *clsid, Unknown *outer, uint32_t context, const GUID *iid, void **object)
{
    int i = find(clsid);
    *object = 0;
    if (i == count)
        return (int32_t)0x80040154; /* REGDB_E_CLASSNOTREG */
    return classes[i].factory->vtbl->CreateInstance(classes[i].factory, outer, iid, object);
}
