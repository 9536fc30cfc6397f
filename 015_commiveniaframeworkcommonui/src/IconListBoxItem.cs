namespace com.mivenia.framework.common.ui
{
    /// <summary>
    ///     Ein Listbox-Item das für die IconListBox verwendbar ist.
    /// </summary>
    public class IconListBoxItem
    {
        /// <summary>
        /// The value -1 means no icon; OnDrawItem then draws only the background.
        /// </summary>
        private int _myImageIndex;


        /// <summary>
        ///     Index des darzustellenden Icons.
        /// </summary>
        public int ImageIndex
        {
            get => _myImageIndex;
            set => _myImageIndex = value;
        }

        /// <summary>
        ///     Initialisiert eine neue Instanz der IconListBoxItem-Klasse.
        /// </summary>
        /// <param name="index">
        ///     Der anzuzeigende Index.
        /// </param>
        public IconListBoxItem(int index)
        {
            _myImageIndex = index;
        }

        /// <summary>
        ///     Initialisiert eine neue Instanz der IconListBoxItem-Klasse.
        /// </summary>
        public IconListBoxItem() : this(-1)
        {
        }

        /// <summary>
        ///     Gibt Leerstring zurück.
        /// </summary>
        /// <returns>
        ///     Leerstring.
        /// </returns>
        public override string ToString()
        {
            // An empty string is returned so that the ListBox shows no text for an item; only the
            // icon is visible.
            return "";
        }
    }
}
