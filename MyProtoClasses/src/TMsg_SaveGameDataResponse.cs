/*
 * Carries one required long, dt_last_save, as a protobuf-net message. It is always written, and a
 * message lacking tag 1 reads as 0; unknown tags are kept in the extension object.
 */
using System;

namespace MyProtoClasses
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TMsg_SaveGameDataResponse")]
	public class TMsg_SaveGameDataResponse : global::ProtoBuf.IExtensible
	{
		public TMsg_SaveGameDataResponse() {}
		
		private long _dt_last_save;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dt_last_save", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long dt_last_save
		{
			get { return _dt_last_save; }
			set { _dt_last_save = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
