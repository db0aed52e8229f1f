/*
 * Carries a snapshot of resource and progress counters as a protobuf-net message, which
 * TMsg_SavedData embeds under tag 2. Nine fields (tags 1 to 7, 14 and 15) are plain fields that
 * are always written. The other seven are optional and kept in nullable backing fields. For each
 * optional field, the value property reads 0 or false when unset, and a paired Specified property
 * reports and toggles presence; protobuf-net checks that flag to decide whether to write the tag.
 * Tags this class does not declare survive a read-and-write round trip through the extension
 * object.
 */
using System;

namespace MyProtoClasses
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TMsg_ResourcesController")]
	public class TMsg_ResourcesController : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net builds instances through this parameterless constructor when reading, so
		/// all fields start at zero, false or unset before the wire data is applied.
		/// </summary>
		public TMsg_ResourcesController() {}
		
		private int _filledLocationSlots;
		/// <summary>
		/// IsRequired means protobuf-net writes this field even when it is zero. A message
		/// missing it still reads, leaving the field at zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"filledLocationSlots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int filledLocationSlots
		{
			get { return _filledLocationSlots; }
			set { _filledLocationSlots = value; }
		}
		/// <summary>
		/// The carrot and rabbit amounts (tags 2, 3, 4, 14, 15) are doubles, so they can hold
		/// fractional or very large amounts; nothing in this class rounds or bounds them.
		/// </summary>
		private double _carrotCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"carrotCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double carrotCount
		{
			get { return _carrotCount; }
			set { _carrotCount = value; }
		}
		private double _carrotForLevelUp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"carrotForLevelUp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double carrotForLevelUp
		{
			get { return _carrotForLevelUp; }
			set { _carrotForLevelUp = value; }
		}
		private double _rabbitsTotal;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rabbitsTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double rabbitsTotal
		{
			get { return _rabbitsTotal; }
			set { _rabbitsTotal = value; }
		}
		/// <summary>
		/// The int fields use varint encoding. A value of 300 takes two bytes, while a negative
		/// value such as -1 is sign-extended to 64 bits and takes ten bytes.
		/// </summary>
		private int _goldCount;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"goldCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int goldCount
		{
			get { return _goldCount; }
			set { _goldCount = value; }
		}
		private int _resourceTarget;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"resourceTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int resourceTarget
		{
			get { return _resourceTarget; }
			set { _resourceTarget = value; }
		}
		private int _currentLocationLevel;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"currentLocationLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int currentLocationLevel
		{
			get { return _currentLocationLevel; }
			set { _currentLocationLevel = value; }
		}
		/// <summary>
		/// Optional field: null here means the tag is absent from the message, which is not the
		/// same as a stored 0. The getter below hides that difference, and the Specified flag
		/// exposes it.
		/// </summary>
		private int? _currentRouletteBonusPackId;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"currentRouletteBonusPackId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int currentRouletteBonusPackId
		{
			get { return _currentRouletteBonusPackId ?? default(int); }
			// Assigning any value makes the field present, including 0, so it will be written.
			set { _currentRouletteBonusPackId = value; }
		}
		/// <summary>
		/// XmlIgnore and Browsable(false) keep this presence flag out of XML serialization and
		/// property grids. protobuf-net reads it to decide whether tag 8 is written.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool currentRouletteBonusPackIdSpecified
		{
			get { return _currentRouletteBonusPackId != null; }
			set
			{
				// Acts only when the requested state differs from the current one. For example,
				// setting true while the field is null stores 0 (the getter's default), so tag 8
				// is then written as 0. Setting false clears it to null. Repeating the current
				// state changes nothing.
				if (value == (_currentRouletteBonusPackId == null))
					_currentRouletteBonusPackId = value ? this.currentRouletteBonusPackId : (int?)null;
			}
		}
		private int? _currentRouletteBonusId;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"currentRouletteBonusId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int currentRouletteBonusId
		{
			get { return _currentRouletteBonusId ?? default(int); }
			set { _currentRouletteBonusId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool currentRouletteBonusIdSpecified
		{
			get { return _currentRouletteBonusId != null; }
			set
			{
				if (value == (_currentRouletteBonusId == null))
					_currentRouletteBonusId = value ? this.currentRouletteBonusId : (int?)null;
			}
		}
		/// <summary>
		/// Follows the same presence pattern as tag 8, for a long: unset reads as 0L.
		/// </summary>
		private long? _currentRouletteBonusDtEnd;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"currentRouletteBonusDtEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long currentRouletteBonusDtEnd
		{
			get { return _currentRouletteBonusDtEnd ?? default(long); }
			set { _currentRouletteBonusDtEnd = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool currentRouletteBonusDtEndSpecified
		{
			get { return _currentRouletteBonusDtEnd != null; }
			set
			{
				if (value == (_currentRouletteBonusDtEnd == null))
					_currentRouletteBonusDtEnd = value ? this.currentRouletteBonusDtEnd : (long?)null;
			}
		}
		private int? _currentMiniGameAttempts;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"currentMiniGameAttempts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int currentMiniGameAttempts
		{
			get { return _currentMiniGameAttempts ?? default(int); }
			set { _currentMiniGameAttempts = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool currentMiniGameAttemptsSpecified
		{
			get { return _currentMiniGameAttempts != null; }
			set
			{
				if (value == (_currentMiniGameAttempts == null))
					_currentMiniGameAttempts = value ? this.currentMiniGameAttempts : (int?)null;
			}
		}
		/// <summary>
		/// The bool is encoded as a varint 0 or 1. Unset reads as false, so check
		/// isMiniGameAtteptInfinitySpecified to tell an explicit false from an absent field.
		/// </summary>
		private bool? _isMiniGameAtteptInfinity;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"isMiniGameAtteptInfinity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isMiniGameAtteptInfinity
		{
			get { return _isMiniGameAtteptInfinity ?? default(bool); }
			set { _isMiniGameAtteptInfinity = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool isMiniGameAtteptInfinitySpecified
		{
			get { return _isMiniGameAtteptInfinity != null; }
			set
			{
				// Turning presence on while unset stores false, and that false is then written
				// explicitly.
				if (value == (_isMiniGameAtteptInfinity == null))
					_isMiniGameAtteptInfinity = value ? this.isMiniGameAtteptInfinity : (bool?)null;
			}
		}
		private long? _nextMiniGameFreeAttemptDt;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"nextMiniGameFreeAttemptDt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nextMiniGameFreeAttemptDt
		{
			get { return _nextMiniGameFreeAttemptDt ?? default(long); }
			set { _nextMiniGameFreeAttemptDt = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nextMiniGameFreeAttemptDtSpecified
		{
			get { return _nextMiniGameFreeAttemptDt != null; }
			set
			{
				if (value == (_nextMiniGameFreeAttemptDt == null))
					_nextMiniGameFreeAttemptDt = value ? this.nextMiniGameFreeAttemptDt : (long?)null;
			}
		}
		private double _rabbitsCount;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"rabbitsCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double rabbitsCount
		{
			get { return _rabbitsCount; }
			set { _rabbitsCount = value; }
		}
		private double _locationCarrotCount;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"locationCarrotCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double locationCarrotCount
		{
			get { return _locationCarrotCount; }
			set { _locationCarrotCount = value; }
		}
		/// <summary>
		/// Optional tag 16: a message without it reads as 0, and ufoCountCatchedSpecified stays
		/// false.
		/// </summary>
		private int? _ufoCountCatched;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"ufoCountCatched", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ufoCountCatched
		{
			get { return _ufoCountCatched ?? default(int); }
			set { _ufoCountCatched = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool ufoCountCatchedSpecified
		{
			get { return _ufoCountCatched != null; }
			set
			{
				if (value == (_ufoCountCatched == null))
					_ufoCountCatched = value ? this.ufoCountCatched : (int?)null;
			}
		}
		/// <summary>
		/// Holds fields read from the wire whose tags this class does not declare, so they are
		/// written back out instead of being dropped.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// protobuf-net calls this explicit interface implementation. The extension store is
		/// created lazily, only when createIfMissing is true, so messages without unknown fields
		/// keep it null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
}
