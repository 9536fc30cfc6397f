/* Stand-in for kernel32.dll: LoadLibraryEx, with which Core and qualaLia preload picdb.dll. Loads the
   file with dlopen; the Windows search-path flags have no meaning here. */
#include <dlfcn.h>

void *LoadLibraryEx(const char *fileName, void *file, int flags) { return dlopen(fileName, RTLD_NOW); }
