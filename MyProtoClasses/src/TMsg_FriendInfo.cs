/*
 * Holds one friend entry as a protobuf-net message with a required id and three optional fields:
 * nickname, avatar_url and rabbits_total. Each optional field sits in a nullable backing field, so
 * an unset value can be told apart from an empty or zero one. The getters hide that difference by
 * returning "" or 0. The matching ...Specified property exposes it and lets callers set or clear
 * presence.
 */
using System;
using System.ComponentModel;

namespace MyProtoClasses
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TMsg_FriendInfo")]
    public class TMsg_FriendInfo : global::ProtoBuf.IExtensible
    {
        private string _id;
        private string _nickname;
        private string _avatar_url;
        private double? _rabbits_total;
        /// <summary>
        /// Store for wire fields that have no property here; the explicit IExtensible method below
        /// creates it lazily, so it stays null until first needed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nickname
        {
            // Null means "not set"; returning "" spares callers a null check but makes an absent
            // nickname look like an empty one, so read nicknameSpecified to tell them apart.
            get { return _nickname ?? ""; }
            set { _nickname = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nicknameSpecified
        {
            get { return _nickname != null; }
            // Acts only when the requested state differs from the current one: true on an unset
            // field stores the getter's "", so it becomes present and empty; false drops it to
            // null; repeating the current state changes nothing.
            set { if (value == (_nickname == null)) _nickname = value ? this.nickname : null; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"avatar_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string avatar_url
        {
            get { return _avatar_url ?? ""; }
            set { _avatar_url = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool avatar_urlSpecified
        {
            get { return _avatar_url != null; }
            set { if (value == (_avatar_url == null)) _avatar_url = value ? this.avatar_url : null; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rabbits_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double rabbits_total
        {
            // An absent total reads as 0, the same as an explicit 0; rabbits_totalSpecified tells
            // the two apart.
            get { return _rabbits_total ?? default(double); }
            set { _rabbits_total = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool rabbits_totalSpecified
        {
            get { return _rabbits_total != null; }
            // Setting true on an unset total stores 0.0, taken from the getter.
            set { if (value == (_rabbits_total == null)) _rabbits_total = value ? this.rabbits_total : (double?)null; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
