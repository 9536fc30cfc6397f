/*
 * Level of detail of a place. Values run from Place at 1 up to Country at 13, and Unknown is 0.
 */
namespace com.mivenia.family.businessobjects.location
{
    public enum Granularity
    {
        Unknown = 0,

        Place = 1,
        Housenumber = 2,
        Route = 3,

        Sublocality2 = 4,
        Sublocality1 = 5,

        Locality = 6,

        PostalCode = 7,

        /// <summary>
        /// Among these, a larger suffix gets the smaller value.
        /// </summary>
        Admin5 = 8,
        Admin4 = 9,
        Admin3 = 10,
        Admin2 = 11,
        Admin1 = 12,

        Country = 13
    }
}
