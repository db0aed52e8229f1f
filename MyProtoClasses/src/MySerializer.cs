public sealed partial class MySerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Maps each listed message type, including the nested record types, to a distinct index from 0
    /// to 37. The initial capacity of 38 equals the entry count, so filling the dictionary never
    /// causes a resize. A type added here needs the next index in the sequence and a matching
    /// capacity increase.
    /// </summary>
    private static readonly global::System.Collections.Generic.Dictionary<global::System.Type, int> knownTypes
        = new global::System.Collections.Generic.Dictionary<global::System.Type, int>(38)
        {
            {typeof(global::MyProtoClasses.TMsg_AchievmentRecord), 0}
            ,{typeof(global::MyProtoClasses.TMsg_AchievmentsSavedData), 1}
            ,{typeof(global::MyProtoClasses.TMsg_AdditionalValues), 2}
            ,{typeof(global::MyProtoClasses.TMsg_ClientLogRecord), 3}
            ,{typeof(global::MyProtoClasses.TMsg_ClientLogsPack), 4}
            ,{typeof(global::MyProtoClasses.TMsg_ClientLogsSave), 5}
            ,{typeof(global::MyProtoClasses.TMsg_DeviceInfo), 6}
            ,{typeof(global::MyProtoClasses.TMsg_FriendInfo), 7}
            ,{typeof(global::MyProtoClasses.TMsg_FriendsInfoList), 8}
            ,{typeof(global::MyProtoClasses.TMsg_GuiLang), 9}
            ,{typeof(global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord), 10}
            ,{typeof(global::MyProtoClasses.TMsg_LangResources), 11}
            ,{typeof(global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage), 12}
            ,{typeof(global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord), 13}
            ,{typeof(global::MyProtoClasses.TMsg_LocationLevelProperties), 14}
            ,{typeof(global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord), 15}
            ,{typeof(global::MyProtoClasses.TMsg_LoginResponse), 16}
            ,{typeof(global::MyProtoClasses.TMsg_MainBase), 17}
            ,{typeof(global::MyProtoClasses.TMsg_PackRouletteBonusChances), 18}
            ,{typeof(global::MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord), 19}
            ,{typeof(global::MyProtoClasses.TMsg_RabbitMutationLevels), 20}
            ,{typeof(global::MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord), 21}
            ,{typeof(global::MyProtoClasses.TMsg_ResourcesController), 22}
            ,{typeof(global::MyProtoClasses.TMsg_RouletteBonuses), 23}
            ,{typeof(global::MyProtoClasses.TMsg_RouletteBonuses.TMsg_RouletteBonusRecord), 24}
            ,{typeof(global::MyProtoClasses.TMsg_SalePacks), 25}
            ,{typeof(global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord), 26}
            ,{typeof(global::MyProtoClasses.TMsg_SavedData), 27}
            ,{typeof(global::MyProtoClasses.TMsg_SaveGameDataResponse), 28}
            ,{typeof(global::MyProtoClasses.TMsg_ServerResponse), 29}
            ,{typeof(global::MyProtoClasses.TMsg_TechnologiesController), 30}
            ,{typeof(global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TechnologyItem), 31}
            ,{typeof(global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem), 32}
            ,{typeof(global::MyProtoClasses.TMsg_TechnologyTypes), 33}
            ,{typeof(global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord), 34}
            ,{typeof(global::MyProtoClasses.TMsg_TemporaryBoosterTypes), 35}
            ,{typeof(global::MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord), 36}
            ,{typeof(global::MyProtoClasses.TMsg_TutorialController), 37}
        }; 

    /// <summary>
    /// Writes only the fields of a TMsg_AchievmentRecord to b, with no outer header or length. A
    /// caller that nests it must wrap the call in StartSubItem and EndSubItem, as the list writer
    /// below does.
    /// </summary>
    private static void Write(global::MyProtoClasses.TMsg_AchievmentRecord a, global::ProtoBuf.ProtoWriter b)
    {
        // Only the exact type is accepted, so an instance of a derived class goes to
        // ThrowUnexpectedSubtype instead of being written without its extra members. Because
        // GetType is called on a, a null argument fails here with a NullReferenceException before
        // anything is written.
        if((object)(a.GetType()) != (object)typeof(global::MyProtoClasses.TMsg_AchievmentRecord))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_AchievmentRecord), a.GetType());
        {
            var tmp = a.id;
            // A null id emits no field 1 at all. A reader then leaves id at whatever the target
            // object already holds.
            if(tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
        }
        {
            var val = a.progress;
            // progress has no presence flag, so it is written every time as an 8-byte fixed double
            // after the field-2 header, even when it is 0.0.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, b);
            global::ProtoBuf.ProtoWriter.WriteDouble(val, b);
        }
        // Emits any unknown fields that were captured on a when it was read, after the known ones.
        // Data from a newer schema therefore survives a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

#pragma warning disable CS0162
    /// <summary>
    /// Reads fields into a, or into a new TMsg_AchievmentRecord when a is null, and returns the
    /// instance it used. A non-null a is filled in place, so its existing values merge with the
    /// incoming ones.
    /// </summary>
    private static global::MyProtoClasses.TMsg_AchievmentRecord Read(global::MyProtoClasses.TMsg_AchievmentRecord a, global::ProtoBuf.ProtoReader b)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Fields may arrive in any order, and when a scalar field number repeats, the later
        // value overwrites the earlier one.
        while((fieldNumber = b.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                {
                    // The object is created lazily when the first field arrives, and NoteObject
                    // registers it with the reader before any member is set.
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AchievmentRecord(), b);
                    {
                        var tmp = (string)(b.ReadString());
                        // A null result from ReadString leaves id untouched instead of clearing
                        // it.
                        if(tmp != null)
                            a.id = tmp;
                    }
                    break;
                }
                case 2:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AchievmentRecord(), b);
                    {
                        var val = b.ReadDouble();
                        a.progress = val;
                    }
                    break;
                }
                default:
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AchievmentRecord(), b);
                    // Unknown field numbers are read into a's extension data instead of being
                    // discarded, which lets the Write method replay them later.
                    b.AppendExtensionData(a);
                    break;
            }
        }
        // An empty message, with no fields before the end marker, still yields a new registered
        // object instead of null. The list readers can therefore add the result without a null
        // check.
        if((object)a == null)
            global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AchievmentRecord(), b);
        return a;
    }
