/*
 * A protobuf-net contract pairing a required string id with a repeated list of log records, which
 * is created with the object and filled in place.
 */
using System;

namespace MyProtoClasses
{
	/// <summary>
	/// One upload of log records, identified by unique_id.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TMsg_ClientLogsPack")]
	public class TMsg_ClientLogsPack : global::ProtoBuf.IExtensible
	{
		public TMsg_ClientLogsPack() {}
		
		private string _unique_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unique_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string unique_id
		{
			get { return _unique_id; }
			set { _unique_id = value; }
		}
		/// <summary>
		/// Readonly list: callers add records to it, and deserialization appends instead of
		/// replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TMsg_ClientLogRecord> _records = new global::System.Collections.Generic.List<TMsg_ClientLogRecord>();
		[global::ProtoBuf.ProtoMember(2, Name=@"records", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TMsg_ClientLogRecord> records
		{
			get { return _records; }
		}
		/// <summary>
		/// Keeps undeclared fields from the stream for re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
