/*
 * A protobuf-net contract with two required fields; the parameterless constructor lets the
 * serializer create the object before it fills id and progress.
 */
using System;

namespace MyProtoClasses
{
	/// <summary>
	/// Progress of one achievement, in percent.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TMsg_AchievmentRecord")]
	public class TMsg_AchievmentRecord : global::ProtoBuf.IExtensible
	{
		public TMsg_AchievmentRecord() {}
		
		private string _id;
		/// <summary>
		/// IsRequired makes protobuf-net write the value on every serialization, even when it holds
		/// the default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		private double _progress;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double progress
		{
			get { return _progress; }
			set { _progress = value; }
		}
		/// <summary>
		/// Holds fields read from the stream that this contract does not declare, created on demand
		/// through GetExtensionObject, so a read and re-write keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
