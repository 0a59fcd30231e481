/* Stand-in for the Windows kernel32 library-loading calls part 017 makes (LoadLibrary, GetProcAddress,
   FreeLibrary), over the system's dynamic loader. A path written with backslashes is read with slashes. */
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>

void *LoadLibrary(const char *path)
{
    char *unix_path = strdup(path);
    for (char *c = unix_path; *c; c++)
    {
        if (*c == '\\')
        {
            *c = '/';
        }
    }

    void *handle = dlopen(unix_path, RTLD_NOW | RTLD_LOCAL);
    free(unix_path);
    return handle;
}

void *GetProcAddress(void *module, const char *name)
{
    return module ? dlsym(module, name) : NULL;
}

int FreeLibrary(void *module)
{
    return module && dlclose(module) == 0;
}
