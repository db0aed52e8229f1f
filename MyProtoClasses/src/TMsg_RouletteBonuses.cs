/*
 * Wraps a list of roulette bonus records as a protobuf-net message. The outer message has a single
 * repeated field (tag 1), and each element is a TMsg_RouletteBonusRecord message with three
 * required ints. Each level keeps unknown tags in its own extension object.
 */
using System;

namespace MyProtoClasses
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TMsg_RouletteBonuses")]
	public class TMsg_RouletteBonuses : global::ProtoBuf.IExtensible
	{
		public TMsg_RouletteBonuses() {}


		/// <summary>
		/// This nested contract has its own tag numbering, so its tag 1 is unrelated to the outer
		/// list's tag 1.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TMsg_RouletteBonusRecord")]
		public class TMsg_RouletteBonusRecord : global::ProtoBuf.IExtensible
		{
			public TMsg_RouletteBonusRecord() {}
			
			private int _id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int id
			{
				get { return _id; }
				set { _id = value; }
			}
			private int _bonus_value;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bonus_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int bonus_value
			{
				get { return _bonus_value; }
				set { _bonus_value = value; }
			}
			private int _order_number;
			/// <summary>
			/// order_number is an ordinary field; nothing here sorts the list by it.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"order_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int order_number
			{
				get { return _order_number; }
				set { _order_number = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		/// <summary>
		/// Readonly and getter-only: protobuf-net adds decoded records to this existing list. Each
		/// record is written as a separate length-delimited entry in list order, and an empty list
		/// writes nothing for tag 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TMsg_RouletteBonuses.TMsg_RouletteBonusRecord> _bonuses_list = new global::System.Collections.Generic.List<TMsg_RouletteBonuses.TMsg_RouletteBonusRecord>();
		[global::ProtoBuf.ProtoMember(1, Name=@"bonuses_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TMsg_RouletteBonuses.TMsg_RouletteBonusRecord> bonuses_list
		{
			get { return _bonuses_list; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
}
