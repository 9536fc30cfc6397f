/*
 * Declares the service that registers picture origins under locator id strings and looks them up
 * by locator or by file. It reserves locator numbers, and it saves, copies or undoes pending
 * changes. It also cuts an image to an IRelativeFrame and lists or deletes image files.
 */
using System.Collections.Generic;
using System.Drawing;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.tools;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces
{
    public interface IPictureService
    {
        string RegisterOrigin(PictureOrigin origin, bool deleteAfterUsage);
        PictureOrigin LookupImage(string locatorId);
        PictureOrigin LookupOrigin(string locatorId);

        string LookupPersistentLocator(PictureOrigin origin);
        string LookupPersistentLocator(string file);


        IEnumerable<int> KnownLocatorNumbers();
        void BlockLocatorNumber(int locatorNumber);

        void SaveChanges(string pfyFileName);

        void Copy();

        void UndoChanges();

        Bitmap CutImageToFrame(Image image, IRelativeFrame frame);

        IEnumerable<string> GetAllImages();

        bool DeleteImage(string pathName);
    }
}
