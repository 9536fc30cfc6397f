/*
 * Holds the constant string FilesystemChangesByAdmin, named for a simple context.
 */
namespace com.mivenia.telvoBex.validation
{
    public static class FilesystemConstants
    {
        public const string SimpleContextFilesystemChangesByAdmin = "FilesystemChangesByAdmin";
    }
}
