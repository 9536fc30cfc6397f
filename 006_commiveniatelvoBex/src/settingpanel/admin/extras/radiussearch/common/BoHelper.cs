/*
 * Extension methods that compare business objects by value: each side is turned into a snapshot
 * with CreateSnapshot, and the snapshots are compared with BoSnapshot.Equals.
 */
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.common
{
    public static class BoHelper
    {
        public static bool EqualsSnapshot(this IRelatable bo, BoSnapshot snapshot)
        {
            return bo.CreateSnapshot().Equals(snapshot);
        }

        public static bool EqualsBo(this IRelatable bo, IRelatable other)
        {
            return bo.CreateSnapshot().Equals(other.CreateSnapshot());
        }
    }
}
