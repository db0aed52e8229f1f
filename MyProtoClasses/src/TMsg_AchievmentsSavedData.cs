/*
 * A protobuf-net contract whose only field is a repeated list of achievement records, filled in
 * place when read.
 */
using System;

namespace MyProtoClasses
{
	/// <summary>
	/// Local cache of achievement progress.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TMsg_AchievmentsSavedData")]
	public class TMsg_AchievmentsSavedData : global::ProtoBuf.IExtensible
	{
		public TMsg_AchievmentsSavedData() {}
		
		/// <summary>
		/// Readonly and created with the object, so records is never null; callers and the
		/// serializer add to it instead of replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TMsg_AchievmentRecord> _records = new global::System.Collections.Generic.List<TMsg_AchievmentRecord>();
		[global::ProtoBuf.ProtoMember(1, Name=@"records", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TMsg_AchievmentRecord> records
		{
			get { return _records; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
