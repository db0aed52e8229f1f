/*
 * Holds technology state as a protobuf-net contract with two scalar ints, two repeated lists of
 * nested technology and temporary booster entries, and two optional values whose presence is kept
 * in nullable backing fields. protobuf-net reads and writes each member by its ProtoMember tag
 * number, so the tags, not the C# names, identify values in encoded data and must stay unchanged
 * for existing messages to read back. Each nested entry is written as a length-delimited
 * submessage inside its list's repeated field. Unknown fields met while reading are kept in the
 * extension object, so they survive a read-then-write round trip.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;
using System;
using System.Xml.Serialization;

namespace MyProtoClasses
{
	[ProtoContract(Name=@"TMsg_TechnologiesController")]
	[global::System.Serializable]
	public class TMsg_TechnologiesController : IExtensible
	{
		private int _targetTemporaryBoosterId;
		/// <summary>
		/// There is no setter because protobuf-net adds decoded items to this existing list, so
		/// deserializing into an object that already holds items appends to them.
		/// </summary>
		private readonly List<TMsg_TechnologiesController.TMsg_TechnologyItem> _technology_items = new List<TMsg_TechnologiesController.TMsg_TechnologyItem>();

		private readonly List<TMsg_TechnologiesController.TMsg_TemporaryBoosterItem> _tempotary_booster_items = new List<TMsg_TechnologiesController.TMsg_TemporaryBoosterItem>();

		private int _currentMutationLevel;
		/// <summary>
		/// Null means the field was absent from the message, and the Specified property below
		/// reports and changes this presence.
		/// </summary>
		private long? _nextDtRewardVideoForTechnology;
		private int? _rewardVideoTechnologyId;

		private IExtension extensionObject;

		/// <summary>
		/// IsRequired makes protobuf-net write this value even when it is zero, and TwosComplement
		/// uses a plain varint, so a negative id takes ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"targetTemporaryBoosterId", DataFormat = DataFormat.TwosComplement)]
		public int targetTemporaryBoosterId
		{
			get { return _targetTemporaryBoosterId; }
			set { _targetTemporaryBoosterId = value; }
		}

		[ProtoMember(2, Name=@"technology_items", DataFormat = DataFormat.Default)]
		public List<TMsg_TechnologiesController.TMsg_TechnologyItem> technology_items
		{
			get { return _technology_items; }
		}

		[ProtoMember(3, Name=@"tempotary_booster_items", DataFormat = DataFormat.Default)]
		public List<TMsg_TechnologiesController.TMsg_TemporaryBoosterItem> tempotary_booster_items
		{
			get { return _tempotary_booster_items; }
		}

		[ProtoMember(4, IsRequired = true, Name=@"currentMutationLevel", DataFormat = DataFormat.TwosComplement)]
		public int currentMutationLevel
		{
			get { return _currentMutationLevel; }
			set { _currentMutationLevel = value; }
		}
		/// <summary>
		/// This member is not required, so protobuf-net writes this tag only while the matching
		/// Specified property is true.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"nextDtRewardVideoForTechnology", DataFormat = DataFormat.TwosComplement)]
		public long nextDtRewardVideoForTechnology
		{
			// An absent value reads as 0, so only nextDtRewardVideoForTechnologySpecified tells an
			// unset field from a stored 0.
			get { return _nextDtRewardVideoForTechnology ?? default(long); }
			set { _nextDtRewardVideoForTechnology = value; }
		}
		[global::System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public bool nextDtRewardVideoForTechnologySpecified
		{
			get { return _nextDtRewardVideoForTechnology != null; }
			set
			{
				// The setter acts only when the requested state differs from the current one: if
				// the field is null, setting true stores the getter's 0; if it holds 5, setting
				// true changes nothing; if it holds 5, setting false makes it null.
				if (value == (_nextDtRewardVideoForTechnology == null))
					_nextDtRewardVideoForTechnology = value ? nextDtRewardVideoForTechnology : (long?)null;
			}
		}

		[ProtoMember(6, IsRequired = false, Name=@"rewardVideoTechnologyId", DataFormat = DataFormat.TwosComplement)]
		public int rewardVideoTechnologyId
		{
			get { return _rewardVideoTechnologyId ?? default(int); }
			set { _rewardVideoTechnologyId = value; }
		}
		[global::System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public bool rewardVideoTechnologyIdSpecified
		{
			get { return _rewardVideoTechnologyId != null; }
			set
			{
				// This follows the same rule as nextDtRewardVideoForTechnologySpecified: setting
				// true on an absent id stores 0, setting false clears it, and a request that
				// matches the current state leaves the value as it is.
				if (value == (_rewardVideoTechnologyId == null))
					_rewardVideoTechnologyId = value ? rewardVideoTechnologyId : (int?)null;
			}
		}

		/// <summary>
		/// The unknown-field store is created in extensionObject only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		/// <summary>
		/// Each entry pairs a technology id with its level, and both are written even when zero.
		/// </summary>
		[ProtoContract(Name=@"TMsg_TechnologyItem")]
		[global::System.Serializable]
		public class TMsg_TechnologyItem : IExtensible
		{
			private int _id;
			private int _level;

            private IExtension extensionObject;

            [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
			public int id
			{
				get { return _id; }
				set { _id = value; }
			}

			[ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
			public int level
			{
				get { return _level; }
				set { _level = value; }
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// All five fields of a temporary booster entry are marked required, so each appears in
		/// every encoded entry even when zero.
		/// </summary>
		[ProtoContract(Name=@"TMsg_TemporaryBoosterItem")]
		[global::System.Serializable]
		public class TMsg_TemporaryBoosterItem : IExtensible
		{
			private int _id;
			private int _level;

			private long _actionDateTimeEnd;

			private double _carrotValue;

			private int _state;

			private IExtension extensionObject;

			[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
			public int id
			{
				get { return _id; }
				set { _id = value; }
			}

			[ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
			public int level
			{
				get { return _level; }
				set { _level = value; }
			}

			[ProtoMember(3, IsRequired = true, Name=@"actionDateTimeEnd", DataFormat = DataFormat.TwosComplement)]
			public long actionDateTimeEnd
			{
				get { return _actionDateTimeEnd; }
				set { _actionDateTimeEnd = value; }
			}

			/// <summary>
			/// TwosComplement is set on a double member here, but it has no effect: the double is
			/// written as a fixed 64-bit value whatever the data format.
			/// </summary>
			[ProtoMember(4, IsRequired = true, Name=@"carrotValue", DataFormat = DataFormat.TwosComplement)]
			public double carrotValue
			{
				get { return _carrotValue; }
				set { _carrotValue = value; }
			}

			[ProtoMember(5, IsRequired = true, Name=@"state", DataFormat = DataFormat.TwosComplement)]
			public int state
			{
				get { return _state; }
				set { _state = value; }
			}
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
