/*
 * A protobuf-net contract of 32 required fields describing hardware, graphics, operating system,
 * client version and display; every field is written on each serialization, even at its default.
 * Integer fields use one of three encodings chosen per field, strings are length-prefixed, and
 * display_dpi is a fixed four-byte float. The object only stores values, and fields the contract
 * does not declare are kept in its extension object.
 */
using System;

namespace MyProtoClasses
{
	/// <summary>
	/// Device description sent with login. Fields 1, 4, 8 and 16 are zigzag-encoded.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TMsg_DeviceInfo")]
	public class TMsg_DeviceInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Parameterless constructor for the serializer; ints start at 0, bools at false and
		/// strings at null until assigned.
		/// </summary>
		public TMsg_DeviceInfo() {}
		
		private int _platform;
		/// <summary>
		/// ZigZag maps signed to unsigned before the varint, so small negatives stay short: -1
		/// becomes 1 and 1 becomes 2, one byte each. The format is part of the wire contract, so
		/// both ends must agree on it per tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int platform
		{
			get { return _platform; }
			set { _platform = value; }
		}
		private string _deviceModel;
		/// <summary>
		/// Strings are written as a length prefix followed by UTF-8 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"deviceModel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string deviceModel
		{
			get { return _deviceModel; }
			set { _deviceModel = value; }
		}
		private string _deviceName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"deviceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string deviceName
		{
			get { return _deviceName; }
			set { _deviceName = value; }
		}
		private int _deviceType;
		/// <summary>
		/// ZigZag like platform; a reader expecting plain varints would read the value 1 as 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"deviceType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int deviceType
		{
			get { return _deviceType; }
			set { _deviceType = value; }
		}
		private string _deviceUniqueIdentifier;
		/// <summary>
		/// Stored as given, with no format check.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"deviceUniqueIdentifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string deviceUniqueIdentifier
		{
			get { return _deviceUniqueIdentifier; }
			set { _deviceUniqueIdentifier = value; }
		}
		private int _systemMemorySize;
		/// <summary>
		/// TwosComplement writes a plain varint: non-negative values stay compact, such as 4096 in
		/// two bytes, but any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"systemMemorySize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int systemMemorySize
		{
			get { return _systemMemorySize; }
			set { _systemMemorySize = value; }
		}
		private string _processorType;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"processorType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string processorType
		{
			get { return _processorType; }
			set { _processorType = value; }
		}
		private int _processorCount;
		/// <summary>
		/// ZigZag doubles a non-negative value before the varint: 8 is written as 16, still one
		/// byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"processorCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int processorCount
		{
			get { return _processorCount; }
			set { _processorCount = value; }
		}
		private int _processorFrequency;
		/// <summary>
		/// Plain varint, like the memory sizes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"processorFrequency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int processorFrequency
		{
			get { return _processorFrequency; }
			set { _processorFrequency = value; }
		}
		private bool _supportsVibration;
		/// <summary>
		/// Bools go out as a varint 0 or 1; being required, false is written too.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"supportsVibration", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool supportsVibration
		{
			get { return _supportsVibration; }
			set { _supportsVibration = value; }
		}
		private bool _supportsAccelerometer;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"supportsAccelerometer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool supportsAccelerometer
		{
			get { return _supportsAccelerometer; }
			set { _supportsAccelerometer = value; }
		}
		private bool _supportsGyroscope;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"supportsGyroscope", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool supportsGyroscope
		{
			get { return _supportsGyroscope; }
			set { _supportsGyroscope = value; }
		}
		private bool _supportsLocationService;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"supportsLocationService", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool supportsLocationService
		{
			get { return _supportsLocationService; }
			set { _supportsLocationService = value; }
		}
		private int _graphicsDeviceID;
		/// <summary>
		/// Of the graphics ints only graphicsDeviceType uses ZigZag; the id, vendor id, memory size
		/// and shader level are plain varints.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"graphicsDeviceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int graphicsDeviceID
		{
			get { return _graphicsDeviceID; }
			set { _graphicsDeviceID = value; }
		}
		private string _graphicsDeviceName;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"graphicsDeviceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string graphicsDeviceName
		{
			get { return _graphicsDeviceName; }
			set { _graphicsDeviceName = value; }
		}
		private int _graphicsDeviceType;
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"graphicsDeviceType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int graphicsDeviceType
		{
			get { return _graphicsDeviceType; }
			set { _graphicsDeviceType = value; }
		}
		private string _graphicsDeviceVendor;
		/// <summary>
		/// The vendor name and its numeric id are two independent fields, tags 17 and 18; nothing
		/// here keeps them consistent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"graphicsDeviceVendor", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string graphicsDeviceVendor
		{
			get { return _graphicsDeviceVendor; }
			set { _graphicsDeviceVendor = value; }
		}
		private int _graphicsDeviceVendorID;
		[global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"graphicsDeviceVendorID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int graphicsDeviceVendorID
		{
			get { return _graphicsDeviceVendorID; }
			set { _graphicsDeviceVendorID = value; }
		}
		private string _graphicsDeviceVersion;
		[global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"graphicsDeviceVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string graphicsDeviceVersion
		{
			get { return _graphicsDeviceVersion; }
			set { _graphicsDeviceVersion = value; }
		}
		private int _graphicsMemorySize;
		/// <summary>
		/// Plain varint; a value of 2048 takes two bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"graphicsMemorySize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int graphicsMemorySize
		{
			get { return _graphicsMemorySize; }
			set { _graphicsMemorySize = value; }
		}
		private bool _graphicsMultiThreaded;
		[global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"graphicsMultiThreaded", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool graphicsMultiThreaded
		{
			get { return _graphicsMultiThreaded; }
			set { _graphicsMultiThreaded = value; }
		}
		private int _graphicsShaderLevel;
		[global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"graphicsShaderLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int graphicsShaderLevel
		{
			get { return _graphicsShaderLevel; }
			set { _graphicsShaderLevel = value; }
		}
		private int _maxTextureSize;
		[global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"maxTextureSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int maxTextureSize
		{
			get { return _maxTextureSize; }
			set { _maxTextureSize = value; }
		}
		private int _supportedRenderTargetCount;
		[global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"supportedRenderTargetCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int supportedRenderTargetCount
		{
			get { return _supportedRenderTargetCount; }
			set { _supportedRenderTargetCount = value; }
		}
		private bool _supportsImageEffects;
		[global::ProtoBuf.ProtoMember(25, IsRequired = true, Name=@"supportsImageEffects", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool supportsImageEffects
		{
			get { return _supportsImageEffects; }
			set { _supportsImageEffects = value; }
		}
		private string _operatingSystem;
		[global::ProtoBuf.ProtoMember(26, IsRequired = true, Name=@"operatingSystem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string operatingSystem
		{
			get { return _operatingSystem; }
			set { _operatingSystem = value; }
		}
		private int _client_version_major;
		/// <summary>
		/// The version parts are three separate required ints, tags 27 to 29; nothing here joins or
		/// orders them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(27, IsRequired = true, Name=@"client_version_major", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int client_version_major
		{
			get { return _client_version_major; }
			set { _client_version_major = value; }
		}
		private int _client_version_minor;
		[global::ProtoBuf.ProtoMember(28, IsRequired = true, Name=@"client_version_minor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int client_version_minor
		{
			get { return _client_version_minor; }
			set { _client_version_minor = value; }
		}
		private int _client_version_build;
		[global::ProtoBuf.ProtoMember(29, IsRequired = true, Name=@"client_version_build", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int client_version_build
		{
			get { return _client_version_build; }
			set { _client_version_build = value; }
		}
		private int _display_width;
		/// <summary>
		/// Display size as two plain-varint ints; 1080 and 1920 each take two bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"display_width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int display_width
		{
			get { return _display_width; }
			set { _display_width = value; }
		}
		private int _display_height;
		[global::ProtoBuf.ProtoMember(31, IsRequired = true, Name=@"display_height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int display_height
		{
			get { return _display_height; }
			set { _display_height = value; }
		}
		private float _display_dpi;
		/// <summary>
		/// FixedSize writes the float as four bytes always, so the fraction is kept and the size
		/// never depends on the value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(32, IsRequired = true, Name=@"display_dpi", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float display_dpi
		{
			get { return _display_dpi; }
			set { _display_dpi = value; }
		}
		/// <summary>
		/// Keeps undeclared fields from the stream so a read and re-write does not drop them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
