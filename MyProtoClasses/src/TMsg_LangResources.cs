/*
 * Holds a localisation table in two independent repeated fields. Tag 1 is a list of string
 * records, each with an integer id and one required text field per column RU, EN, DE, ES, FR and
 * CN. Tag 2 is a separate list of languages, each described by id, name and code. Nothing in these
 * classes links a language entry to a record column or checks either list for duplicate ids, so
 * lookups are left to the code that reads the message.
 */
using System;

namespace MyProtoClasses 
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TMsg_LangResources")]
    public class TMsg_LangResources : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Records keep the order they had on the wire; protobuf-net appends decoded items to this
        /// existing instance, so deserializing into an object that already holds records adds to
        /// them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TMsg_LangResources.Msg_LangResourcesRecord> _list_Msg_LangResourcesRecord = new global::System.Collections.Generic.List<TMsg_LangResources.Msg_LangResourcesRecord>();

        [global::ProtoBuf.ProtoMember(1, Name=@"list_Msg_LangResourcesRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TMsg_LangResources.Msg_LangResourcesRecord> list_Msg_LangResourcesRecord => _list_Msg_LangResourcesRecord;

        /// <summary>
        /// Declared after the first list's property, but tag 2 on its property, not declaration
        /// position, identifies this list on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TMsg_LangResources.Msg_LangResourcesLanguage> _list_Msg_LangResourcesLanguage = new global::System.Collections.Generic.List<TMsg_LangResources.Msg_LangResourcesLanguage>();

        [global::ProtoBuf.ProtoMember(2, Name=@"list_Msg_LangResourcesLanguage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TMsg_LangResources.Msg_LangResourcesLanguage> list_Msg_LangResourcesLanguage => _list_Msg_LangResourcesLanguage;
  
        /// <summary>
        /// Lets fields with unknown tags survive a read and be written back out instead of being
        /// dropped.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_LangResourcesLanguage")]
        public class Msg_LangResourcesLanguage : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Plain varint id; being required, it is written even when 0.
            /// </summary>
            private int _id;
            private string _name;
            private string _code;
            private global::ProtoBuf.IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// Returned exactly as stored, so a language built in code without a name reads back
            /// null rather than "".
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }

            /// <summary>
            /// Required string like name; the class keeps no index by code, so finding a language
            /// by code means scanning the list.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string code
            {
                get { return _code; }
                set { _code = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_LangResourcesRecord")]
        public class Msg_LangResourcesRecord : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Record key as a varint; the list does not enforce uniqueness, so two records with
            /// the same id can both be present.
            /// </summary>
            private int _id;
            private string _RU;
            private string _EN;
            private string _DE;
            private string _ES;
            private string _FR;
            private string _CN;
            private global::ProtoBuf.IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// The six text columns take tags 2 to 7 in the order RU, EN, DE, ES, FR, CN; swapping
            /// two tags would silently swap column contents when reading data written with the
            /// current layout.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RU", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string RU
            {
                get { return _RU; }
                set { _RU = value; }
            }

            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"EN", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string EN
            {
                get { return _EN; }
                set { _EN = value; }
            }

            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"DE", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string DE
            {
                get { return _DE; }
                set { _DE = value; }
            }

            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ES", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string ES
            {
                get { return _ES; }
                set { _ES = value; }
            }

            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"FR", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string FR
            {
                get { return _FR; }
                set { _FR = value; }
            }

            /// <summary>
            /// CN holds the last used tag, 7, so another column needs tag 8 or higher to stay
            /// readable alongside existing data.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"CN", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string CN
            {
                get { return _CN; }
                set { _CN = value; }
            }


            /// <summary>
            /// Each record keeps its own extension store, separate from the outer message's.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
