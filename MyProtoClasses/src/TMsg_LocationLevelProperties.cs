/*
 * Describes per-level location settings as a list of records. Each record carries required
 * rabbitsSlots, carrotForNextLevelUp, level and maxRabbitsOnSlots, plus an optional nameResId. The
 * presence of nameResId is tracked by a nullable backing field and exposed through
 * nameResIdSpecified. Records stay in arrival order, and the class neither sorts them by level nor
 * checks that levels are unique, so a search by level needs its own lookup.
 */
using System;
using System.ComponentModel;

namespace MyProtoClasses 
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TMsg_LocationLevelProperties")]
    public class TMsg_LocationLevelProperties : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Get-only and readonly: callers add, remove or clear items but cannot assign a new list,
        /// and it is never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord> _records = new global::System.Collections.Generic.List<TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord>();

        [global::ProtoBuf.ProtoMember(1, Name=@"records", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord> records => _records;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_LocationLevelPropertyRecord")]
        public class Msg_LocationLevelPropertyRecord : global::ProtoBuf.IExtensible
        {
            private int _rabbitsSlots;
            /// <summary>
            /// Held as double, like maxRabbitsOnSlots, while the slot count and level are int.
            /// </summary>
            private double _carrotForNextLevelUp;
            /// <summary>
            /// level is carried inside the record, not implied by list position; nothing requires
            /// the record at index 0 to be level 0 or 1.
            /// </summary>
            private int _level;
            private double _maxRabbitsOnSlots;
            /// <summary>
            /// Nullable so that "no name resource" stays distinct from a resource id of 0.
            /// </summary>
            private int? _nameResId;
            private global::ProtoBuf.IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rabbitsSlots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int rabbitsSlots
            {
                get { return _rabbitsSlots; }
                set { _rabbitsSlots = value; }
            }

            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"carrotForNextLevelUp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public double carrotForNextLevelUp
            {
                get { return _carrotForNextLevelUp; }
                set { _carrotForNextLevelUp = value; }
            }

            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }

            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"maxRabbitsOnSlots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public double maxRabbitsOnSlots
            {
                get { return _maxRabbitsOnSlots; }
                set { _maxRabbitsOnSlots = value; }
            }

            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nameResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int nameResId
            {
                // Reads 0 when absent, which is also a valid id value, so check nameResIdSpecified
                // before trusting 0.
                get { return _nameResId ?? default(int); }
                set { _nameResId = value; }
            }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool nameResIdSpecified
            {
                get { return _nameResId != null; }
                // Setting true on an unset id stores 0 from the getter; setting false clears it;
                // setting the current state again does nothing.
                set { if (value == (_nameResId == null)) _nameResId = value ? this.nameResId : (int?)null; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }   
}
