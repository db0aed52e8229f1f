/*
 * Holds a list of technology type records as a protobuf-net contract, where each record is a flat
 * set of fifteen numeric and boolean values. The outer message has one repeated field at tag 1,
 * and each record is written into it as a length-delimited submessage. Every record member is
 * marked required, so protobuf-net writes all fifteen values even when they are zero or false.
 * Unknown fields are kept in the extension objects of both the list message and each record, so a
 * read-then-write pass does not drop them.
 */
using ProtoBuf;
using System.Collections.Generic;
using System;
using System.Xml.Serialization;

namespace MyProtoClasses
{
	[ProtoContract(Name=@"TMsg_TechnologyTypes")]
	[global::System.Serializable]
	public class TMsg_TechnologyTypes : IExtensible
	{
		private IExtension extensionObject;
		/// <summary>
		/// The list is get-only and created once, and protobuf-net fills it in place when reading,
		/// so deserializing into an instance that already has records appends to them.
		/// </summary>
		private readonly List<TMsg_TechnologyTypes.Msg_TechnologyTypeRecord> _records = new List<TMsg_TechnologyTypes.Msg_TechnologyTypeRecord>();

		[ProtoMember(1, Name=@"records", DataFormat = DataFormat.Default)]
		public List<TMsg_TechnologyTypes.Msg_TechnologyTypeRecord> records
		{
			get { return _records; }
		}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Tags 1 to 15 each need a single key byte: tag 15 with the varint wire type encodes as
        /// (15 &lt;&lt; 3) | 0 = 120, which is under 128, while a sixteenth member would need a
        /// two-byte key.
        /// </summary>
        [ProtoContract(Name=@"Msg_TechnologyTypeRecord")]
		[global::System.Serializable]
		public class Msg_TechnologyTypeRecord : IExtensible
		{
			private int _id;
			private int _factorType;
			private int _factorTargetType;

			private double _priceBase;

			private int _priceGoldBase;

			private double _inflation;

			private double _factorBase;

			private int _requiredLocationLevel;

			private int _maxLevel;
            private int _nameResId;
            private int _descrResId;
            private int _targetTechnologyId;
			private int _groupNumber;
			private int _orderNumber;

			private bool _isCanUpgradeByVideo;

			private IExtension extensionObject;

			/// <summary>
			/// Ids are written as plain varints, so 300 takes two bytes and any negative value
			/// takes ten because it is sign-extended to 64 bits.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
			public int id
			{
				get { return _id; }
				set { _id = value; }
			}

			[ProtoMember(2, IsRequired = true, Name=@"factorType", DataFormat = DataFormat.TwosComplement)]
			public int factorType
			{
				get { return _factorType; }
				set { _factorType = value; }
			}

			[ProtoMember(3, IsRequired = true, Name=@"factorTargetType", DataFormat = DataFormat.TwosComplement)]
			public int factorTargetType
			{
				get { return _factorTargetType; }
				set { _factorTargetType = value; }
			}

			/// <summary>
			/// priceBase, inflation and factorBase are doubles, which protobuf-net writes as fixed
			/// 64-bit values whatever data format is given here.
			/// </summary>
			[ProtoMember(4, IsRequired = true, Name=@"priceBase", DataFormat = DataFormat.TwosComplement)]
			public double priceBase
			{
				get { return _priceBase; }
				set { _priceBase = value; }
			}

			[ProtoMember(5, IsRequired = true, Name=@"priceGoldBase", DataFormat = DataFormat.TwosComplement)]
			public int priceGoldBase
			{
				get { return _priceGoldBase; }
				set { _priceGoldBase = value; }
			}

			[ProtoMember(6, IsRequired = true, Name=@"inflation", DataFormat = DataFormat.TwosComplement)]
			public double inflation
			{
				get { return _inflation; }
				set { _inflation = value; }
			}

			[ProtoMember(7, IsRequired = true, Name=@"factorBase", DataFormat = DataFormat.TwosComplement)]
			public double factorBase
			{
				get { return _factorBase; }
				set { _factorBase = value; }
			}

			[ProtoMember(8, IsRequired = true, Name=@"requiredLocationLevel", DataFormat = DataFormat.TwosComplement)]
			public int requiredLocationLevel
			{
				get { return _requiredLocationLevel; }
				set { _requiredLocationLevel = value; }
			}

			[ProtoMember(9, IsRequired = true, Name=@"maxLevel", DataFormat = DataFormat.TwosComplement)]
			public int maxLevel
			{
				get { return _maxLevel; }
				set { _maxLevel = value; }
			}
            [ProtoMember(10, IsRequired = true, Name=@"nameResId", DataFormat = DataFormat.TwosComplement)]
            public int nameResId
            {
	            get { return _nameResId; }
	            set { _nameResId = value; }
            }
            [ProtoMember(11, IsRequired = true, Name=@"descrResId", DataFormat = DataFormat.TwosComplement)]
            public int descrResId
            {
	            get { return _descrResId; }
	            set { _descrResId = value; }
            }
            [ProtoMember(12, IsRequired = true, Name=@"targetTechnologyId", DataFormat = DataFormat.TwosComplement)]
			public int targetTechnologyId
			{
				get { return _targetTechnologyId; }
				set { _targetTechnologyId = value; }
			}
			[ProtoMember(13, IsRequired = true, Name=@"groupNumber", DataFormat = DataFormat.TwosComplement)]
			public int groupNumber
			{
				get { return _groupNumber; }
				set { _groupNumber = value; }
			}

			[ProtoMember(14, IsRequired = true, Name=@"orderNumber", DataFormat = DataFormat.TwosComplement)]
			public int orderNumber
			{
				get { return _orderNumber; }
				set { _orderNumber = value; }
			}

			/// <summary>
			/// This flag is encoded as a varint of 0 or 1, and because of IsRequired a false value
			/// is still written, as the two bytes 120 and 0.
			/// </summary>
			[ProtoMember(15, IsRequired = true, Name=@"isCanUpgradeByVideo", DataFormat = DataFormat.Default)]
			public bool isCanUpgradeByVideo
			{
				get { return _isCanUpgradeByVideo; }
				set { _isCanUpgradeByVideo = value; }
			}

		    /// <summary>
		    /// This returns the record's own unknown-field store, separate from the one on the
		    /// enclosing list message.
		    /// </summary>
		    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
    }
}
