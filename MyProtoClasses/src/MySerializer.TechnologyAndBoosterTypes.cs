/*
 * Encodes and decodes five message types in protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader: a booster item with five scalar fields, two container messages that
 * each hold a repeated list of records under field 1, and the record types those lists carry. Each
 * Write first rejects subtypes, then writes every field in ascending field-number order whatever
 * its value, and ends by replaying any unknown fields kept on the object. Each Read loops over
 * field headers until the reader reports the end of the message or sub-item. It creates the target
 * object on first need, registers it with NoteObject, overwrites one member per recognised field,
 * and stores unrecognised fields as extension data. The container methods wrap every record in a
 * StartSubItem/EndSubItem pair and hand the record to its own Write or Read overload, so a nested
 * record consumes only its own length-prefixed bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

    public sealed partial class MySerializer : TypeModel
    {
        /// <summary>
        /// Writes the five booster-item fields as fields 1 to 5. Integers go as varints and the
        /// double as a fixed 8-byte value. For example, id 7 and level 2 start the output with the
        /// bytes 08 07 10 02: the header is (field &lt;&lt; 3) | wire type, followed by the varint
        /// value.
        /// </summary>
        private static void Write(global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted. A derived instance would otherwise be written with
            // just these five fields, and anything it adds would be dropped without notice.
            if (obj.GetType() != typeof(global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem))
                ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem), obj.GetType());
            int id;
            id = obj.id;
            // Nothing is skipped for defaults, so an id of 0 still costs two bytes (08 00). A
            // negative int32 is sign-extended to a 10-byte varint.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            int level;
            level = obj.level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
            // The end time is a long and is written with WriteInt64 as a varint, so small values
            // stay short and large ones take up to 10 bytes.
            long actionDateTimeEnd;
            actionDateTimeEnd = obj.actionDateTimeEnd;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(actionDateTimeEnd, writer);
            double carrotValue;
            carrotValue = obj.carrotValue;
            // Wire type Fixed64 makes the header (4 << 3) | 1 = 0x21, followed by the 8 bytes of
            // the IEEE 754 double, whatever the value.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(carrotValue, writer);
            int state;
            state = obj.state;
            // The state is written as a plain int32 varint, so a value 0 to 127 costs one byte
            // after the header 0x28.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(state, writer);
            // Writes back any fields the Read method stored because it did not recognise their
            // numbers. This lets data from a newer schema survive a read-then-write round trip.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes a booster item into obj when a caller passes an instance, or into a new one when
        /// obj is null. The method always returns a non-null object.
        /// </summary>
        private static global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem Read(global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 when the current message or sub-item is exhausted, and
            // that ends the loop. Field numbers may arrive in any order and may repeat.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            // Every case repeats this lazy creation, so obj exists once any field
                            // has been seen. NoteObject registers the new instance with the reader
                            // before its members are filled.
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem _ = new global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            int _value;
                            _value = reader.ReadInt32();
                            // A plain assignment, so when field 1 appears twice the later value
                            // wins. For example, the bytes 08 03 08 09 leave id = 9.
                            obj.id = _value;
                        }
                        break;
                    case 2:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem _ = new global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            int _value;
                            _value = reader.ReadInt32();
                            obj.level = _value;
                        }
                        break;
                    case 3:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem _ = new global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            long _value;
                            _value = reader.ReadInt64();
                            // Stores the varint-decoded 64-bit end value as written by WriteInt64.
                            obj.actionDateTimeEnd = _value;
                        }
                        break;
                    case 4:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem _ = new global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            double _value;
                            _value = reader.ReadDouble();
                            // ReadDouble consumes the 8 bytes written under Fixed64 and restores
                            // the exact double value.
                            obj.carrotValue = _value;
                        }
                        break;
                    case 5:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem _ = new global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            int _value;
                            _value = reader.ReadInt32();
                            obj.state = _value;
                        }
                        break;
                    // Any field number from 6 upward, and any number 1–5 not matched above, lands
                    // here. Its raw bytes are attached to obj so the matching Write can replay
                    // them at its end.
                    default:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem _ = new global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            reader.AppendExtensionData(obj);
                        }
                        break;
                }
            }
            // An empty payload never enters the loop. In that case the caller gets a new instance
            // with every member at its default, instead of null.
            if (obj == null)
            {
                global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem _ = new global::MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem();
                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                obj = _;
            }
            return obj;
        }
        /// <summary>
        /// Writes the container as a sequence of length-delimited field-1 entries, one per record,
        /// in list order.
        /// </summary>
        private static void Write(global::MyProtoClasses.TMsg_TechnologyTypes obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::MyProtoClasses.TMsg_TechnologyTypes))
                ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_TechnologyTypes), obj.GetType());
            global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord> records;
            records = obj.records;
            // A null list and an empty list produce identical output: nothing at all for field 1.
            if (records != null)
            {
                global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord> list = records;
                {
                    foreach (global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord x in list)
                    {
                        // Wire type String means length-delimited, so the header byte is (1 << 3)
                        // | 2 = 0x0A. The record's byte length follows it.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        // StartSubItem reserves room for the length prefix. EndSubItem fills it in
                        // once the record's bytes are known. The token returned here must be
                        // passed to the matching EndSubItem, and the pair must not interleave.
                        global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoWriter.StartSubItem(x, writer);
                        // Overload resolution on the static type picks the record Write, which
                        // also rejects record subtypes.
                        Write(x, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(st, writer);
                    }
                }
            }
            // Unknown top-level fields kept from an earlier read are emitted after all records.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes a container whose only known field is the repeated record list under field 1.
        /// Anything else goes to extension data.
        /// </summary>
        private static global::MyProtoClasses.TMsg_TechnologyTypes Read(global::MyProtoClasses.TMsg_TechnologyTypes obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes _ = new global::MyProtoClasses.TMsg_TechnologyTypes();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            // When obj already carries a list, decoded records are appended after
                            // its existing entries rather than replacing them.
                            global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord> records = obj.records;
                            if (records == null) records = new global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord>();
                            {
                                // Remembers the current field number so the loop below can keep
                                // consuming consecutive entries of the same repeated field without
                                // going back to the outer switch.
                                int lastField = reader.FieldNumber;
                                // A do-while is used because the outer loop has already consumed
                                // the first entry's header. For example, three adjacent field-1
                                // entries are all read in one pass. With field 1, then field 2,
                                // then field 1, this block runs twice, each time for one entry.
                                do
                                {
                                    // StartSubItem reads the length prefix and limits the reader
                                    // to that many bytes. The nested Read therefore sees
                                    // ReadFieldHeader return 0 exactly at the record's end.
                                    global::ProtoBuf.SubItemToken tkn = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                    // Passing null makes the nested Read build a fresh record for
                                    // every entry, so entries never share or merge into one
                                    // instance.
                                    global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord val = Read((global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord)null, reader);
                                    // EndSubItem restores the outer message's limits. It must run
                                    // before the next header is read, or the container would go on
                                    // reading inside the finished record.
                                    global::ProtoBuf.ProtoReader.EndSubItem(tkn, reader);
                                    // Records keep the order they appear in the stream, which
                                    // matches the order the container Write emits them.
                                    records.Add(val);
                                } while (reader.TryReadFieldHeader(lastField));
                            }
                        }
                        break;
                    default:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes _ = new global::MyProtoClasses.TMsg_TechnologyTypes();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            // Unknown container fields are retained on obj in the same way as for
                            // the booster item.
                            reader.AppendExtensionData(obj);
                        }
                        break;
                }
            }
            // An empty container payload still yields an instance, with its list member left as
            // the class constructs it.
            if (obj == null)
            {
                global::MyProtoClasses.TMsg_TechnologyTypes _ = new global::MyProtoClasses.TMsg_TechnologyTypes();
                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                obj = _;
            }
            return obj;
        }
        /// <summary>
        /// Writes the technology record as fields 1 to 15. The five price and factor doubles use
        /// Fixed64 and everything else uses varints. All fields are written even when zero, so a
        /// minimal record still costs at least 15 headers plus their values.
        /// </summary>
        private static void Write(global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The exact-type check matters here because the container Write calls this method for
            // every list element.
            if (obj.GetType() != typeof(global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord))
                ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord), obj.GetType());
            int id;
            id = obj.id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            int factorType;
            factorType = obj.factorType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(factorType, writer);
            int factorTargetType;
            factorTargetType = obj.factorTargetType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(factorTargetType, writer);
            double priceBase;
            priceBase = obj.priceBase;
            // Fields 4, 6 and 7 are the doubles. Each always takes 9 bytes: a one-byte header
            // (0x21, 0x31, 0x39) plus 8 data bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(priceBase, writer);
            int priceGoldBase;
            priceGoldBase = obj.priceGoldBase;
            // The gold base price is an int, unlike the double base price before it, so it goes as
            // a varint under field 5.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(priceGoldBase, writer);
            double inflation;
            inflation = obj.inflation;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(inflation, writer);
            double factorBase;
            factorBase = obj.factorBase;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(factorBase, writer);
            int requiredLocationLevel;
            requiredLocationLevel = obj.requiredLocationLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(requiredLocationLevel, writer);
            int maxLevel;
            maxLevel = obj.maxLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(maxLevel, writer);
            int nameResId;
            nameResId = obj.nameResId;
            // Field numbers up to 15 keep a one-byte header. Field 10 gives (10 << 3) | 0 = 80 =
            // 0x50.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(nameResId, writer);
            int descrResId;
            descrResId = obj.descrResId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(descrResId, writer);
            int targetTechnologyId;
            targetTechnologyId = obj.targetTechnologyId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(targetTechnologyId, writer);
            int groupNumber;
            groupNumber = obj.groupNumber;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(groupNumber, writer);
            int orderNumber;
            orderNumber = obj.orderNumber;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(orderNumber, writer);
            // The flag is encoded as a varint 0 or 1. With field 15 the header is (15 << 3) | 0 =
            // 120, so true becomes the bytes 78 01. A field numbered 16 or above would need a
            // two-byte header.
            bool isCanUpgradeByVideo;
            isCanUpgradeByVideo = obj.isCanUpgradeByVideo;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(isCanUpgradeByVideo, writer);
            // Carries unknown record fields through unchanged, after all fifteen known ones.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes one technology record. It is called by the container Read inside a sub-item, so
        /// the loop ends at the record's length limit rather than at the end of the stream.
        /// </summary>
        private static global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord Read(global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            int _value;
                            _value = reader.ReadInt32();
                            // As with the booster item, a repeated field number overwrites rather
                            // than accumulates, for every scalar in this record.
                            obj.id = _value;
                        }
                        break;
                    case 2:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            int _value;
                            _value = reader.ReadInt32();
                            obj.factorType = _value;
                        }
                        break;
                    case 3:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            int _value;
                            _value = reader.ReadInt32();
                            obj.factorTargetType = _value;
                        }
                        break;
                    case 4:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            double _value;
                            _value = reader.ReadDouble();
                            // Field 4 carries the double base price, read as 8 fixed bytes. Field
                            // 5 below carries the int gold price, read as a varint.
                            obj.priceBase = _value;
                        }
                        break;
                    case 5:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            int _value;
                            _value = reader.ReadInt32();
                            obj.priceGoldBase = _value;
                        }
                        break;
                    case 6:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            double _value;
                            _value = reader.ReadDouble();
                            obj.inflation = _value;
                        }
                        break;
                    case 7:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            double _value;
                            _value = reader.ReadDouble();
                            obj.factorBase = _value;
                        }
                        break;
                    case 8:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            int _value;
                            _value = reader.ReadInt32();
                            obj.requiredLocationLevel = _value;
                        }
                        break;
                    case 9:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            int _value;
                            _value = reader.ReadInt32();
                            // Each int field is read with ReadInt32, so a value written as a
                            // 10-byte negative varint decodes back to the same negative int.
                            obj.maxLevel = _value;
                        }
                        break;
                    case 10:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            int _value;
                            _value = reader.ReadInt32();
                            obj.nameResId = _value;
                        }
                        break;
                    case 11:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            int _value;
                            _value = reader.ReadInt32();
                            obj.descrResId = _value;
                        }
                        break;
                    case 12:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            int _value;
                            _value = reader.ReadInt32();
                            obj.targetTechnologyId = _value;
                        }
                        break;
                    case 13:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            int _value;
                            _value = reader.ReadInt32();
                            obj.groupNumber = _value;
                        }
                        break;
                    case 14:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            int _value;
                            _value = reader.ReadInt32();
                            obj.orderNumber = _value;
                        }
                        break;
                    case 15:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            bool _value;
                            // ReadBoolean turns the varint back into a bool. 0 becomes false and 1
                            // becomes true.
                            _value = reader.ReadBoolean();
                            obj.isCanUpgradeByVideo = _value;
                        }
                        break;
                    default:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            // Field numbers above 15 are kept as extension data on the record,
                            // which its Write replays.
                            reader.AppendExtensionData(obj);
                        }
                        break;
                }
            }
            // Reached when the sub-item has zero length. The container then adds a record with
            // all-default members.
            if (obj == null)
            {
                global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord _ = new global::MyProtoClasses.TMsg_TechnologyTypes.Msg_TechnologyTypeRecord();
                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                obj = _;
            }
            return obj;
        }
        /// <summary>
        /// Writes the temporary-booster container the same way as the technology container: one
        /// length-delimited field-1 entry per record, then any extension data.
        /// </summary>
        private static void Write(global::MyProtoClasses.TMsg_TemporaryBoosterTypes obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::MyProtoClasses.TMsg_TemporaryBoosterTypes))
                ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_TemporaryBoosterTypes), obj.GetType());
            global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord> records;
            records = obj.records;
            // With no list, no field-1 entries are written. A reader then decodes the container
            // with no records.
            if (records != null)
            {
                global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord> list = records;
                {
                    foreach (global::MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord x in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        // The length prefix for each booster record is settled only when
                        // EndSubItem runs after the record Write returns.
                        global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoWriter.StartSubItem(x, writer);
                        Write(x, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(st, writer);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes the temporary-booster container. Field 1 holds the repeated records and every
        /// other field number goes to extension data.
        /// </summary>
        private static global::MyProtoClasses.TMsg_TemporaryBoosterTypes Read(global::MyProtoClasses.TMsg_TemporaryBoosterTypes obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TemporaryBoosterTypes _ = new global::MyProtoClasses.TMsg_TemporaryBoosterTypes();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            // Entries already in an existing obj.records stay in front of the
                            // newly decoded ones.
                            global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord> records = obj.records;
                            if (records == null) records = new global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord>();
                            {
                                // The captured field number lets TryReadFieldHeader consume the
                                // next header only if it is another field-1 entry. Otherwise that
                                // header is left for the outer loop.
                                int lastField = reader.FieldNumber;
                                do
                                {
                                    // The sub-item limit confines the record Read to this entry's
                                    // declared length.
                                    global::ProtoBuf.SubItemToken tkn = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                    // Each entry is decoded into a new record, because null is
                                    // passed in place of an existing instance.
                                    global::MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord val = Read((global::MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord)null, reader);
                                    // Closing the sub-item returns the reader to the container
                                    // level before the next field header is tried.
                                    global::ProtoBuf.ProtoReader.EndSubItem(tkn, reader);
                                    records.Add(val);
                                } while (reader.TryReadFieldHeader(lastField));
                            }
                        }
                        break;
                    default:
                        {
                            if (obj == null)
                            {
                                global::MyProtoClasses.TMsg_TemporaryBoosterTypes _ = new global::MyProtoClasses.TMsg_TemporaryBoosterTypes();
                                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                                obj = _;
                            }
                            // Keeps unrecognised container fields on obj for the container Write
                            // to re-emit.
                            reader.AppendExtensionData(obj);
                        }
                        break;
                }
            }
            // An empty booster container payload still returns a usable instance.
            if (obj == null)
            {
                global::MyProtoClasses.TMsg_TemporaryBoosterTypes _ = new global::MyProtoClasses.TMsg_TemporaryBoosterTypes();
                global::ProtoBuf.ProtoReader.NoteObject(_, reader);
                obj = _;
            }
            return obj;
        }
        /// <summary>
        /// Writes the temporary-booster record as fields 1 to 13. It shares the first eight fields
        /// and their wire types with the technology record. Fields 9 to 11 carry three further
        /// ints, and the name and description resource ids move to fields 12 and 13.
        /// </summary>
        private static void Write(global::MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Rejects any subtype of the booster record, matching the checks in the other Write
            // methods.
            if (obj.GetType() != typeof(global::MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord))
                ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_TemporaryBoosterTypes.Msg_TemporaryBoosterTypeRecord), obj.GetType());
            int id;
            id = obj.id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            int factorType;
            factorType = obj.factorType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(factorType, writer);
            int factorTargetType;
            factorTargetType = obj.factorTargetType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(factorTargetType, writer);
            double priceBase;
            priceBase = obj.priceBase;
            // The base price uses wire type Fixed64, as in the technology record, so the header is
            // 0x21 followed by 8 bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(priceBase, writer);
            int priceGoldBase;
            priceGoldBase = obj.priceGoldBase;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(priceGoldBase, writer);
            double inflation;
            inflation = obj.inflation;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(inflation, writer);
            double factorBase;
            factorBase = obj.factorBase;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(factorBase, writer);
            int requiredLocationLevel;
            requiredLocationLevel = obj.requiredLocationLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(requiredLocationLevel, writer);
            int recoilPriceGold;
            recoilPriceGold = obj.recoilPriceGold;
            // Field 9 takes the header (9 << 3) | 0 = 72 = 0x48. Even a zero value is written as
            // 48 00.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(recoilPriceGold, writer);
            int recoilTime;
            recoilTime = obj.recoilTime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(recoilTime, writer);
            int usingTime;
            usingTime = obj.usingTime;
            // The using time goes under field 11 as a varint, so a value of 300 costs two bytes
            // (AC 02) after the header 0x58.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(usingTime, writer);
            int nameResId;
            nameResId = obj.nameResId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(nameResId, writer);
            int descrResId;
            descrResId = obj.descrResId;
            // Field 13 is the last known field. Its header is (13 << 3) | 0 = 104 = 0x68.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(descrResId, writer);
            // Unknown fields previously read into this record are written after field 13, which
            // keeps newer data intact across a round trip.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
