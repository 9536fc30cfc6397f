/*
 * Holds application-wide settings through a lazily created, replaceable shared instance and takes
 * part in serialization. The program version of the loaded file is read as an attribute, and the
 * root person is read as a named reference node.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common;
using com.mivenia.framework.common.services;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.common
{
    public class GeneralSettings : SerializableObject
    {
        private static GeneralSettings _instance;

        private IPerson _rootPerson;

        private int[] _fileVersionElements;

        public GeneralSettings()
        {
        }

        public static GeneralSettings Instance
        {
            get
            {
                return _instance ?? (_instance = new GeneralSettings());
            }

            set
            {
                _instance = value;
            }
        }

        public IPerson RootPerson
        {
            get
            {
                return _rootPerson;
            }

            set
            {
                _rootPerson = value;
            }
        }

        public ProgramVersion FileProgramVersion
        {
            get
            {
                // Built from the version elements stored when the attribute was read during
                // deserialization.
                return new ProgramVersion(_fileVersionElements);
            }
        }

        public override ObjectVersion Version
        {
            get
            {
                return new ObjectVersion("1.0.0");
            }
        }

        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                // The attribute receives a setter rather than a value, so reading it fills
                // _fileVersionElements.
                yield return new ProgramVersion(t => _fileVersionElements = t);
            }
        }

        public override IEnumerable<ISerializable> Nodes
        {
            get
            {
                yield return new SerializableReference("RootPerson", (ISerializable)_rootPerson);
            }
        }

        public override ISerializable CreateFor(string nodeName)
        {
            if ("RootPerson" == nodeName)
            {
                // Only the node name RootPerson is recognized; any other name throws
                // ArgumentException. The first delegate creates and stores a new Person, and the
                // second stores a resolved reference, which becomes null if it is not a Person.
                return new SerializableReference(nodeName, t => (ISerializable)(_rootPerson = new person.Person()), r => _rootPerson = r as person.Person);
            }

            throw new ArgumentException(string.Format("nodeName=<{0}> unknown for {1}", nodeName, GetType().Name));
        }
    }
}