#pragma warning restore CS0162

    /// <summary>
    /// Writes TMsg_AchievmentsSavedData, with the records list emitted as repeated field 1, one
    /// length-delimited entry per element.
    /// </summary>
    private static void Write(global::MyProtoClasses.TMsg_AchievmentsSavedData a, global::ProtoBuf.ProtoWriter b)
    {
        if((object)(a.GetType()) != (object)typeof(global::MyProtoClasses.TMsg_AchievmentsSavedData))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_AchievmentsSavedData), a.GetType());
        {
            var tmp = a.records;
            // A null list writes nothing, and an empty list also writes nothing, so the two cases
            // look the same on the wire.
            if(tmp != null)
            {
                var list = tmp;
                {
                    foreach(var subItem in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                        // StartSubItem returns a token that marks where the nested message begins.
                        // The nested Write fills in its fields, and EndSubItem uses the token to
                        // complete the length prefix. These three calls must stay paired and in
                        // this order, or the framing of every later field breaks.
                        var token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, b);
                        Write(subItem, b);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                    }
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

#pragma warning disable CS0162
    /// <summary>
    /// Reads TMsg_AchievmentsSavedData, where records arrive as repeated field 1 and each entry is
    /// a nested TMsg_AchievmentRecord.
    /// </summary>
    private static global::MyProtoClasses.TMsg_AchievmentsSavedData Read(global::MyProtoClasses.TMsg_AchievmentsSavedData a, global::ProtoBuf.ProtoReader b)
    {
        int fieldNumber;
        while((fieldNumber = b.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AchievmentsSavedData(), b);
                    // When a.records already holds a list, new records are added to it, so merging
                    // into an existing object extends its records rather than replacing them.
                    var records = a.records ?? new global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_AchievmentRecord>();
                    // The do-while consumes a run of consecutive field-1 entries in one pass.
                    // TryReadFieldHeader advances only when the next header is field 1 again;
                    // otherwise it leaves that header for the outer loop. For example, headers 1,
                    // 1, 1, 5 give three iterations here, and field 5 then goes to the default
                    // branch.
                    do {
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        // Passing default, which is null, makes the record reader build a fresh
                        // object for each entry, so no two list elements share an instance.
                        var record = Read(default(global::MyProtoClasses.TMsg_AchievmentRecord), b);
                        // EndSubItem returns the reader to the enclosing message, so the following
                        // TryReadFieldHeader sees the outer field stream.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                        records.Add(record);
                    } while(b.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AchievmentsSavedData(), b);
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if((object)a == null)
            global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AchievmentsSavedData(), b);
        return a;
    }
#pragma warning restore CS0162

    /// <summary>
    /// Writes TMsg_AdditionalValues, emitting each scalar only when its paired Specified flag is
    /// true. This keeps an unset value distinct from an explicit false or 0. The field numbers run
    /// from 6 to 11 and from 13 to 15, and they must match those in the Read method.
    /// </summary>
    private static void Write(global::MyProtoClasses.TMsg_AdditionalValues a, global::ProtoBuf.ProtoWriter b)
    {
        if((object)(a.GetType()) != (object)typeof(global::MyProtoClasses.TMsg_AdditionalValues))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_AdditionalValues), a.GetType());
        // When isFeedbackGivenSpecified is false, isFeedbackGiven is not written even if it holds
        // true.
        if(a.isFeedbackGivenSpecified)
        {
            var val = a.isFeedbackGiven;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val, b);
        }
        if(a.appStartCountSpecified)
        {
            var val = a.appStartCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, b);
            // WriteInt32 uses a plain varint. A value of 300 takes two bytes, but a negative
            // appStartCount is sign-extended and takes ten.
            global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
        }
        if(a.isFeedbackShowed_totalRabbits_1Specified)
        {
            var val = a.isFeedbackShowed_totalRabbits_1;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val, b);
        }
        if(a.isFeedbackShowed_totalRabbits_2Specified)
        {
            var val = a.isFeedbackShowed_totalRabbits_2;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val, b);
        }
        if(a.isFeedbackShowed_appStart_1Specified)
        {
            var val = a.isFeedbackShowed_appStart_1;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val, b);
        }
        if(a.isFeedbackShowed_appStart_2Specified)
        {
            var val = a.isFeedbackShowed_appStart_2;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val, b);
        }
        {
            // sharedLevels is written unpacked, with a separate field-13 header for each element.
            // A list of [3, 5] produces header, 3, header, 5, while a null or empty list writes
            // nothing.
            var tmp = a.sharedLevels;
            if(tmp != null)
            {
                global::System.Collections.Generic.List<int> list = tmp;
                {
                    foreach(var val in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, b);
                        global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
                    }
                }
            }
        }
        {
            // sharedMutations uses the same unpacked layout under field 14.
            var tmp = a.sharedMutations;
            if(tmp != null)
            {
                global::System.Collections.Generic.List<int> list = tmp;
                {
                    foreach(var val in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, b);
                        global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
                    }
                }
            }
        }
        if(a.isMiniGameTutorialDoneSpecified)
        {
            var val = a.isMiniGameTutorialDone;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val, b);
        }
        // Unknown fields captured during a read are appended last, as in the other writers.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

