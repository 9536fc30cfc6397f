/*
 * Gives the general picture editor the icons and insert text used for location pictures. The
 * constructor passes the change state and image provider unchanged to the base class.
 */
using System.Drawing;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.picture
{
    public class LocationPictureEditor : PictureEditor
    {
        public LocationPictureEditor(PictureChangeState state, IImageProvider provider) : base(state, provider) {}

        public override Image RotateLeftIcon => Properties.Resources.Ort_Rotieren_Links_16;
        public override Image RotateRightIcon => Properties.Resources.Ort_Rotieren_Rechts_16;
        public override Image CutToSizeIcon => Properties.Resources.Location_Beschneiden_16;
        public override Image RemoveIcon => Properties.Resources.Portraitbild_Ort_Loeschen_16;
        public override Image InsertIcon => Properties.Resources.Portraitbild_Ort_einfuegen_16;

        /// <summary>
        /// A fixed lowercase identifier with underscores, returned as is.
        /// </summary>
        public override string InsertText => "bild_zur_ortsangabe_einfuegen";
    }
}
