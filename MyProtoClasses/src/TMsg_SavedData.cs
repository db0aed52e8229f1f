/*
 * Bundles one save into a single protobuf-net message: a required timestamp, four nested messages
 * (tags 2, 3, 6, 7) and two optional fields. Nested messages travel as length-delimited
 * sub-messages, and a read leaves one null when its tag is absent. The optional server timestamp
 * and user id use nullable backing fields with Specified flags, so 0 and absent stay distinct.
 */
using System;

namespace MyProtoClasses
{
	/// <summary>
	/// Top-level save bundle. A required nested message left null is not rejected when
	/// serializing; it is simply left out.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TMsg_SavedData")]
	public class TMsg_SavedData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// All four nested references start null, so code reading a fresh or partly filled instance
		/// has to check them.
		/// </summary>
		public TMsg_SavedData() {}
		
		private long _lastSaveDateTime;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lastSaveDateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long lastSaveDateTime
		{
			get { return _lastSaveDateTime; }
			set { _lastSaveDateTime = value; }
		}
		/// <summary>
		/// Field 2 embeds the TMsg_ResourcesController message, and on read it is rebuilt from the
		/// bytes under tag 2.
		/// </summary>
		private TMsg_ResourcesController _resourcesController;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"resourcesController", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public TMsg_ResourcesController resourcesController
		{
			get { return _resourcesController; }
			set { _resourcesController = value; }
		}
		private TMsg_TechnologiesController _technologiesController;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"technologiesController", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public TMsg_TechnologiesController technologiesController
		{
			get { return _technologiesController; }
			set { _technologiesController = value; }
		}
		/// <summary>
		/// Optional and kept apart from lastSaveDateTime (tag 1), which is always written; it reads
		/// as 0 when absent.
		/// </summary>
		private long? _lastSaveDateTimeOnServer;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lastSaveDateTimeOnServer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long lastSaveDateTimeOnServer
		{
			get { return _lastSaveDateTimeOnServer ?? default(long); }
			set { _lastSaveDateTimeOnServer = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool lastSaveDateTimeOnServerSpecified
		{
			get { return _lastSaveDateTimeOnServer != null; }
			set
			{
				// Switching presence on while null stores 0, which is then written; switching it
				// off drops tag 4.
				if (value == (_lastSaveDateTimeOnServer == null))
					_lastSaveDateTimeOnServer = value ? this.lastSaveDateTimeOnServer : (long?)null;
			}
		}
		/// <summary>
		/// Optional int; assigning 0 still marks it present.
		/// </summary>
		private int? _lastLoggedinUserId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lastLoggedinUserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lastLoggedinUserId
		{
			get { return _lastLoggedinUserId ?? default(int); }
			set { _lastLoggedinUserId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool lastLoggedinUserIdSpecified
		{
			get { return _lastLoggedinUserId != null; }
			set
			{
				if (value == (_lastLoggedinUserId == null))
					_lastLoggedinUserId = value ? this.lastLoggedinUserId : (int?)null;
			}
		}
		private TMsg_TutorialController _tutorialController;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"tutorialController", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public TMsg_TutorialController tutorialController
		{
			get { return _tutorialController; }
			set { _tutorialController = value; }
		}
		private TMsg_AdditionalValues _additionalValues;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"additionalValues", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public TMsg_AdditionalValues additionalValues
		{
			get { return _additionalValues; }
			set { _additionalValues = value; }
		}
		/// <summary>
		/// Keeps undeclared tags, so a save that this class reads and rewrites does not lose them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
}
