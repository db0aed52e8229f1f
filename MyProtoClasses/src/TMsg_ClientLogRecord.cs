/*
 * A protobuf-net contract for one log entry: a required timestamp, window, operation and online
 * flag, and an optional user, two values and a text that are written only when set. The optional
 * ints use the nullable-with-Specified pattern; the text uses null as unset and reads as an empty
 * string then.
 */
using System;

namespace MyProtoClasses
{
	/// <summary>
	/// One client log entry. Assigning an optional value also marks it as specified.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TMsg_ClientLogRecord")]
	public class TMsg_ClientLogRecord : global::ProtoBuf.IExtensible
	{
		public TMsg_ClientLogRecord() {}
		
		private long _dt_add;
		/// <summary>
		/// Required fields are written even when they hold 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dt_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long dt_add
		{
			get { return _dt_add; }
			set { _dt_add = value; }
		}
		private int _window_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"window_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int window_id
		{
			get { return _window_id; }
			set { _window_id = value; }
		}
		private int _operation_id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"operation_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int operation_id
		{
			get { return _operation_id; }
			set { _operation_id = value; }
		}
		/// <summary>
		/// Unset reads as 0; user_idSpecified tells a real 0 from no user.
		/// </summary>
		private int? _user_id;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int user_id
		{
			get { return _user_id ?? default(int); }
			set { _user_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool user_idSpecified
		{
			get { return _user_id != null; }
			// Setting true while unset stores 0; setting false clears the value; a call matching
			// the current state does nothing.
			set
			{
				if (value == (_user_id == null))
					_user_id = value ? this.user_id : (int?)null;
			}
		}
		private int? _value_1;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"value_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int value_1
		{
			get { return _value_1 ?? default(int); }
			set { _value_1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool value_1Specified
		{
			get { return _value_1 != null; }
			set
			{
				// Same rule: Specified = true on an unset value stores 0, which is then written.
				if (value == (_value_1 == null))
					_value_1 = value ? this.value_1 : (int?)null;
			}
		}
		private int? _value_2;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"value_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int value_2
		{
			get { return _value_2 ?? default(int); }
			set { _value_2 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool value_2Specified
		{
			get { return _value_2 != null; }
			set
			{
				if (value == (_value_2 == null))
					_value_2 = value ? this.value_2 : (int?)null;
			}
		}
		/// <summary>
		/// Null marks the text as unset; assigning null through text clears it again.
		/// </summary>
		private string _text;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string text
		{
			// Reads as an empty string while unset, so callers never get null.
			get { return _text ?? ""; }
			set { _text = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool textSpecified
		{
			get { return _text != null; }
			// Specified = true on unset text stores an empty string, which is then written as a
			// present, empty field.
			set
			{
				if (value == (_text == null))
					_text = value ? this.text : null;
			}
		}
		/// <summary>
		/// Required bool, written even when false.
		/// </summary>
		private bool _is_online;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"is_online", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_online
		{
			get { return _is_online; }
			set { _is_online = value; }
		}
		/// <summary>
		/// Holds fields not declared here so they survive a read and re-write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
