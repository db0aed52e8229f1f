/*
 * Converts a TMsg_MainBase message tree to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, using paired static Write and Read overloads where
 * overload resolution picks the call for each nested type. Write emits each present field as a
 * header plus payload, and wraps nested messages and list elements in StartSubItem/EndSubItem so
 * each carries a length prefix. Read loops over field headers until the current message ends,
 * creates its target lazily, merges nested messages into any existing value and appends repeated
 * records. Unrecognised field numbers are kept as extension data on read and written back at the
 * end of each Write, so unknown content survives a round trip.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using MyProtoClasses;

public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes fields 1 to 9 as nested messages and field 10 as a varint, in ascending field order,
    /// then any retained unknown fields. The caller supplies the open writer; for a nested call,
    /// the caller has already written the field header and started the sub-item.
    /// </summary>
    static private void Write(MyProtoClasses.TMsg_MainBase instance, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted, so an instance of a derived class is rejected instead
        // of being written with its extra members silently dropped. A null instance fails here on
        // GetType with a NullReferenceException.
        if (instance.GetType() != typeof(MyProtoClasses.TMsg_MainBase))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MyProtoClasses.TMsg_MainBase), instance.GetType());
        {
            // A null member is skipped entirely, so it produces no bytes and reads back as
            // whatever the target already held.
            MyProtoClasses.TMsg_TechnologyTypes val = instance.technology_types;
            if (val != null)
            {
                // With field 1 and WireType.String (length-delimited), the tag byte is (1 << 3) |
                // 2 = 10, or 0x0A, and a length prefix follows it.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-delimited region. EndSubItem below fills in the byte
                // count of everything written in between, so these two calls must stay paired
                // around the nested Write.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                // Overload resolution picks the Write for TMsg_TechnologyTypes. Each nested block
                // below follows the same header, start, write, end pattern with its own field
                // number.
                Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        {
            // Field 2 uses the same null-skip and sub-item pattern as field 1, with tag byte (2 <<
            // 3) | 2 = 0x12.
            MyProtoClasses.TMsg_TemporaryBoosterTypes val = instance.temporary_booster_types;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        {
            // Field 3 holds the mutation-level table. Its Write overload further down emits one
            // length-delimited record per list element.
            MyProtoClasses.TMsg_RabbitMutationLevels val = instance.rabbit_mutation_levels;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        {
            MyProtoClasses.TMsg_LocationLevelProperties val = instance.location_level_properties;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        {
            // Fields 5 and 6 hold language data and follow the same null-skip and sub-item pattern
            // as the fields before them.
            MyProtoClasses.TMsg_LangResources val = instance.lang_resources;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        {
            MyProtoClasses.TMsg_GuiLang val = instance.gui_lang;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        {
            MyProtoClasses.TMsg_SalePacks val = instance.sale_packs;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        {
            MyProtoClasses.TMsg_RouletteBonuses val = instance.roulette_bonuses;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        {
            // Field 9 holds the chance table whose Write and Read overloads appear later in this
            // class.
            MyProtoClasses.TMsg_PackRouletteBonusChances val = instance.pack_roulette_bonus_chances;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        // Version is optional and tracked by a separate flag, so a version of 0 is still written
        // whenever versionSpecified is set. For example, version 5 becomes tag 0x50 ((10 << 3) |
        // 0) followed by the varint byte 0x05.
        if (instance.versionSpecified)
        {
            int val = instance.version;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            // WriteInt32 encodes a negative int as a sign-extended varint, so -1 takes ten bytes
            // after the tag.
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        
        // Writes back any fields that were stored during Read because their numbers were unknown.
        // It runs last, after every known field.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads one TMsg_MainBase, either into the passed instance (merging) or into a new one when
    /// instance is null. The result is returned rather than mutated in place only, so callers must
    /// use the returned reference.
    /// </summary>
    static private MyProtoClasses.TMsg_MainBase Read(MyProtoClasses.TMsg_MainBase instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current sub-item or stream. That ends the
        // loop, which lets fields arrive in any order and lets any of them repeat.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    {
                        // The instance is created only once a field actually arrives, and
                        // NoteObject registers the new object with the reader before any nested
                        // content is read into it.
                        if (instance == null) { MyProtoClasses.TMsg_MainBase val_object = new MyProtoClasses.TMsg_MainBase(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        // The existing nested value is passed to Read, so when field 1 appears
                        // twice the second occurrence merges into the first object instead of
                        // replacing it.
                        MyProtoClasses.TMsg_TechnologyTypes val = instance.technology_types;
                        {
                            // StartSubItem reads the length prefix and limits the nested Read to
                            // that many bytes. EndSubItem then returns to the outer message's
                            // bounds.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            val = Read(val, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        // The member is replaced only when the nested Read produced a value, so an
                        // existing non-null member is never overwritten with null.
                        if (val != null)
                            instance.technology_types = val;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_MainBase val_object = new MyProtoClasses.TMsg_MainBase(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        // Fields 2 to 9 repeat the merge pattern of field 1, each with its own
                        // member and its own nested Read overload.
                        MyProtoClasses.TMsg_TemporaryBoosterTypes val = instance.temporary_booster_types;
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            val = Read(val, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        if (val != null)
                            instance.temporary_booster_types = val;
                        continue;
                    }
                case 3:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_MainBase val_object = new MyProtoClasses.TMsg_MainBase(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        MyProtoClasses.TMsg_RabbitMutationLevels val = instance.rabbit_mutation_levels;
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            val = Read(val, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        if (val != null)
                            instance.rabbit_mutation_levels = val;
                        continue;
                    }
                case 4:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_MainBase val_object = new MyProtoClasses.TMsg_MainBase(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        MyProtoClasses.TMsg_LocationLevelProperties val = instance.location_level_properties;
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            val = Read(val, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        if (val != null)
                            instance.location_level_properties = val;
                        continue;
                    }
                case 5:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_MainBase val_object = new MyProtoClasses.TMsg_MainBase(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        MyProtoClasses.TMsg_LangResources val = instance.lang_resources;
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            val = Read(val, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        if (val != null)
                            instance.lang_resources = val;
                        continue;
                    }
                case 6:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_MainBase val_object = new MyProtoClasses.TMsg_MainBase(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        MyProtoClasses.TMsg_GuiLang val = instance.gui_lang;
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            val = Read(val, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        if (val != null)
                            instance.gui_lang = val;
                        continue;
                    }
                case 7:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_MainBase val_object = new MyProtoClasses.TMsg_MainBase(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        MyProtoClasses.TMsg_SalePacks val = instance.sale_packs;
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            val = Read(val, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        if (val != null)
                            instance.sale_packs = val;
                        continue;
                    }
                case 8:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_MainBase val_object = new MyProtoClasses.TMsg_MainBase(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        MyProtoClasses.TMsg_RouletteBonuses val = instance.roulette_bonuses;
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            val = Read(val, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        if (val != null)
                            instance.roulette_bonuses = val;
                        continue;
                    }
                case 9:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_MainBase val_object = new MyProtoClasses.TMsg_MainBase(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        MyProtoClasses.TMsg_PackRouletteBonusChances val = instance.pack_roulette_bonus_chances;
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            val = Read(val, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        if (val != null)
                            instance.pack_roulette_bonus_chances = val;
                        continue;
                    }
                case 10:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_MainBase val_object = new MyProtoClasses.TMsg_MainBase(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        // ReadInt32 decodes the varint written by WriteInt32, so the sign-extended
                        // ten-byte form of a negative number reads back as the original value.
                        int val = reader.ReadInt32();
                        instance.version = val;
                        // Setting the flag makes a later Write emit version again even when it is
                        // 0, so a field that was present on the wire stays present.
                        instance.versionSpecified = true;
                        continue;
                    }
                default:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_MainBase val_object = new MyProtoClasses.TMsg_MainBase(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        // Any field number other than 1 to 10 is stored on the instance rather
                        // than dropped. Write re-emits it through AppendExtensionData.
                        reader.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // An empty message, with no fields before the end marker, still yields a new non-null
        // instance.
        if (instance == null) { MyProtoClasses.TMsg_MainBase val_object = new MyProtoClasses.TMsg_MainBase(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
        return instance;
    }

    /// <summary>
    /// Writes the chance table as a repeated field 1, giving each record its own header and
    /// length-delimited body in list order.
    /// </summary>
    static private void Write(MyProtoClasses.TMsg_PackRouletteBonusChances instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(MyProtoClasses.TMsg_PackRouletteBonusChances))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MyProtoClasses.TMsg_PackRouletteBonusChances), instance.GetType());
        {
            List<MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord> list = instance.records;
            // A null list writes nothing, and so does an empty list, because the loop never runs.
            if (list != null)
            {
                // The List struct enumerator is used directly with a try/finally, which behaves
                // like foreach. Changing the list while it is being written makes MoveNext throw
                // InvalidOperationException.
                List<MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord>.Enumerator enumerator = list.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord item = enumerator.Current;
                        // The field header is repeated per element. With three records, the tag
                        // 0x0A appears three times, each followed by its own length prefix.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        // Overload resolution picks the record Write defined below.
                        Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                finally
                {
                    // Disposes the enumerator even if writing a record throws.
                    enumerator.Dispose();
                }
            }
        }
        
        // Unknown fields of the table itself go after all records.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads the chance table. Records found in the stream are added after any records already
    /// present in the list taken from the instance.
    /// </summary>
    static private MyProtoClasses.TMsg_PackRouletteBonusChances Read(MyProtoClasses.TMsg_PackRouletteBonusChances instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    {
                        // The same lazy creation as in the other Read methods, so the instance
                        // exists before its records list is looked at.
                        if (instance == null) { MyProtoClasses.TMsg_PackRouletteBonusChances val_object = new MyProtoClasses.TMsg_PackRouletteBonusChances(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        List<MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord> val = instance.records;
                        if (val == null)
                            val = new List<MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord>();
                        // Remembers the field number so the loop below keeps consuming records
                        // only while the next header repeats that same number.
                        int field = reader.FieldNumber;
                        // The do-while reads the record whose header the outer loop already
                        // consumed, then TryReadFieldHeader takes the next header only if it is
                        // field 1. Otherwise the header stays unread for the outer switch.
                        do 
                        {
                            MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord subitem;
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // A null target is passed, so each record is a new object instead
                                // of being merged into an existing element.
                                subitem = Read((MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                            // Records keep stream order. For headers 1, 1, 2, 1, the first two are
                            // read in this do-while, field 2 goes to default, and the last one
                            // re-enters case 1.
                            val.Add(subitem);
                        } while (reader.TryReadFieldHeader(field));
                        continue;
                    }
                default:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_PackRouletteBonusChances val_object = new MyProtoClasses.TMsg_PackRouletteBonusChances(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        // Unknown fields of the table are kept for re-emission by its Write.
                        reader.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // An empty table message returns a new instance without touching records.
        if (instance == null) { MyProtoClasses.TMsg_PackRouletteBonusChances val_object = new MyProtoClasses.TMsg_PackRouletteBonusChances(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
        return instance;
    }

    /// <summary>
    /// Writes one chance record: two ids as varints and the chance as a 4-byte float. It uses no
    /// presence flags.
    /// </summary>
    static private void Write(MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord), instance.GetType());
        {
            // pack_id is written unconditionally, so a value of 0 still costs the bytes 0x08 0x00
            // on the wire.
            int val = instance.pack_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        
        {
            // bonus_id uses field 2, so its tag byte is (2 << 3) | 0 = 0x10.
            int val = instance.bonus_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        
        {
            float val = instance.chance;
            // Fixed32 gives tag (3 << 3) | 5 = 0x1D followed by exactly four little-endian bytes
            // of the IEEE single, whatever the value.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(val, writer);
        }
        
        // Unknown fields captured when this record was read are appended after the three known
        // ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads one chance record. Fields overwrite the target's members as they arrive, so a field
    /// that appears twice keeps its last value.
    /// </summary>
    static private MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord Read(MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        // The loop ends at the record's length limit, which the caller set through StartSubItem.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    {
                        // Lazy creation repeats in every case because the first field to arrive
                        // could be any of them.
                        if (instance == null) { MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord val_object = new MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        int val = reader.ReadInt32();
                        instance.pack_id = val;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord val_object = new MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        int val = reader.ReadInt32();
                        instance.bonus_id = val;
                        continue;
                    }
                case 3:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord val_object = new MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        // ReadSingle consumes exactly four bytes, which matches the Fixed32 wire
                        // type used by Write.
                        float val = reader.ReadSingle();
                        instance.chance = val;
                        continue;
                    }
                default:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord val_object = new MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        // An unrecognised field inside a record is stored on that record, not on
                        // the enclosing table.
                        reader.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // A zero-length record body still yields a record, with its members at their default
        // values.
        if (instance == null) { MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord val_object = new MyProtoClasses.TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
        return instance;
    }

    /// <summary>
    /// Writes the mutation-level table with the same repeated field 1 layout as the chance table.
    /// Each element is length-delimited.
    /// </summary>
    static private void Write(MyProtoClasses.TMsg_RabbitMutationLevels instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(MyProtoClasses.TMsg_RabbitMutationLevels))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MyProtoClasses.TMsg_RabbitMutationLevels), instance.GetType());
        {
            // Null and empty lists both produce no record bytes. Only retained unknown fields are
            // written after them.
            List<MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord> list = instance.records;
            if (list != null)
            {
                List<MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord>.Enumerator enumerator = list.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord item = enumerator.Current;
                        // Each level record gets its own header 0x0A and its own length prefix,
                        // with nothing packed.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                finally
                {
                    // Runs even if a record's Write throws, and releases the struct enumerator.
                    enumerator.Dispose();
                }
            }
        }
        
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads the mutation-level table. Consecutive field-1 headers are consumed in one pass of the
    /// inner loop.
    /// </summary>
    static private MyProtoClasses.TMsg_RabbitMutationLevels Read(MyProtoClasses.TMsg_RabbitMutationLevels instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_RabbitMutationLevels val_object = new MyProtoClasses.TMsg_RabbitMutationLevels(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        // Reading into an existing instance adds to whatever records it already
                        // holds rather than clearing them first.
                        List<MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord> val = instance.records;
                        if (val == null)
                            val = new List<MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord>();
                        // The field number is captured for TryReadFieldHeader, which advances only
                        // past a matching header.
                        int field = reader.FieldNumber;
                        do 
                        {
                            MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord subitem;
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Every level record starts from null, so list elements are always
                                // new objects built from the stream.
                                subitem = Read((MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                            // Records are added in stream order, so their order in the list
                            // matches the order in which they were written.
                            val.Add(subitem);
                        } while (reader.TryReadFieldHeader(field));
                        continue;
                    }
                default:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_RabbitMutationLevels val_object = new MyProtoClasses.TMsg_RabbitMutationLevels(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        // Unknown table-level fields are retained for the next Write.
                        reader.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // An empty table still returns a non-null instance.
        if (instance == null) { MyProtoClasses.TMsg_RabbitMutationLevels val_object = new MyProtoClasses.TMsg_RabbitMutationLevels(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
        return instance;
    }

    /// <summary>
    /// Writes one level record: two doubles as Fixed64, then three ints as varints. All five are
    /// emitted even when they are zero.
    /// </summary>
    static private void Write(MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord), instance.GetType());
        {
            double val = instance.rabbitsCountForUpgrade;
            // Fixed64 gives tag (1 << 3) | 1 = 0x09, followed by the eight little-endian bytes of
            // the IEEE double.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed64, writer);
            ProtoBuf.ProtoWriter.WriteDouble(val, writer);
        }
        
        {
            double val = instance.rabbitVsCarrotExchangeFactor;
            // Field 2 has tag 0x11 and, like field 1, always takes eight bytes of payload.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, writer);
            ProtoBuf.ProtoWriter.WriteDouble(val, writer);
        }
        
        {
            int val = instance.level;
            // level uses field 3 with tag 0x18. A level of 3 becomes the bytes 0x18 0x03.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        
        {
            int val = instance.name_res_id;
            // Fields 4 and 5 hold resource ids as varints, with tags 0x20 and 0x28.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        
        {
            int val = instance.descr_res_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        
        // Unknown fields stored on this record by Read go last.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads one level record. Each field assignment overwrites the member, so a later duplicate
    /// field wins.
    /// </summary>
    static private MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord Read(MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord val_object = new MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        // ReadDouble consumes exactly eight bytes, which matches Fixed64 from
                        // Write.
                        double val = reader.ReadDouble();
                        instance.rabbitsCountForUpgrade = val;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord val_object = new MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        double val = reader.ReadDouble();
                        instance.rabbitVsCarrotExchangeFactor = val;
                        continue;
                    }
                case 3:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord val_object = new MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        // ReadInt32 takes the varint form, so level, name_res_id and descr_res_id
                        // round-trip, negative values included.
                        int val = reader.ReadInt32();
                        instance.level = val;
                        continue;
                    }
                case 4:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord val_object = new MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        int val = reader.ReadInt32();
                        instance.name_res_id = val;
                        continue;
                    }
                case 5:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord val_object = new MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        int val = reader.ReadInt32();
                        instance.descr_res_id = val;
                        continue;
                    }
                default:
                    {
                        if (instance == null) { MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord val_object = new MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
                        // Unknown record fields are kept on this record and written back by its
                        // Write.
                        reader.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // An empty record body returns a new record with default members, and never null.
        if (instance == null) { MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord val_object = new MyProtoClasses.TMsg_RabbitMutationLevels.Msg_RabbitMutationLevelRecord(); ProtoBuf.ProtoReader.NoteObject(val_object, reader); instance = val_object; }
        return instance;
    }

}
