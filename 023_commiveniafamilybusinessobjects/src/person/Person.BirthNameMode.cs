/*
 * Declares, inside the partial Person class, a nested enum with three choices: TakeMother,
 * TakeFather and TakeNone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.framework.common.serializing;
using com.mivenia.family.businessobjects.person.routing;
using com.mivenia.family.businessobjects.person.addresses;

namespace com.mivenia.family.businessobjects.person
{
    public partial class Person : SerializableObject, IComparable, IPerson
    {

        /// <summary>
        /// Without an access modifier this nested enum is private to Person, yet visible from every
        /// partial part of it.
        /// </summary>
        enum BirthNameModeType { TakeMother, TakeFather, TakeNone }

    }
}
