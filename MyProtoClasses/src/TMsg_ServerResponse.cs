/*
 * Wraps a server reply as a protobuf-net message: a required error_code plus optional raw bytes in
 * proto_data, which this class does not interpret.
 */
using System;

namespace MyProtoClasses
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TMsg_ServerResponse")]
	public class TMsg_ServerResponse : global::ProtoBuf.IExtensible
	{
		public TMsg_ServerResponse() {}
		
		private int _error_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error_code
		{
			get { return _error_code; }
			set { _error_code = value; }
		}
		/// <summary>
		/// A null array means tag 2 is absent. An empty array counts as present and is written as a
		/// zero-length field.
		/// </summary>
		private byte[] _proto_data;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"proto_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] proto_data
		{
			get { return _proto_data; }
			set { _proto_data = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool proto_dataSpecified
		{
			get { return _proto_data != null; }
			set
			{
				// Setting true while null stores this.proto_data, which is null, so presence stays
				// false. Only assigning an array turns it on.
				if (value == (_proto_data == null))
					_proto_data = value ? this.proto_data : null;
			}
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
