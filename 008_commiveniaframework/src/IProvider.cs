namespace com.mivenia.framework
{
    public interface IProvider
    {
        string Current { get; set; }

        /// <summary>
        /// Return 'True' if Current refers to a single image
        /// </summary>
        bool SingleImage { get; }

        /// <summary>
        /// Returns 'True' if Current refers to a single image and has a previous image
        /// </summary>
        bool HasPreviousImage { get; }

        /// <summary>
        /// Returns 'True' if Current refers to a single image and has a next image
        /// </summary>
        bool HasNextImage { get; }

        void Navigate(bool previous);

        /// <summary>
        /// Lets the light box hand a single image over to the provider's handler.
        /// </summary>
        LightBox.SingleImageHandoverHandler SingleImageHandedOverHandler { get; }
    }
}
