/*
 * Describes an image with a position, together with keyword, category, place-name and person lists
 * that are filled through Add methods. The collections are exposed only as iterators over private
 * lists, so callers can read them but cannot change or cast them. The full image path is not
 * stored up front. It is fetched on first use through a delegate keyed by ImageId and then cached.
 */
using System.Collections.Generic;
using com.mivenia.framework.common.geo;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image
{
    public class LocatedImage
    {
        private readonly List<string> _keyWords = new List<string>();
        private readonly List<string> _categories = new List<string>();
        private readonly List<string> _locationNames = new List<string>();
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
        /// Must be set before ImagePath is first read, because that getter calls it directly.
        /// </summary>
        public GetImageDelegate RetrieveImageDelegate { get; set; }

        /// <summary>
        /// Iterates the live list, so adding a keyword while this is being enumerated throws an
        /// InvalidOperationException.
        /// </summary>
        public IEnumerable<string> Keywords
        {
            get
            {
                foreach (var keyword in _keyWords)
                {
                    yield return keyword;
                }
            }
        }

        public IEnumerable<string> Categories
        {
            get
            {
                foreach (var keyword in _categories)
                {
                    yield return keyword;
                }
            }
        }

        public IEnumerable<string> LocationNames
        {
            get
            {
                foreach (var keyword in _locationNames)
                {
                    yield return keyword;
                }
            }
        }

        public IEnumerable<PersonName> PicturedPersonNames
        {
            get
            {
                foreach (var keyword in _picturedPersonNames)
                {
                    yield return keyword;
                }
            }
        }

        public string Id { get; set; }
        public uint ImageId { get; set; }

        public string Title { get; set; }
        public string Description { get; set; }

        public GeoCoordinate Coordinate { get; set; }

        public string ThumbnailPath { get; set; }

        /// <summary>
        /// The delegate is called when the cached path is null or empty, so an empty result is
        /// requested again on the next read.
        /// </summary>
        public string ImagePath
        {
            get
            {
                if (string.IsNullOrEmpty(_imagePath))
                {
                    _imagePath = RetrieveImageDelegate(ImageId);
                }
                return _imagePath;
            }
        }

        public delegate string GetImageDelegate(uint id);

        public int Ranking { get; set; }
    }
}