#pragma warning disable CS0162
    /// <summary>
    /// Reads TMsg_AdditionalValues into a or into a new instance. Every scalar case also sets the
    /// matching Specified flag, so any value read here is written back out by the Write method.
    /// </summary>
    private static global::MyProtoClasses.TMsg_AdditionalValues Read(global::MyProtoClasses.TMsg_AdditionalValues a, global::ProtoBuf.ProtoReader b)
    {
        int fieldNumber;
        while((fieldNumber = b.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 6:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AdditionalValues(), b);
                    var val = b.ReadBoolean();
                    a.isFeedbackGiven = val;
                    // Any field present on the wire counts as set, even one holding false, because
                    // the flag is raised whatever value was read.
                    a.isFeedbackGivenSpecified = true;
                    break;
                }
                case 7:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AdditionalValues(), b);
                    // appStartCount is read as a plain varint Int32, which matches WriteInt32 in
                    // the writer.
                    var val = b.ReadInt32();
                    a.appStartCount = val;
                    a.appStartCountSpecified = true;
                    break;
                }
                case 8:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AdditionalValues(), b);
                    var val = b.ReadBoolean();
                    a.isFeedbackShowed_totalRabbits_1 = val;
                    a.isFeedbackShowed_totalRabbits_1Specified = true;
                    break;
                }
                case 9:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AdditionalValues(), b);
                    var val = b.ReadBoolean();
                    a.isFeedbackShowed_totalRabbits_2 = val;
                    a.isFeedbackShowed_totalRabbits_2Specified = true;
                    break;
                }
                case 10:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AdditionalValues(), b);
                    var val = b.ReadBoolean();
                    a.isFeedbackShowed_appStart_1 = val;
                    a.isFeedbackShowed_appStart_1Specified = true;
                    break;
                }
                case 11:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AdditionalValues(), b);
                    var val = b.ReadBoolean();
                    a.isFeedbackShowed_appStart_2 = val;
                    a.isFeedbackShowed_appStart_2Specified = true;
                    break;
                }
                case 13:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AdditionalValues(), b);
                    // When a.sharedLevels is non-null, the integers from field 13 are added to the
                    // existing list, so a merge appends to what the object already held.
                    var tmp = a.sharedLevels ?? new global::System.Collections.Generic.List<int>();
                    
                    // Both repeated encodings are accepted. A non-String wire type means unpacked
                    // values, one per header, with consecutive field-13 headers drained by
                    // TryReadFieldHeader. The String wire type means packed values: one
                    // length-delimited block holding the varints back to back.
                    if (b.WireType != global::ProtoBuf.WireType.String)
                    {
                        do {
                            tmp.Add(b.ReadInt32());
                        } while(b.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // For packed input, HasSubValue keeps reporting varints until the block's
                        // length is used up. A block of length 2 holding 03 05 adds 3 and then 5.
                        // EndSubItem then closes the block and returns to the enclosing message.
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b))
                        {
                            tmp.Add(b.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                    }
                    
                    break;
                }
                case 14:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AdditionalValues(), b);
                    // Field 14 fills sharedMutations using the same packed-or-unpacked handling as
                    // field 13.
                    var tmp = a.sharedMutations ?? new global::System.Collections.Generic.List<int>();
                    
                    if (b.WireType != global::ProtoBuf.WireType.String)
                    {
                        do {
                            tmp.Add(b.ReadInt32());
                        } while(b.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b))
                        {
                            tmp.Add(b.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                    }
                    
                    break;
                }
                case 15:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AdditionalValues(), b);
                    // As with the other flagged booleans, reading field 15 marks
                    // isMiniGameTutorialDone as specified.
                    var val = b.ReadBoolean();
                    a.isMiniGameTutorialDone = val;
                    a.isMiniGameTutorialDoneSpecified = true;
                    break;
                }
                default:
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AdditionalValues(), b);
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if((object)a == null)
            global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_AdditionalValues(), b);
        return a;
    }
