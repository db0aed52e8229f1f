/*
 * Encodes and decodes a fixed set of message types with protobuf-net, using a hand-written reader
 * or writer per type and an integer key to pick which one runs. GetKeyImpl turns a runtime Type
 * into that key by looking it up in the knownTypes dictionary. The TypeModel base then passes the
 * key to Serialize or Deserialize, which cast the object and call the matching Write or Read
 * overload. Each Read loops over field headers, creates the instance only when first needed, and
 * keeps unknown fields as extension data. Each Write emits its fields in tag order and then
 * appends any stored extension data. The keys in knownTypes and in both switches must agree.
 */
using ProtoBuf.Meta;
using System;

public sealed partial class MySerializer : TypeModel
{
    /// <summary>
    /// Fills a temporary booster record from the reader, or creates one. When the caller passes an
    /// existing instance, only the fields present in the stream are overwritten, so it merges. Tags
    /// 4, 6 and 7 (priceBase, inflation, factorBase) are read as doubles and all the other known
    /// tags as 32-bit integers. For example, a stream holding only tag 4 with 1.5 gives an instance
    /// whose priceBase is 1.5, while every other field keeps its initial value.
    /// </summary>
    private static MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord Read(MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 once the current message or stream has no more fields, which
        // ends the loop. Each positive value is the field tag of the next entry.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Tags are compared one by one from 1 to 13. Every branch repeats the same
            // lazy-creation guard, so the object exists before its first field is assigned,
            // whichever tag comes first.
            if (num == 1)
            {
                // The guard is true only when the caller passed null and this is the first field
                // seen. Later fields reuse the same object.
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord();
                    // Registers the new instance with the reader right after construction and
                    // before any field is assigned. Every creation site in this method follows the
                    // same order.
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // The reader decodes the value using the wire type recorded in the header just
                // read. A tag whose wire type does not fit an integer read is left to the reader
                // to reject.
                instance.id = source.ReadInt32();
            }
            else if (num == 2)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.factorType = source.ReadInt32();
            }
            else if (num == 3)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.factorTargetType = source.ReadInt32();
            }
            else if (num == 4)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // priceBase is a double on the wire, unlike the integer price in tag 5. Swapping
                // the read calls would misread the bytes of both fields.
                instance.priceBase = source.ReadDouble();
            }
            else if (num == 5)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.priceGoldBase = source.ReadInt32();
            }
            else if (num == 6)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // inflation is another double field. Its tag number (6) must stay aligned with
                // whatever writer produces this record.
                instance.inflation = source.ReadDouble();
            }
            else if (num == 7)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.factorBase = source.ReadDouble();
            }
            else if (num == 8)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.requiredLocationLevel = source.ReadInt32();
            }
            else if (num == 9)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.recoilPriceGold = source.ReadInt32();
            }
            else if (num == 10)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.recoilTime = source.ReadInt32();
            }
            else if (num == 11)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.usingTime = source.ReadInt32();
            }
            else if (num == 12)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.nameResId = source.ReadInt32();
            }
            else if (num == 13)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // descrResId is the highest tag read here (13). Any larger tag falls through to
                // the extension branch below.
                instance.descrResId = source.ReadInt32();
            }
            else
            {
                // Unknown tags still need an instance, because the extension data is stored on the
                // object itself.
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // The unrecognised field is kept in the instance's extension data rather than
                // dropped. This lets a writer that appends extension data emit it again.
                source.AppendExtensionData(instance);
            }
        }
        // Reached when the stream had no fields at all and no instance was passed in. A default
        // record is returned instead of null, so an empty payload still yields an object.
        if (instance == null)
        {
            instance = new MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the tutorial flags as tags 1 to 10, each a varint boolean, followed by the stored
    /// extension data. All ten are written even when false. Every header byte is (tag &lt;&lt; 3) |
    /// 0, at most 80, so each flag takes two bytes and an instance with no extensions encodes to
    /// exactly 20 bytes. The instance must be non-null, because GetType is called on it first.
    /// </summary>
    private static void Write(MyProtoClasses.TMsg_TutorialController instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance would otherwise be written without
        // its extra members, so ThrowUnexpectedSubtype raises an error instead.
        if (instance.GetType() != typeof(MyProtoClasses.TMsg_TutorialController))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MyProtoClasses.TMsg_TutorialController), instance.GetType());
        }
        // Each flag is copied into a local and then written with header and value back to back.
        // The tag numbers here must match the branches in the Read overload below.
        bool firstRabbitSpawned = instance.firstRabbitSpawned;
        // WireType.Variant is the varint encoding that WriteBoolean expects. Pairing it with
        // another wire type would make the field unreadable.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(firstRabbitSpawned, dest);
        bool firstRabbitCollected = instance.firstRabbitCollected;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(firstRabbitCollected, dest);
        bool firstClickedButtonTechnologies = instance.firstClickedButtonTechnologies;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(firstClickedButtonTechnologies, dest);
        bool firstCarrotTargetSwitch = instance.firstCarrotTargetSwitch;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(firstCarrotTargetSwitch, dest);
        bool secondCarrotTargetSwitch = instance.secondCarrotTargetSwitch;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(secondCarrotTargetSwitch, dest);
        bool catchedNeededUfoCount = instance.catchedNeededUfoCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(catchedNeededUfoCount, dest);
        bool firstClickUfoGame = instance.firstClickUfoGame;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(firstClickUfoGame, dest);
        bool firstTimeMachineClicked = instance.firstTimeMachineClicked;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(firstTimeMachineClicked, dest);
        bool timeMachindeButtonShowed = instance.timeMachindeButtonShowed;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(timeMachindeButtonShowed, dest);
        bool firstClickMainButton = instance.firstClickMainButton;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(firstClickMainButton, dest);
        // Appended after the known fields, so anything the Read overload stored for unknown tags
        // goes back into the output and survives a round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the tutorial flags with the same lazy-creation and merge rules as the booster record
    /// reader. Tags 1 to 10 map to the booleans written above. A tag missing from the stream leaves
    /// that flag at whatever the instance already holds.
    /// </summary>
    private static MyProtoClasses.TMsg_TutorialController Read(MyProtoClasses.TMsg_TutorialController instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // The loop ends when ReadFieldHeader returns 0 at the end of the message.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // Creates the object only on the first field when the caller supplied none. The
                // same guard appears in every branch.
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TutorialController();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // Tag 1 corresponds to header 1 in the Write overload. If one side's tag changes,
                // the other must change with it.
                instance.firstRabbitSpawned = source.ReadBoolean();
            }
            else if (num == 2)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TutorialController();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.firstRabbitCollected = source.ReadBoolean();
            }
            else if (num == 3)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TutorialController();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.firstClickedButtonTechnologies = source.ReadBoolean();
            }
            else if (num == 4)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TutorialController();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.firstCarrotTargetSwitch = source.ReadBoolean();
            }
            else if (num == 5)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TutorialController();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.secondCarrotTargetSwitch = source.ReadBoolean();
            }
            else if (num == 6)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TutorialController();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // catchedNeededUfoCount is tag 6 on both sides and stays in that position in the
                // Write sequence.
                instance.catchedNeededUfoCount = source.ReadBoolean();
            }
            else if (num == 7)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TutorialController();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.firstClickUfoGame = source.ReadBoolean();
            }
            else if (num == 8)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TutorialController();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.firstTimeMachineClicked = source.ReadBoolean();
            }
            else if (num == 9)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TutorialController();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // The member name timeMachindeButtonShowed is used as it stands on both sides,
                // with tag 9.
                instance.timeMachindeButtonShowed = source.ReadBoolean();
            }
            else if (num == 10)
            {
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TutorialController();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.firstClickMainButton = source.ReadBoolean();
            }
            else
            {
                // A tag outside 1 to 10 still forces creation, since the extension data is stored
                // on the instance.
                if (instance == null)
                {
                    instance = new MyProtoClasses.TMsg_TutorialController();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // Keeps the unknown field so the Write overload's AppendExtensionData can emit it
                // again.
                source.AppendExtensionData(instance);
            }
        }
        // An empty message with no caller instance still produces a default object rather than
        // null.
        if (instance == null)
        {
            instance = new MyProtoClasses.TMsg_TutorialController();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Maps a runtime Type to the integer key used by Serialize and Deserialize. It returns -1 when
    /// the type is not in knownTypes, which marks it as unknown to this model. The key stored for
    /// each type must equal its case label below; for example, TMsg_TutorialController must map to
    /// 37 so that both switches reach its own Write and Read.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        int num;
        // TryGetValue avoids an exception for unregistered types and leaves num at 0 on failure.
        // That is why the miss path returns -1 explicitly instead of num.
        if (knownTypes.TryGetValue(type, out num))
        {
            return num;
        }
        return -1;
    }

    /// <summary>
    /// Routes a value to the Write overload for its key. Each case casts value to the exact type
    /// for that key, so a value whose type does not match the key fails the cast before anything is
    /// written. Keys 0 to 37 are ordered by type name, with nested record types placed right after
    /// their containing type.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest)
    {
        // The case list must cover every key that GetKeyImpl can return. A key outside 0 to 37
        // reaches the default branch.
        switch (key)
        {
            case 0:
                {
                    // Key 0 is the first entry in the name order.
                    Write((MyProtoClasses.TMsg_AchievmentRecord)value, dest);
                    return;
                }
            case 1:
                {
                    Write((MyProtoClasses.TMsg_AchievmentsSavedData)value, dest);
                    return;
                }
            case 2:
                {
                    Write((MyProtoClasses.TMsg_AdditionalValues)value, dest);
                    return;
                }
            case 3:
                {
                    Write((MyProtoClasses.TMsg_ClientLogRecord)value, dest);
                    return;
                }
            case 4:
                {
                    Write((MyProtoClasses.TMsg_ClientLogsPack)value, dest);
                    return;
                }
            case 5:
                {
                    Write((MyProtoClasses.TMsg_ClientLogsSave)value, dest);
                    return;
                }
            case 6:
                {
                    Write((MyProtoClasses.TMsg_DeviceInfo)value, dest);
                    return;
                }
            case 7:
                {
                    Write((MyProtoClasses.TMsg_FriendInfo)value, dest);
                    return;
                }
            case 8:
                {
                    Write((MyProtoClasses.TMsg_FriendsInfoList)value, dest);
                    return;
                }
            case 9:
                {
                    Write((MyProtoClasses.TMsg_GuiLang)value, dest);
                    return;
                }
            case 10:
                {
                    // Nested record types share the ordering. For example, the GuiLang record is
                    // 10, right after its container GuiLang at 9.
                    Write((MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord)value, dest);
                    return;
                }
            case 11:
                {
                    Write((MyProtoClasses.TMsg_LangResources)value, dest);
                    return;
                }
            case 12:
                {
                    Write((MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage)value, dest);
                    return;
                }
            case 13:
                {
                    Write((MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord)value, dest);
                    return;
                }
            case 14:
                {
                    Write((MyProtoClasses.TMsg_LocationLevelProperties)value, dest);
                    return;
                }
            case 15:
                {
                    Write((MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord)value, dest);
                    return;
                }
            case 16:
                {
                    Write((MyProtoClasses.TMsg_LoginResponse)value, dest);
                    return;
                }
            case 17:
                {
                    Write((MyProtoClasses.TMsg_MainBase)value, dest);
                    return;
                }
            case 18:
                {
                    Write((MyProtoClasses.TMsg_PackRouletteBonusChances)value, dest);
                    return;
                }
            case 19:
                {
                    Write((MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord)value, dest);
                    return;
                }
            case 20:
                {
                    Write((MyProtoClasses.TMsg_RabbitMutationLevels)value, dest);
                    return;
                }
            case 21:
                {
                    Write((MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord)value, dest);
                    return;
                }
            case 22:
                {
                    Write((MyProtoClasses.TMsg_ResourcesController)value, dest);
                    return;
                }
            case 23:
                {
                    Write((MyProtoClasses.TMsg_RouletteBonuses)value, dest);
                    return;
                }
            case 24:
                {
                    Write((MyProtoClasses.TMsg_RouletteBonuses.TMsg_RouletteBonusRecord)value, dest);
                    return;
                }
            case 25:
                {
                    Write((MyProtoClasses.TMsg_SalePacks)value, dest);
                    return;
                }
            case 26:
                {
                    Write((MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord)value, dest);
                    return;
                }
            case 27:
                {
                    Write((MyProtoClasses.TMsg_SavedData)value, dest);
                    return;
                }
            case 28:
                {
                    Write((MyProtoClasses.TMsg_SaveGameDataResponse)value, dest);
                    return;
                }
            case 29:
                {
                    Write((MyProtoClasses.TMsg_ServerResponse)value, dest);
                    return;
                }
            case 30:
                {
                    Write((MyProtoClasses.TMsg_TechnologiesController)value, dest);
                    return;
                }
            case 31:
                {
                    Write((MyProtoClasses.TMsg_TechnologiesController.TMsg_TechnologyItem)value, dest);
                    return;
                }
            case 32:
                {
                    Write((MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem)value, dest);
                    return;
                }
            case 33:
                {
                    Write((MyProtoClasses.TMsg_TechnologyTypes)value, dest);
                    return;
                }
            case 34:
                {
                    Write((MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord)value, dest);
                    return;
                }
            case 35:
                {
                    Write((MyProtoClasses.TMsg_TemporaryBoosterTypes)value, dest);
                    return;
                }
            case 36:
                {
                    // Key 36 writes the booster record that the Read overload at the top of this
                    // class decodes.
                    Write((MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord)value, dest);
                    return;
                }
            case 37:
                {
                    // Key 37 dispatches to the tutorial writer above, which rejects subtypes and
                    // always emits ten flags.
                    Write((MyProtoClasses.TMsg_TutorialController)value, dest);
                    return;
                }
            // An unmapped key writes nothing and returns normally, leaving the destination
            // unchanged.
            default:
                {
                    return;
                }
        }
    }

    /// <summary>
    /// Routes to the Read overload for the key and returns the resulting object. value is either
    /// null, in which case Read creates a new instance, or an existing object of the key's type to
    /// merge into. Casting null to a class type succeeds, so the fresh-object path needs no special
    /// case here.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
    {
        object obj;
        // Uses the same key numbering as Serialize, so an object written under one key must be
        // read back under the same key.
        switch (key)
        {
            case 0:
                {
                    // Key 0 pairs with the same type as case 0 in Serialize.
                    obj = Read((MyProtoClasses.TMsg_AchievmentRecord)value, source);
                    break;
                }
            case 1:
                {
                    obj = Read((MyProtoClasses.TMsg_AchievmentsSavedData)value, source);
                    break;
                }
            case 2:
                {
                    obj = Read((MyProtoClasses.TMsg_AdditionalValues)value, source);
                    break;
                }
            case 3:
                {
                    obj = Read((MyProtoClasses.TMsg_ClientLogRecord)value, source);
                    break;
                }
            case 4:
                {
                    obj = Read((MyProtoClasses.TMsg_ClientLogsPack)value, source);
                    break;
                }
            case 5:
                {
                    obj = Read((MyProtoClasses.TMsg_ClientLogsSave)value, source);
                    break;
                }
            case 6:
                {
                    obj = Read((MyProtoClasses.TMsg_DeviceInfo)value, source);
                    break;
                }
            case 7:
                {
                    obj = Read((MyProtoClasses.TMsg_FriendInfo)value, source);
                    break;
                }
            case 8:
                {
                    obj = Read((MyProtoClasses.TMsg_FriendsInfoList)value, source);
                    break;
                }
            case 9:
                {
                    obj = Read((MyProtoClasses.TMsg_GuiLang)value, source);
                    break;
                }
            case 10:
                {
                    obj = Read((MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord)value, source);
                    break;
                }
            case 11:
                {
                    obj = Read((MyProtoClasses.TMsg_LangResources)value, source);
                    break;
                }
            case 12:
                {
                    // Key 12 reads the language entry nested in the language resources type,
                    // matching Serialize's case 12.
                    obj = Read((MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage)value, source);
                    break;
                }
            case 13:
                {
                    obj = Read((MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord)value, source);
                    break;
                }
            case 14:
                {
                    obj = Read((MyProtoClasses.TMsg_LocationLevelProperties)value, source);
                    break;
                }
            case 15:
                {
                    obj = Read((MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord)value, source);
                    break;
                }
            case 16:
                {
                    obj = Read((MyProtoClasses.TMsg_LoginResponse)value, source);
                    break;
                }
            case 17:
                {
                    obj = Read((MyProtoClasses.TMsg_MainBase)value, source);
                    break;
                }
            case 18:
                {
                    obj = Read((MyProtoClasses.TMsg_PackRouletteBonusChances)value, source);
                    break;
                }
            case 19:
                {
                    obj = Read((MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord)value, source);
                    break;
                }
            case 20:
                {
                    obj = Read((MyProtoClasses.TMsg_RabbitMutationLevels)value, source);
                    break;
                }
            case 21:
                {
                    obj = Read((MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord)value, source);
                    break;
                }
            case 22:
                {
                    obj = Read((MyProtoClasses.TMsg_ResourcesController)value, source);
                    break;
                }
            case 23:
                {
                    obj = Read((MyProtoClasses.TMsg_RouletteBonuses)value, source);
                    break;
                }
            case 24:
                {
                    obj = Read((MyProtoClasses.TMsg_RouletteBonuses.TMsg_RouletteBonusRecord)value, source);
                    break;
                }
            case 25:
                {
                    obj = Read((MyProtoClasses.TMsg_SalePacks)value, source);
                    break;
                }
            case 26:
                {
                    obj = Read((MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord)value, source);
                    break;
                }
            case 27:
                {
                    obj = Read((MyProtoClasses.TMsg_SavedData)value, source);
                    break;
                }
            case 28:
                {
                    obj = Read((MyProtoClasses.TMsg_SaveGameDataResponse)value, source);
                    break;
                }
            case 29:
                {
                    obj = Read((MyProtoClasses.TMsg_ServerResponse)value, source);
                    break;
                }
            case 30:
                {
                    obj = Read((MyProtoClasses.TMsg_TechnologiesController)value, source);
                    break;
                }
            case 31:
                {
                    obj = Read((MyProtoClasses.TMsg_TechnologiesController.TMsg_TechnologyItem)value, source);
                    break;
                }
            case 32:
                {
                    obj = Read((MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem)value, source);
                    break;
                }
            case 33:
                {
                    obj = Read((MyProtoClasses.TMsg_TechnologyTypes)value, source);
                    break;
                }
            case 34:
                {
                    obj = Read((MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord)value, source);
                    break;
                }
            case 35:
                {
                    obj = Read((MyProtoClasses.TMsg_TemporaryBoosterTypes)value, source);
                    break;
                }
            case 36:
                {
                    // Key 36 uses the booster record reader defined above. With a null value it
                    // returns a new record even for an empty message.
                    obj = Read((MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord)value, source);
                    break;
                }
            case 37:
                {
                    // Key 37 uses the tutorial reader above. Passing an existing controller merges
                    // only the flags present in the stream.
                    obj = Read((MyProtoClasses.TMsg_TutorialController)value, source);
                    break;
                }
            // An unknown key reads nothing from the source and returns null.
            default:
                {
                    obj = null;
                    break;
                }
        }
        // The result is a new or merged instance for a known key, or null for an unknown one.
        return obj;
    }
}
