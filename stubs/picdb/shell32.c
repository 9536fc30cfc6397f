/* Stand-in for shell32.dll: FindExecutable (005 MiveniaShell). There are no file associations here, so
   it always answers SE_ERR_NOASSOC with an empty result, in the Windows return convention (<= 32 = failure). */
#define SE_ERR_NOASSOC 31

int FindExecutable(const char *file, const char *directory, char *result) { if (result) *result = 0; return SE_ERR_NOASSOC; }
