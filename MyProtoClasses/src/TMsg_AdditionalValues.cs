/*
 * A protobuf-net contract of optional flags and one counter, each backed by a nullable field so
 * that unset differs from false or 0, plus two repeated int lists. Each optional property reads
 * its default while unset, and its Specified twin reports and controls whether the value is
 * present and written. The XmlIgnore and Browsable attributes keep the Specified twins out of XML
 * serialization and property grids.
 */
using System;

namespace MyProtoClasses
{
	/// <summary>
	/// Saved flags and counters beside the game state. Fields 1-5 and 12 are unused.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TMsg_AdditionalValues")]
	public class TMsg_AdditionalValues : global::ProtoBuf.IExtensible
	{
		public TMsg_AdditionalValues() {}
		
		/// <summary>
		/// Null means unset; any assigned value, false included, is kept and written.
		/// </summary>
		private bool? _isFeedbackGiven;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isFeedbackGiven", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isFeedbackGiven
		{
			// Unset reads as false, so only isFeedbackGivenSpecified tells unset from false.
			get { return _isFeedbackGiven ?? default(bool); }
			set { _isFeedbackGiven = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool isFeedbackGivenSpecified
		{
			get { return _isFeedbackGiven != null; }
			// Setting true on an unset field stores the current default, false; setting false
			// clears the field; a call that matches the current state changes nothing.
			set
			{
				// Example: assign true, then Specified = false makes the getter return false and
				// drops the field from the output; Specified = true afterwards stores false, not
				// the earlier true.
				if (value == (_isFeedbackGiven == null))
					_isFeedbackGiven = value ? this.isFeedbackGiven : (bool?)null;
			}
		}
		/// <summary>
		/// Counter; unset reads as 0, and TwosComplement writes a plain varint, so any negative
		/// value takes ten bytes.
		/// </summary>
		private int? _appStartCount;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"appStartCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int appStartCount
		{
			get { return _appStartCount ?? default(int); }
			set { _appStartCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool appStartCountSpecified
		{
			get { return _appStartCount != null; }
			set
			{
				// Same rule as the flags: marking it specified while unset stores 0.
				if (value == (_appStartCount == null))
					_appStartCount = value ? this.appStartCount : (int?)null;
			}
		}
		/// <summary>
		/// Field 8; assigning any value, false included, marks it specified.
		/// </summary>
		private bool? _isFeedbackShowed_totalRabbits_1;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"isFeedbackShowed_totalRabbits_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isFeedbackShowed_totalRabbits_1
		{
			get { return _isFeedbackShowed_totalRabbits_1 ?? default(bool); }
			set { _isFeedbackShowed_totalRabbits_1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool isFeedbackShowed_totalRabbits_1Specified
		{
			get { return _isFeedbackShowed_totalRabbits_1 != null; }
			set
			{
				if (value == (_isFeedbackShowed_totalRabbits_1 == null))
					_isFeedbackShowed_totalRabbits_1 = value ? this.isFeedbackShowed_totalRabbits_1 : (bool?)null;
			}
		}
		private bool? _isFeedbackShowed_totalRabbits_2;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"isFeedbackShowed_totalRabbits_2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isFeedbackShowed_totalRabbits_2
		{
			get { return _isFeedbackShowed_totalRabbits_2 ?? default(bool); }
			set { _isFeedbackShowed_totalRabbits_2 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool isFeedbackShowed_totalRabbits_2Specified
		{
			get { return _isFeedbackShowed_totalRabbits_2 != null; }
			set
			{
				if (value == (_isFeedbackShowed_totalRabbits_2 == null))
					_isFeedbackShowed_totalRabbits_2 = value ? this.isFeedbackShowed_totalRabbits_2 : (bool?)null;
			}
		}
		/// <summary>
		/// Fields 10 and 11 follow the same nullable pattern; the tag number, not the property
		/// name, identifies each value on the wire, so tags must stay fixed.
		/// </summary>
		private bool? _isFeedbackShowed_appStart_1;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"isFeedbackShowed_appStart_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isFeedbackShowed_appStart_1
		{
			get { return _isFeedbackShowed_appStart_1 ?? default(bool); }
			set { _isFeedbackShowed_appStart_1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool isFeedbackShowed_appStart_1Specified
		{
			get { return _isFeedbackShowed_appStart_1 != null; }
			set
			{
				if (value == (_isFeedbackShowed_appStart_1 == null))
					_isFeedbackShowed_appStart_1 = value ? this.isFeedbackShowed_appStart_1 : (bool?)null;
			}
		}
		private bool? _isFeedbackShowed_appStart_2;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"isFeedbackShowed_appStart_2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isFeedbackShowed_appStart_2
		{
			get { return _isFeedbackShowed_appStart_2 ?? default(bool); }
			set { _isFeedbackShowed_appStart_2 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool isFeedbackShowed_appStart_2Specified
		{
			get { return _isFeedbackShowed_appStart_2 != null; }
			set
			{
				if (value == (_isFeedbackShowed_appStart_2 == null))
					_isFeedbackShowed_appStart_2 = value ? this.isFeedbackShowed_appStart_2 : (bool?)null;
			}
		}
		/// <summary>
		/// Repeated field 13: the list is readonly and never null, and deserialization appends to
		/// whatever it already holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _sharedLevels = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Without IsPacked each int is written as its own tag and varint pair.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, Name=@"sharedLevels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> sharedLevels
		{
			get { return _sharedLevels; }
		}
		private readonly global::System.Collections.Generic.List<int> _sharedMutations = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(14, Name=@"sharedMutations", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> sharedMutations
		{
			get { return _sharedMutations; }
		}
		/// <summary>
		/// Field 15, with the same nullable and Specified handling as field 6.
		/// </summary>
		private bool? _isMiniGameTutorialDone;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"isMiniGameTutorialDone", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isMiniGameTutorialDone
		{
			get { return _isMiniGameTutorialDone ?? default(bool); }
			set { _isMiniGameTutorialDone = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool isMiniGameTutorialDoneSpecified
		{
			get { return _isMiniGameTutorialDone != null; }
			set
			{
				if (value == (_isMiniGameTutorialDone == null))
					_isMiniGameTutorialDone = value ? this.isMiniGameTutorialDone : (bool?)null;
			}
		}
		/// <summary>
		/// Keeps undeclared fields from the stream so a read and re-write does not drop them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
