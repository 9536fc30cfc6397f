/*
 * Business object with a fixed id whose state can be saved to a snapshot and restored from it.
 */
using System;
using com.mivenia.family.businessobjects.common;

namespace com.mivenia.family.businessobjects.interfaces
{
    public interface IRelatable
    {
        Guid Id { get; }

        BoSnapshot CreateSnapshot();

        void RestoreFromSnapshot(BoSnapshot snapshot);
    }
}
