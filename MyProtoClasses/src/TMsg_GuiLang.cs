/*
 * Carries a repeated list of GUI language records, each pairing a required name with a required
 * integer name_res_id. The outer message exposes the list only through a get-only property.
 * Deserialization and callers therefore fill that one list instance rather than replacing it.
 */
using System;

namespace MyProtoClasses
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TMsg_GuiLang")]
    public class TMsg_GuiLang : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly and created with the object, so it is never null; an empty list writes nothing,
        /// so an absent field and an empty list read back the same.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TMsg_GuiLang.Msg_GuiLangRecord> _list_Msg_GuiLangRecord = new global::System.Collections.Generic.List<TMsg_GuiLang.Msg_GuiLangRecord>();

        [global::ProtoBuf.ProtoMember(1, Name=@"list_Msg_GuiLangRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TMsg_GuiLang.Msg_GuiLangRecord> list_Msg_GuiLangRecord => _list_Msg_GuiLangRecord;

        /// <summary>
        /// extensionObject is passed by ref so the helper can create and store the extension store
        /// on first use when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_GuiLangRecord")]
        public class Msg_GuiLangRecord : global::ProtoBuf.IExtensible
        {
            private string _name;
            private int _name_res_id;
            private global::ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// Required fields are written even when they hold a default value; nothing here checks
            /// that name is non-empty or unique in the list.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }

            /// <summary>
            /// Encoded as a plain varint, so a negative value takes ten bytes on the wire while
            /// small positive ids take one or two.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name_res_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int name_res_id
            {
                get { return _name_res_id; }
                set { _name_res_id = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