#pragma warning restore CS0162

    /// <summary>
    /// Writes TMsg_ClientLogRecord. dt_add, window_id, operation_id and is_online have no Specified
    /// flag and are always written, even when they are zero or false. user_id, value_1, value_2 and
    /// text appear only when flagged.
    /// </summary>
    private static void Write(global::MyProtoClasses.TMsg_ClientLogRecord a, global::ProtoBuf.ProtoWriter b)
    {
        if((object)(a.GetType()) != (object)typeof(global::MyProtoClasses.TMsg_ClientLogRecord))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_ClientLogRecord), a.GetType());
        {
            var val = a.dt_add;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            // dt_add holds a 64-bit value, so it is written with WriteInt64; a 32-bit write here
            // would truncate larger values.
            global::ProtoBuf.ProtoWriter.WriteInt64(val, b);
        }
        {
            var val = a.window_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
        }
        {
            var val = a.operation_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
        }
        if(a.user_idSpecified)
        {
            var val = a.user_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
        }
        if(a.value_1Specified)
        {
            var val = a.value_1;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
        }
        if(a.value_2Specified)
        {
            var val = a.value_2;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
        }
        // text is written only when textSpecified is true and the string is non-null. If the flag
        // is set but text is null, field 7 is omitted.
        if(a.textSpecified)
        {
            var tmp = a.text;
            if(tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
        }
        {
            var val = a.is_online;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val, b);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

#pragma warning disable CS0162
    /// <summary>
    /// Reads TMsg_ClientLogRecord into a or into a new instance. Fields that are always written
    /// simply overwrite, while the optional ones also raise their Specified flag.
    /// </summary>
    private static global::MyProtoClasses.TMsg_ClientLogRecord Read(global::MyProtoClasses.TMsg_ClientLogRecord a, global::ProtoBuf.ProtoReader b)
    {
        int fieldNumber;
        while((fieldNumber = b.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_ClientLogRecord(), b);
                    // ReadInt64 matches the WriteInt64 used for dt_add.
                    var val = b.ReadInt64();
                    a.dt_add = val;
                    break;
                }
                case 2:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_ClientLogRecord(), b);
                    var val = b.ReadInt32();
                    a.window_id = val;
                    break;
                }
                case 3:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_ClientLogRecord(), b);
                    var val = b.ReadInt32();
                    a.operation_id = val;
                    break;
                }
                case 4:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_ClientLogRecord(), b);
                    var val = b.ReadInt32();
                    // user_id is flagged as specified whenever field 4 appears, so a zero user_id
                    // read here is still written back out.
                    a.user_id = val;
                    a.user_idSpecified = true;
                    break;
                }
                case 5:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_ClientLogRecord(), b);
                    var val = b.ReadInt32();
                    a.value_1 = val;
                    a.value_1Specified = true;
                    break;
                }
                case 6:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_ClientLogRecord(), b);
                    var val = b.ReadInt32();
                    a.value_2 = val;
                    a.value_2Specified = true;
                    break;
                }
                case 7:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_ClientLogRecord(), b);
                    {
                        var tmp = (string)(b.ReadString());
                        if(tmp != null)
                            a.text = tmp;
                    }
                    // textSpecified is set whenever field 7 appears, independent of the null check
                    // above.
                    a.textSpecified = true;
                    break;
                }
                case 8:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_ClientLogRecord(), b);
                    var val = b.ReadBoolean();
                    a.is_online = val;
                    break;
                }
                default:
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_ClientLogRecord(), b);
                    // Unknown fields are kept as extension data so the writer can emit them again.
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if((object)a == null)
            global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_ClientLogRecord(), b);
        return a;
    }
