/*
 * Holds ten tutorial progress flags as a protobuf-net contract, one boolean member for each tag
 * from 1 to 10. Every member is marked required, so protobuf-net writes all ten flags, false ones
 * included, each as a one-byte key followed by a one-byte varint of 0 or 1.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace MyProtoClasses
{
	[ProtoContract(Name=@"TMsg_TutorialController")]
	[global::System.Serializable]
	public class TMsg_TutorialController : IExtensible
	{
		/// <summary>
		/// With no unknown fields kept, an encoded message is 20 bytes; for example,
		/// firstRabbitSpawned set to true is written as the key (1 &lt;&lt; 3) | 0 = 8 followed by
		/// 1.
		/// </summary>
		private bool _firstRabbitSpawned;
		private bool _firstRabbitCollected;

		private bool _firstClickedButtonTechnologies;

		private bool _firstCarrotTargetSwitch;

		private bool _secondCarrotTargetSwitch;

		private bool _catchedNeededUfoCount;

		private bool _firstClickUfoGame;

		private bool _firstTimeMachineClicked;

		private bool _timeMachindeButtonShowed;

		private bool _firstClickMainButton;

		/// <summary>
		/// This holds fields from the input that match none of the ten tags, so they are written
		/// back out when the message is serialized again.
		/// </summary>
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = true, Name=@"firstRabbitSpawned", DataFormat = DataFormat.Default)]
		public bool firstRabbitSpawned
		{
			get { return _firstRabbitSpawned; }
			set { _firstRabbitSpawned = value; }
		}

		[ProtoMember(2, IsRequired = true, Name=@"firstRabbitCollected", DataFormat = DataFormat.Default)]
		public bool firstRabbitCollected
		{
			get { return _firstRabbitCollected; }
			set { _firstRabbitCollected = value; }
		}

		[ProtoMember(3, IsRequired = true, Name=@"firstClickedButtonTechnologies", DataFormat = DataFormat.Default)]
		public bool firstClickedButtonTechnologies
		{
			get { return _firstClickedButtonTechnologies; }
			set { _firstClickedButtonTechnologies = value; }
		}

		[ProtoMember(4, IsRequired = true, Name=@"firstCarrotTargetSwitch", DataFormat = DataFormat.Default)]
		public bool firstCarrotTargetSwitch
		{
			get { return _firstCarrotTargetSwitch; }
			set { _firstCarrotTargetSwitch = value; }
		}

		[ProtoMember(5, IsRequired = true, Name=@"secondCarrotTargetSwitch", DataFormat = DataFormat.Default)]
		public bool secondCarrotTargetSwitch
		{
			get { return _secondCarrotTargetSwitch; }
			set { _secondCarrotTargetSwitch = value; }
		}

		[ProtoMember(6, IsRequired = true, Name=@"catchedNeededUfoCount", DataFormat = DataFormat.Default)]
		public bool catchedNeededUfoCount
		{
			get { return _catchedNeededUfoCount; }
			set { _catchedNeededUfoCount = value; }
		}

		[ProtoMember(7, IsRequired = true, Name=@"firstClickUfoGame", DataFormat = DataFormat.Default)]
		public bool firstClickUfoGame
		{
			get { return _firstClickUfoGame; }
			set { _firstClickUfoGame = value; }
		}

		[ProtoMember(8, IsRequired = true, Name=@"firstTimeMachineClicked", DataFormat = DataFormat.Default)]
		public bool firstTimeMachineClicked
		{
			get { return _firstTimeMachineClicked; }
			set { _firstTimeMachineClicked = value; }
		}

		/// <summary>
		/// The encoded data uses tag 9 and the .proto schema uses the Name string, so renaming the
		/// property alone changes neither.
		/// </summary>
		[ProtoMember(9, IsRequired = true, Name=@"timeMachindeButtonShowed", DataFormat = DataFormat.Default)]
		public bool timeMachindeButtonShowed
		{
			get { return _timeMachindeButtonShowed; }
			set { _timeMachindeButtonShowed = value; }
		}

		[ProtoMember(10, IsRequired = true, Name=@"firstClickMainButton", DataFormat = DataFormat.Default)]
		public bool firstClickMainButton
		{
			get { return _firstClickMainButton; }
			set { _firstClickMainButton = value; }
		}

		/// <summary>
		/// Extensible.GetExtensionObject creates the store lazily, only when createIfMissing is
		/// true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
