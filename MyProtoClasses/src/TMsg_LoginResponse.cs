/*
 * Holds a login reply: a required user_id and session_key plus an optional dt_last_save. The
 * presence of dt_last_save is tracked by a nullable backing field and exposed through
 * dt_last_saveSpecified.
 */
using System;
using System.ComponentModel;

namespace MyProtoClasses 
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TMsg_LoginResponse")]
    public class TMsg_LoginResponse : global::ProtoBuf.IExtensible
    {
        private int _user_id;
        private string _session_key;
        /// <summary>
        /// Nullable so an absent value differs from an explicit 0.
        /// </summary>
        private long? _dt_last_save;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"session_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_key
        {
            // Returned as stored, so an instance whose key was never set yields null rather than
            // "".
            get { return _session_key; }
            set { _session_key = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dt_last_save", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long dt_last_save
        {
            // Reads 0 when absent; use dt_last_saveSpecified to tell absent from 0.
            get { return _dt_last_save ?? default(long); }
            set { _dt_last_save = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool dt_last_saveSpecified
        {
            get { return _dt_last_save != null; }
            // Setting true on an unset value stores 0L; setting false clears it to null; repeating
            // the current state does nothing.
            set { if (value == (_dt_last_save == null)) _dt_last_save = value ? this.dt_last_save : (long?)null; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