#pragma warning restore CS0162

    /// <summary>
    /// Writes TMsg_ClientLogsPack: unique_id as string field 1 when it is non-null, then each
    /// element of records as a nested message under repeated field 2.
    /// </summary>
    private static void Write(global::MyProtoClasses.TMsg_ClientLogsPack a, global::ProtoBuf.ProtoWriter b)
    {
        if((object)(a.GetType()) != (object)typeof(global::MyProtoClasses.TMsg_ClientLogsPack))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_ClientLogsPack), a.GetType());
        {
            var tmp = a.unique_id;
            if(tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
        }
        {
            var tmp = a.records;
            if(tmp != null)
            {
                var list = tmp;
                {
                    foreach(var subItem in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                        var token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, b);
                        // The nested body is written by the Write overload chosen from the
                        // element's static type. The token pair around it supplies the length
                        // prefix.
                        Write(subItem, b);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                    }
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

#pragma warning disable CS0162
    /// <summary>
    /// Reads TMsg_ClientLogsPack, where field 1 sets unique_id and field 2 collects nested
    /// TMsg_ClientLogRecord entries.
    /// </summary>
    private static global::MyProtoClasses.TMsg_ClientLogsPack Read(global::MyProtoClasses.TMsg_ClientLogsPack a, global::ProtoBuf.ProtoReader b)
    {
        int fieldNumber;
        while((fieldNumber = b.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_ClientLogsPack(), b);
                    {
                        var tmp = (string)(b.ReadString());
                        // A null string read from field 1 leaves the existing unique_id in place.
                        if(tmp != null)
                            a.unique_id = tmp;
                    }
                    break;
                }
                case 2:
                {
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_ClientLogsPack(), b);
                    // An existing records list is extended rather than replaced.
                    var records = a.records ?? new global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_ClientLogRecord>();
                    // Consecutive field-2 entries are drained in one pass. StartSubItem and
                    // EndSubItem bracket each entry, so the record reader stops at the end of the
                    // nested message instead of running into the pack's later fields.
                    do {
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        // A null first argument gives a fresh TMsg_ClientLogRecord for each entry.
                        var record = Read(default(global::MyProtoClasses.TMsg_ClientLogRecord), b);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                        records.Add(record);
                    } while(b.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    if((object)a == null)
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_ClientLogsPack(), b);
                    b.AppendExtensionData(a);
                    break;
            }
        }
        // A pack with no fields at all still returns a new object instead of null.
        if((object)a == null)
            global::ProtoBuf.ProtoReader.NoteObject(a = new global::MyProtoClasses.TMsg_ClientLogsPack(), b);
        return a;
    }
#pragma warning restore CS0162

    /// <summary>
    /// Writes TMsg_ClientLogsSave: an optional nested message in field 1, followed by the repeated
    /// nested records in field 2.
    /// </summary>
    private static void Write(global::MyProtoClasses.TMsg_ClientLogsSave a, global::ProtoBuf.ProtoWriter b)
    {
        if((object)(a.GetType()) != (object)typeof(global::MyProtoClasses.TMsg_ClientLogsSave))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_ClientLogsSave), a.GetType());
        {
            var tmp = a.next_pack;
            // next_pack is a single nested message, not a list. When it is non-null it is written
            // once as a length-delimited field-1 entry; when it is null, the field is omitted.
            if(tmp != null)
            {
                var subItem = tmp;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, b);
                // This call resolves to the Write overload for next_pack's static type. Bracketing
                // it with the token keeps the nested length prefix correct.
                Write(subItem, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        {
            var tmp = a.records;
            if(tmp != null)
            {
                var list = tmp;
                {
                    foreach(var subItem in list)
                    {
                        // Each element of records becomes a separate field-2 entry with its own
                        // header and length prefix, so N elements produce N entries.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                        var token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, b);
                        Write(subItem, b);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                    }
                }
            }
        }
        // Extension data from an earlier read is written after all the known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
}
