/*
 * Describes a sale pack catalogue in protobuf-net's contract format: TMsg_SalePacks holds an
 * ordered list of TMsg_SalePackRecord entries, each with an id, name and description resource ids,
 * per-store skus, roulette settings and optional per-platform prices. protobuf-net reads and
 * writes both classes through their attributes, so each ProtoMember number is the wire identity
 * and must not be renumbered or reused. Each optional price keeps a nullable backing field paired
 * with a Specified property that the serializer checks to decide whether to write it. Both classes
 * keep an extension store for fields they do not declare.
 */
using System;

namespace MyProtoClasses
{
	/// <summary>
	/// List wrapper for the sale pack catalogue.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TMsg_SalePacks")]
	public class TMsg_SalePacks : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Parameterless constructor that protobuf-net needs to create the instance before it fills
		/// the list.
		/// </summary>
		public TMsg_SalePacks() {}


		/// <summary>
		/// One purchasable pack. The generic sku and the per-store identifiers are separate
		/// required strings, so each must be set before writing.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TMsg_SalePackRecord")]
		public class TMsg_SalePackRecord : global::ProtoBuf.IExtensible
		{
			public TMsg_SalePackRecord() {}
			
			private int _id;
			/// <summary>
			/// IsRequired on a value field means protobuf-net writes it even at its default, so an
			/// id of 0 still appears on the wire.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int id
			{
				get { return _id; }
				set { _id = value; }
			}
			/// <summary>
			/// Required strings, yet a null one is silently left out when serializing, so use
			/// an empty string where a store has no product.
			/// </summary>
			private string _sku;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sku", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string sku
			{
				get { return _sku; }
				set { _sku = value; }
			}
			private int _name_res_id;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"name_res_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int name_res_id
			{
				get { return _name_res_id; }
				set { _name_res_id = value; }
			}
			private int _descr_res_id;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"descr_res_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int descr_res_id
			{
				get { return _descr_res_id; }
				set { _descr_res_id = value; }
			}
			private bool _show_in_game_store;
			/// <summary>
			/// A bool with DataFormat.Default goes on the wire as a varint 0 or 1, and because it
			/// is required, false is written too.
			/// </summary>
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"show_in_game_store", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool show_in_game_store
			{
				get { return _show_in_game_store; }
				set { _show_in_game_store = value; }
			}
			private int _number_carrots;
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"number_carrots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int number_carrots
			{
				get { return _number_carrots; }
				set { _number_carrots = value; }
			}
			private string _google_store_sku;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"google_store_sku", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string google_store_sku
			{
				get { return _google_store_sku; }
				set { _google_store_sku = value; }
			}
			private string _apple_store_sku;
			[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"apple_store_sku", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string apple_store_sku
			{
				get { return _apple_store_sku; }
				set { _apple_store_sku = value; }
			}
			/// <summary>
			/// FixedSize writes this float as 32 bits. Its meaning as a chance, and any expected
			/// range, comes from the code that reads it.
			/// </summary>
			private float _roulette_chance;
			[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"roulette_chance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
			public float roulette_chance
			{
				get { return _roulette_chance; }
				set { _roulette_chance = value; }
			}
			private int _roulette_order_number;
			[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"roulette_order_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int roulette_order_number
			{
				get { return _roulette_order_number; }
				set { _roulette_order_number = value; }
			}
			private bool _consumable;
			[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"consumable", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool consumable
			{
				get { return _consumable; }
				set { _consumable = value; }
			}
			/// <summary>
			/// Per-platform prices are optional. An unset price reads as 0, so check
			/// price_vkSpecified and the similar flags before treating 0 as a real price.
			/// </summary>
			private int? _price_vk;
			/// <summary>
			/// Assigning price_vk any value, 0 included, marks it present, and only
			/// price_vkSpecified = false removes it again.
			/// </summary>
			[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"price_vk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int price_vk
			{
				get { return _price_vk ?? default(int); }
				set { _price_vk = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool price_vkSpecified
			{
				get { return _price_vk != null; }
				set
				{
					// Acts only when the flag would change. For example, with _price_vk null,
					// setting the flag true stores 0, so a price of 0 is then written. Setting it
					// true again does nothing, and setting it false returns the field to null.
					if (value == (_price_vk == null))
						_price_vk = value ? this.price_vk : (int?)null;
				}
			}
			private int? _price_ok;
			[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"price_ok", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int price_ok
			{
				get { return _price_ok ?? default(int); }
				set { _price_ok = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool price_okSpecified
			{
				get { return _price_ok != null; }
				set
				{
					if (value == (_price_ok == null))
						_price_ok = value ? this.price_ok : (int?)null;
				}
			}
			private int? _price_fb;
			[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"price_fb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int price_fb
			{
				get { return _price_fb ?? default(int); }
				set { _price_fb = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool price_fbSpecified
			{
				get { return _price_fb != null; }
				set
				{
					if (value == (_price_fb == null))
						_price_fb = value ? this.price_fb : (int?)null;
				}
			}
			/// <summary>
			/// Starts null. The explicit IExtensible method creates it only when createIfMissing is
			/// true, and protobuf-net stores undeclared fields there so that reading and rewriting
			/// a record keeps them. The method is reachable only through an IExtensible reference.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		/// <summary>
		/// Filled by protobuf-net through Add, with no setter. It is empty when the message has no
		/// packs.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TMsg_SalePacks.TMsg_SalePackRecord> _sale_packs_list = new global::System.Collections.Generic.List<TMsg_SalePacks.TMsg_SalePackRecord>();
		/// <summary>
		/// Neither packed nor required, so each record is written as its own field 1 entry in list
		/// order. Reading appends to the existing list, so deserializing into an instance that
		/// already holds records adds to them instead of replacing them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"sale_packs_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TMsg_SalePacks.TMsg_SalePackRecord> sale_packs_list
		{
			get { return _sale_packs_list; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The catalogue's own extension store, separate from the one each record keeps.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
}
