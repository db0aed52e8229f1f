/*
 * Lists a chance for each pack and bonus pairing; each record holds a required pack_id, a required
 * bonus_id and a float chance. The records sit in arrival order in one get-only list. The class
 * does not group records by pack, reject duplicate pairs or require a pack's chances to add up to
 * any total.
 */
using System;

namespace MyProtoClasses
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TMsg_PackRouletteBonusChances")]
    public class TMsg_PackRouletteBonusChances : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly and never null; decoded records are appended to this instance, so reading into
        /// a non-empty object keeps the earlier items.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord> _records = new global::System.Collections.Generic.List<TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord>();

        [global::ProtoBuf.ProtoMember(1, Name=@"records", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord> records => _records;

        /// <summary>
        /// Keeps fields with unknown tags from being dropped on a read and rewrite.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TMsg_PackRouletteBonusChanceRecord")]
        public class TMsg_PackRouletteBonusChanceRecord : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Encoded as a plain varint; a negative id would take ten bytes.
            /// </summary>
            private int _pack_id;
            /// <summary>
            /// The same bonus_id may appear under several pack_id values and vice versa; each
            /// record is one pairing.
            /// </summary>
            private int _bonus_id;
            /// <summary>
            /// A float, like roulette_chance in the sale packs, while the other non-integer fields
            /// in this configuration are double.
            /// </summary>
            private float _chance;
            /// <summary>
            /// Each record keeps its own extension store, separate from the list message's.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pack_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int pack_id
            {
                get { return _pack_id; }
                set { _pack_id = value; }
            }

            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bonus_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int bonus_id
            {
                get { return _bonus_id; }
                set { _bonus_id = value; }
            }

            /// <summary>
            /// FixedSize writes the float as a 4-byte fixed32 value; at float precision 0.1 reads
            /// back as about 0.10000000149 once widened to double, so compare chances with a
            /// tolerance.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"chance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float chance
            {
                get { return _chance; }
                set { _chance = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
