/*
 * A protobuf-net contract holding an optional nested pack and a repeated list of log records; the
 * pack is a reference that stays null when the stream lacks it.
 */
using System;

namespace MyProtoClasses
{
	/// <summary>
	/// Log records kept on the device. next_pack is the upload in flight, or null.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TMsg_ClientLogsSave")]
	public class TMsg_ClientLogsSave : global::ProtoBuf.IExtensible
	{
		public TMsg_ClientLogsSave() {}
		
		private TMsg_ClientLogsPack _next_pack;
		/// <summary>
		/// Optional message field: written only when non-null, as a length-prefixed nested message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"next_pack", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public TMsg_ClientLogsPack next_pack
		{
			get { return _next_pack; }
			set { _next_pack = value; }
		}
		/// <summary>
		/// Separate from the records inside next_pack; this list is never null and is filled in
		/// place.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TMsg_ClientLogRecord> _records = new global::System.Collections.Generic.List<TMsg_ClientLogRecord>();
		[global::ProtoBuf.ProtoMember(2, Name=@"records", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TMsg_ClientLogRecord> records
		{
			get { return _records; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
