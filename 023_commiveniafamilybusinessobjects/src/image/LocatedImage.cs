/*
 * Describes one image by id, title, description, coordinate, thumbnail path and ranking. Add
 * methods fill its lists of keywords, categories, location names and pictured persons. The lists
 * are exposed only as iterator sequences, so callers cannot change them through those properties.
 * The full image path is not stored up front: ImagePath asks RetrieveImageDelegate for it with
 * ImageId on first read and caches the answer.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.location;

namespace com.mivenia.family.businessobjects.image
{
    public class LocatedImage
    {
        private readonly List<string> _keyWords = new List<string>();
        private readonly List<string> _locationNames = new List<string>();
        private readonly List<string> _categories = new List<string>();
        private readonly List<PersonName> _picturedPersonNames = new List<PersonName>();
        private string _imagePath;

        public void AddKeyWord(string keyword)
        {
            _keyWords.Add(keyword);
        }

        public void AddCategory(string category)
        {
            _categories.Add(category);
        }

        public void AddLocationName(string location)
        {
            _locationNames.Add(location);
        }

        public void AddPersonName(string preName, string lastName)
        {
            _picturedPersonNames.Add(new PersonName(preName, lastName));
        }

        /// <summary>
        /// Must be set before ImagePath is read while no path is cached; otherwise Invoke on a null
        /// delegate throws NullReferenceException.
        /// </summary>
        public GetImageDelegate RetrieveImageDelegate { get; set; }

        #region gui representation for tree

        public IEnumerable<string> Keywords
        {
            get
            {
                // The list is read lazily, so adding to it while a caller is still walking this
                // sequence makes List throw InvalidOperationException.
                foreach (string keyword in _keyWords)
                    yield return keyword;
            }
        }

        public IEnumerable<string> Categories
        {
            get
            {
                foreach (string category in _categories)
                    yield return category;
            }
        }

        public IEnumerable<string> LocationNames
        {
            get
            {
                foreach (string locationNames in _locationNames)
                    yield return locationNames;
            }
        }

        public IEnumerable<PersonName> PicturedPersonNames
        {
            get { foreach (PersonName name in _picturedPersonNames) yield return name; }
        }

        #endregion

        public string Id { get; set; }
        public uint ImageId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public GeoCoordinate Coordinate { get; set; }
        public string ThumbnailPath { get; set; }

        public string ImagePath
        {
            get
            {
                // A null or empty result is not cached, so the delegate is called again on the
                // next read.
                if (string.IsNullOrEmpty(_imagePath))
                {
                    _imagePath = RetrieveImageDelegate.Invoke(ImageId);
                }
                return _imagePath;
            }
        }

        public int Ranking { get; set; }

        /// <summary>
        /// Maps an ImageId to the path string that ImagePath returns.
        /// </summary>
        public delegate string GetImageDelegate(uint id);
    }
}
