/*
 * Holds rabbit mutation levels as a list of records. Each record has required
 * rabbitsCountForUpgrade, rabbitVsCarrotExchangeFactor, level, name_res_id and descr_res_id. With
 * no optional fields there are no ...Specified properties, and every field is written even at its
 * default value. The list keeps arrival order; nothing sorts records by level or checks that
 * levels are unique.
 */
using System;

namespace MyProtoClasses 
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TMsg_RabbitMutationLevels")]
    public class TMsg_RabbitMutationLevels : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Get-only and readonly; callers change contents in place, and an empty list is written as
        /// nothing at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord> _records = new global::System.Collections.Generic.List<TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord>();

        [global::ProtoBuf.ProtoMember(1, Name=@"records", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord> records => _records;

        /// <summary>
        /// extensionObject is passed by ref so the helper can create and store it on first use when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_RabbitMutationLevelRecord")]
        public class Msg_RabbitMutationLevelRecord : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Stored as double although it reads as a count, matching the other non-integer fields
            /// here.
            /// </summary>
            private double _rabbitsCountForUpgrade;
            /// <summary>
            /// Double factor; the class places no range on it, so zero or negative values pass
            /// through unchanged.
            /// </summary>
            private double _rabbitVsCarrotExchangeFactor;
            /// <summary>
            /// Carried inside the record rather than implied by list position; finding a given
            /// level means scanning the list.
            /// </summary>
            private int _level;
            private int _name_res_id;
            private int _descr_res_id;
            private global::ProtoBuf.IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rabbitsCountForUpgrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public double rabbitsCountForUpgrade
            {
                get { return _rabbitsCountForUpgrade; }
                set { _rabbitsCountForUpgrade = value; }
            }

            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rabbitVsCarrotExchangeFactor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public double rabbitVsCarrotExchangeFactor
            {
                get { return _rabbitVsCarrotExchangeFactor; }
                set { _rabbitVsCarrotExchangeFactor = value; }
            }

            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }

            /// <summary>
            /// Two separate resource ids; the class does not check that either refers to an
            /// existing entry.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"name_res_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int name_res_id
            {
                get { return _name_res_id; }
                set { _name_res_id = value; }
            }

            /// <summary>
            /// Required like the rest, so a 0 is written explicitly rather than left out.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"descr_res_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int descr_res_id
            {
                get { return _descr_res_id; }
                set { _descr_res_id = value; }
            }

            /// <summary>
            /// Each record keeps its own extension store, separate from the outer list message's.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
