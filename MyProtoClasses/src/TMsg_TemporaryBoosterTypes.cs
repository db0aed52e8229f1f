/*
 * Holds a list of temporary booster type records as a protobuf-net contract, with the same layout
 * as the technology type list: one repeated submessage field at tag 1 on the outer class and flat
 * scalar members on each record. All thirteen record members are marked required, so protobuf-net
 * writes each of them even when it is zero. Tag numbers rather than C# names identify the values
 * in encoded data, so they must not be renumbered if existing messages are to keep reading back.
 * Unknown fields are kept per message in the extension objects.
 */
using ProtoBuf;
using System.Collections.Generic;
using System;
using System.Xml.Serialization;

namespace MyProtoClasses
{
	[ProtoContract(Name=@"TMsg_TemporaryBoosterTypes")]
	[global::System.Serializable]
	public class TMsg_TemporaryBoosterTypes : IExtensible
	{
		private IExtension extensionObject;
		/// <summary>
		/// The list is get-only, so protobuf-net appends decoded records to it, and reusing an
		/// instance for a second read adds to the records already present.
		/// </summary>
		private readonly List<TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord> _records = new List<TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord>();

		[ProtoMember(1, Name=@"records", DataFormat = DataFormat.Default)]
		public List<TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord> records
		{
			get { return _records; }
		}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [ProtoContract(Name=@"Msg_TemporaryBoosterTypeRecord")]
		[global::System.Serializable]
		public class Msg_TemporaryBoosterTypeRecord : IExtensible
		{
			private int _id;
			private int _factorType;
			private int _factorTargetType;

			private double _priceBase;

			private int _priceGoldBase;

			private double _inflation;

			private double _factorBase;

			private int _requiredLocationLevel;

			private int _recoilPriceGold;

			private int _recoilTime;

			private int _usingTime;

            private int _nameResId;
            private int _descrResId;

            private IExtension extensionObject;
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
			/// Like inflation and factorBase, this double is written as a fixed 64-bit value, and
			/// the TwosComplement setting does not change its encoding.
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

			/// <summary>
			/// recoilPriceGold, recoilTime and usingTime are plain ints with varint encoding, so a
			/// value of 0 costs one byte after its key and a negative value costs ten.
			/// </summary>
			[ProtoMember(9, IsRequired = true, Name=@"recoilPriceGold", DataFormat = DataFormat.TwosComplement)]
			public int recoilPriceGold
			{
				get { return _recoilPriceGold; }
				set { _recoilPriceGold = value; }
			}

			[ProtoMember(10, IsRequired = true, Name=@"recoilTime", DataFormat = DataFormat.TwosComplement)]
			public int recoilTime
			{
				get { return _recoilTime; }
				set { _recoilTime = value; }
			}

			[ProtoMember(11, IsRequired = true, Name=@"usingTime", DataFormat = DataFormat.TwosComplement)]
			public int usingTime
			{
				get { return _usingTime; }
				set { _usingTime = value; }
			}

            /// <summary>
            /// Tags 12 and 13 still fit a one-byte key, since 13 with the varint wire type gives
            /// (13 &lt;&lt; 3) | 0 = 104.
            /// </summary>
            [ProtoMember(12, IsRequired = true, Name=@"nameResId", DataFormat = DataFormat.TwosComplement)]
            public int nameResId
            {
                get { return _nameResId; }
                set { _nameResId = value; }
            }
            [ProtoMember(13, IsRequired = true, Name=@"descrResId", DataFormat = DataFormat.TwosComplement)]
            public int descrResId
            {
                get { return _descrResId; }
                set { _descrResId = value; }
            }
            /// <summary>
            /// The record's unknown-field store is created on the first request that passes
            /// createIfMissing as true, and the stored one is returned after that.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
