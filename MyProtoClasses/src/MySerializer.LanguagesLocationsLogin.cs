/*
 * Converts language tables, location level settings and login responses between their objects and
 * protocol buffer wire data, as one part of a TypeModel subclass. Each message type has a Write
 * and a Read, and the overload used is picked by the parameter type. Write checks the exact
 * runtime type, emits the known fields in field-number order, then re-emits any unknown fields
 * kept from an earlier read. Read loops over field headers and creates its instance only when the
 * first field arrives. Container messages handle each list entry as its own length-prefixed
 * sub-message, and the nested Read runs between StartSubItem and EndSubItem.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MySerializer : TypeModel
{
        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0, which marks the end of the current message
        /// or of the enclosing sub-item's bytes. Field 1 carries repeated Msg_GuiLangRecord
        /// entries. Any other field number is copied into extension data, so a later Write of the
        /// same object can emit it unchanged. When obj is passed in non-null, fields are read into
        /// that instance instead of a new one.
        /// </summary>
        private static global::MyProtoClasses.TMsg_GuiLang Read(global::MyProtoClasses.TMsg_GuiLang obj, ProtoReader reader)
        {
            int num;
            // Case order inside the switch has no effect on matching. The default branch is listed
            // first here, and it still catches only the field numbers other than 1.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                default:
                    // The target is created lazily, on the first field that needs it. NoteObject
                    // registers the new instance with the reader before any of its data is
                    // consumed. The same create-and-register block repeats in every branch because
                    // any field can be the first one on the wire.
                    if (obj == null)
                    {
                        global::MyProtoClasses.TMsg_GuiLang _TMsg_GuiLang = new global::MyProtoClasses.TMsg_GuiLang();
                        ProtoReader.NoteObject(_TMsg_GuiLang, reader);
                        obj = _TMsg_GuiLang;
                    }
                    // Stores the raw bytes of the field that was not recognised on obj. The
                    // AppendExtensionData call at the end of the matching Write re-emits them, so
                    // unknown fields survive a read followed by a write.
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                {
                    if (obj == null)
                    {
                        global::MyProtoClasses.TMsg_GuiLang _TMsg_GuiLang3 = new global::MyProtoClasses.TMsg_GuiLang();
                        ProtoReader.NoteObject(_TMsg_GuiLang3, reader);
                        obj = _TMsg_GuiLang3;
                    }
            // Takes the record list from obj, or starts a new list when obj has none.
            global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord> list_Msg_GuiLangRecord = obj.list_Msg_GuiLangRecord;
            if (list_Msg_GuiLangRecord == null)
            {
                list_Msg_GuiLangRecord = new global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord>();
            }
                // Keeps the current field number so the do/while can consume a run of consecutive
                // entries that share it. For example, three records sent back to back as field 1
                // are all read in one pass of this case. If another field comes between them, the
                // run ends, the outer switch handles that field, and a later field 1 starts a new
                // run.
                int fieldNumber = reader.FieldNumber;
                do
                {
                        // StartSubItem reads the entry's length prefix and limits reading to that
                        // many bytes. The nested Read therefore stops when it reaches the end of
                        // this record instead of running into the next field. EndSubItem gives
                        // back the outer message's bounds, so the two calls must stay paired
                        // around exactly one nested Read.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // The null cast selects the Msg_GuiLangRecord overload and makes it build
                        // a fresh record for every entry, so list items never share an instance.
                        list_Msg_GuiLangRecord.Add(Read((global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);

                }while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                }
            }
            // This is reached with obj still null only when the message held no fields at all, for
            // example a zero-length sub-item. The caller then gets an empty, registered instance
            // instead of null.
            if (obj == null)
            {
                global::MyProtoClasses.TMsg_GuiLang _TMsg_GuiLang2 = new global::MyProtoClasses.TMsg_GuiLang();
                ProtoReader.NoteObject(_TMsg_GuiLang2, reader);
                obj = _TMsg_GuiLang2;
            }
            return obj;
        }
        /// <summary>
        /// Writes name as field 1 only when it is not null. It writes name_res_id as field 2 every
        /// time, so a zero id still goes on the wire as key byte 0x10 followed by 0x00. An empty
        /// name is written as a header plus a zero length, which is different from a skipped null.
        /// </summary>
        private static void Write(global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord obj, ProtoWriter writer)
        {
            // Only the exact declared type is accepted. An instance of a derived class reaches
            // ThrowUnexpectedSubtype instead of being written as its base, because this method
            // knows nothing about the subclass's extra fields.
            if (obj.GetType() != typeof(global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord), obj.GetType());
            }
            string name;
            if ((name = obj.name) != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
            int name_res_id = obj.name_res_id;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(name_res_id, writer);
            // Unknown fields captured by Read are emitted after all known fields, so their
            // original position among the known fields is not kept.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 1 sets name and field 2 sets name_res_id. Every other number becomes extension
        /// data. If a field appears more than once, the later value overwrites the earlier one,
        /// because each case simply assigns.
        /// </summary>
        private static global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord Read(global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    {
                        if (obj == null)
                        {
                            global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord _Msg_GuiLangRecord = new global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord();
                            ProtoReader.NoteObject(_Msg_GuiLangRecord, reader);
                            obj = _Msg_GuiLangRecord;
                        }
                        // The null test means that a null from ReadString leaves any name the
                        // object already had untouched, rather than clearing it.
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            obj.name = text;
                        }
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord _Msg_GuiLangRecord2 = new global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord();
                            ProtoReader.NoteObject(_Msg_GuiLangRecord2, reader);
                            obj = _Msg_GuiLangRecord2;
                        }
                        // The value is read as a varint 32-bit integer to match the Variant wire
                        // type that Write uses for field 2.
                        int num2 = reader.ReadInt32();
                        obj.name_res_id = num2;
                        break;
                    }
                default:
                    if (obj == null)
                    {
                        global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord _Msg_GuiLangRecord3 = new global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord();
                        ProtoReader.NoteObject(_Msg_GuiLangRecord3, reader);
                        obj = _Msg_GuiLangRecord3;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if (obj == null)
            {
                global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord _Msg_GuiLangRecord4 = new global::MyProtoClasses.TMsg_GuiLang.Msg_GuiLangRecord();
                ProtoReader.NoteObject(_Msg_GuiLangRecord4, reader);
                obj = _Msg_GuiLangRecord4;
            }
            return obj;
        }
        /// <summary>
        /// Writes every record as field 1 and then every language as field 2. Each entry gets its
        /// own header with the length-delimited wire type, whose key bytes are 0x0A for field 1 and
        /// 0x12 for field 2. A null list and an empty list both write nothing, so Read cannot tell
        /// them apart.
        /// </summary>
        private static void Write(global::MyProtoClasses.TMsg_LangResources obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::MyProtoClasses.TMsg_LangResources))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_LangResources), obj.GetType());
            }
            if (obj.list_Msg_LangResourcesRecord != null)
            {
                global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord> list_Msg_LangResourcesRecord = obj.list_Msg_LangResourcesRecord;
                foreach (global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord item in list_Msg_LangResourcesRecord)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // StartSubItem leaves room for the entry's length prefix, the nested Write
                    // fills in the body, and EndSubItem goes back and writes the measured length.
                    // For this reason the nested Write must sit between the two calls and nothing
                    // else may be written there.
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (obj.list_Msg_LangResourcesLanguage != null)
            {
                global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage> list_Msg_LangResourcesLanguage = obj.list_Msg_LangResourcesLanguage;
                foreach (global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage item2 in list_Msg_LangResourcesLanguage)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token2 = ProtoWriter.StartSubItem(item2, writer);
                    Write(item2, writer);
                    ProtoWriter.EndSubItem(token2, writer);
                }
            }
            // Unknown fields kept from an earlier Read follow both lists, which places them after
            // field 2's entries on the wire.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 1 collects Msg_LangResourcesRecord entries and field 2 collects
        /// Msg_LangResourcesLanguage entries. Any other number is stored as extension data. Entries
        /// of the two lists may be interleaved on the wire, and each run of one field number is
        /// consumed by its own do/while before the outer loop continues.
        /// </summary>
        private static global::MyProtoClasses.TMsg_LangResources Read(global::MyProtoClasses.TMsg_LangResources obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                default:
                    // Field 2 has no case label of its own. It falls into default and is separated
                    // out by this test, so only numbers other than 1 and 2 go to extension data.
                    if (num != 2)
                    {
                        if (obj == null)
                        {
                            global::MyProtoClasses.TMsg_LangResources _TMsg_LangResources = new global::MyProtoClasses.TMsg_LangResources();
                            ProtoReader.NoteObject(_TMsg_LangResources, reader);
                            obj = _TMsg_LangResources;
                        }
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            global::MyProtoClasses.TMsg_LangResources _TMsg_LangResources4 = new global::MyProtoClasses.TMsg_LangResources();
                            ProtoReader.NoteObject(_TMsg_LangResources4, reader);
                            obj = _TMsg_LangResources4;
                        }
            // Takes the language list from obj, or starts a new list when obj has none.
            global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage> list_Msg_LangResourcesLanguage = obj.list_Msg_LangResourcesLanguage;
            if (list_Msg_LangResourcesLanguage == null)
            {
                list_Msg_LangResourcesLanguage = new global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage>();
            }
                // Captures field number 2 so that consecutive language entries are read in a
                // single run. For example, languages, then a record, then more languages produce
                // two separate runs of this branch.
                int fieldNumber2 = reader.FieldNumber;
                do
                {
                        SubItemToken token2 = ProtoReader.StartSubItem(reader);
                        // The null cast selects the language overload, which builds a new
                        // Msg_LangResourcesLanguage from the bytes that StartSubItem bounded.
                        list_Msg_LangResourcesLanguage.Add(Read((global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage)null, reader));
                        ProtoReader.EndSubItem(token2, reader);

                }while (reader.TryReadFieldHeader(fieldNumber2));
                    }
                    break;
                case 1:
                    if (obj == null)
                    {
                        global::MyProtoClasses.TMsg_LangResources _TMsg_LangResources3 = new global::MyProtoClasses.TMsg_LangResources();
                        ProtoReader.NoteObject(_TMsg_LangResources3, reader);
                        obj = _TMsg_LangResources3;
                    }
            // Takes the record list from obj, or starts a new list when obj has none.
            global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord> list_Msg_LangResourcesRecord = obj.list_Msg_LangResourcesRecord;
            if (list_Msg_LangResourcesRecord == null)
            {
                list_Msg_LangResourcesRecord = new global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord>();
            }
                // Captures field number 1 so the do/while keeps reading record entries for as long
                // as the next header is also field 1.
                int fieldNumber = reader.FieldNumber;
                do
                {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list_Msg_LangResourcesRecord.Add(Read((global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);

                }while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            }
            // An input with no fields gives an empty, registered TMsg_LangResources instead of
            // null.
            if (obj == null)
            {
                global::MyProtoClasses.TMsg_LangResources _TMsg_LangResources2 = new global::MyProtoClasses.TMsg_LangResources();
                ProtoReader.NoteObject(_TMsg_LangResources2, reader);
                obj = _TMsg_LangResources2;
            }
            return obj;
        }
        /// <summary>
        /// Writes id as field 1 every time, so a language with id 0 still carries that field. It
        /// writes name as field 2 and code as field 3, each only when not null.
        /// </summary>
        private static void Write(global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage), obj.GetType());
            }
            int id = obj.id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
            string name;
            if ((name = obj.name) != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
            string code;
            if ((code = obj.code) != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(code, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 1 sets id, field 2 sets name and field 3 sets code. Other numbers become extension
        /// data. Fields may arrive in any order, because each header is dispatched on its own.
        /// </summary>
        private static global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage Read(global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                default:
                    if (obj == null)
                    {
                        global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage _Msg_LangResourcesLanguage = new global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage();
                        ProtoReader.NoteObject(_Msg_LangResourcesLanguage, reader);
                        obj = _Msg_LangResourcesLanguage;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    {
                        if (obj == null)
                        {
                            global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage _Msg_LangResourcesLanguage2 = new global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage();
                            ProtoReader.NoteObject(_Msg_LangResourcesLanguage2, reader);
                            obj = _Msg_LangResourcesLanguage2;
                        }
                        // The id is read as a varint 32-bit integer, matching the Variant wire
                        // type used by Write.
                        int id = reader.ReadInt32();
                        obj.id = id;
                        break;
                    }
                case 2:
                {
                        if (obj == null)
                        {
                            global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage _Msg_LangResourcesLanguage3 = new global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage();
                            ProtoReader.NoteObject(_Msg_LangResourcesLanguage3, reader);
                            obj = _Msg_LangResourcesLanguage3;
                        }
                    string name;
                    // A null from ReadString leaves the current name unchanged. The same rule
                    // applies to code below.
                    if ((name = reader.ReadString()) != null)
                    {
                        obj.name = name;
                    }
                    break;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage _Msg_LangResourcesLanguage4 = new global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage();
                        ProtoReader.NoteObject(_Msg_LangResourcesLanguage4, reader);
                        obj = _Msg_LangResourcesLanguage4;
                    }
                    string code;
                    if ((code = reader.ReadString()) != null)
                    {
                        obj.code = code;
                    }
                    break;
                }
                }
            }
            // When the sub-item is empty, a default language is still created and registered, so
            // the list entry added by the caller is never null.
            if (obj == null)
            {
                global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage _Msg_LangResourcesLanguage5 = new global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesLanguage();
                ProtoReader.NoteObject(_Msg_LangResourcesLanguage5, reader);
                obj = _Msg_LangResourcesLanguage5;
            }
            return obj;
        }
        /// <summary>
        /// Writes id as field 1 every time. It then writes RU, EN, DE, ES, FR and CN as fields 2 to
        /// 7, each only when not null. For example, a record with only EN set produces field 1 and
        /// field 3, and fields 2 and 4 to 7 are absent.
        /// </summary>
        private static void Write(global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord), obj.GetType());
            }
            int id = obj.id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
            string RU;
            if ((RU = obj.RU) != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(RU, writer);
            }
            string EN;
            if ((EN = obj.EN) != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(EN, writer);
            }
            string DE;
            if ((DE = obj.DE) != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(DE, writer);
            }
            string ES;
            if ((ES = obj.ES) != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(ES, writer);
            }
            string FR;
            if ((FR = obj.FR) != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(FR, writer);
            }
            string CN;
            if ((CN = obj.CN) != null)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(CN, writer);
            }
            // Unknown fields from an earlier Read are appended after field 7.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Maps field 1 to id and fields 2 to 7 to the six string properties, in the same numbering
        /// that Write uses. A string field missing from the input keeps whatever value the
        /// constructor gave it. Any other number becomes extension data.
        /// </summary>
        private static global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord Read(global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                // Only field numbers above 7, or numbers not handled by the cases below, end up
                // here. They are kept so that rewriting the record does not drop them.
                default:
                    if (obj == null)
                    {
                        global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord _Msg_LangResourcesRecord = new global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord();
                        ProtoReader.NoteObject(_Msg_LangResourcesRecord, reader);
                        obj = _Msg_LangResourcesRecord;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    {
                        if (obj == null)
                        {
                            global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord _Msg_LangResourcesRecord2 = new global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord();
                            ProtoReader.NoteObject(_Msg_LangResourcesRecord2, reader);
                            obj = _Msg_LangResourcesRecord2;
                        }
                        int id = reader.ReadInt32();
                        obj.id = id;
                        break;
                    }
                case 2:
                {
                        if (obj == null)
                        {
                            global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord _Msg_LangResourcesRecord3 = new global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord();
                            ProtoReader.NoteObject(_Msg_LangResourcesRecord3, reader);
                            obj = _Msg_LangResourcesRecord3;
                        }
                    string RU;
                    // A null from ReadString keeps the existing RU value. The five string cases
                    // that follow use the same guard for their own properties.
                    if ((RU = reader.ReadString()) != null)
                    {
                        obj.RU = RU;
                    }
                    break;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord _Msg_LangResourcesRecord4 = new global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord();
                        ProtoReader.NoteObject(_Msg_LangResourcesRecord4, reader);
                        obj = _Msg_LangResourcesRecord4;
                    }
                    string EN;
                    if ((EN = reader.ReadString()) != null)
                    {
                        obj.EN = EN;
                    }
                    break;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord _Msg_LangResourcesRecord5 = new global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord();
                        ProtoReader.NoteObject(_Msg_LangResourcesRecord5, reader);
                        obj = _Msg_LangResourcesRecord5;
                    }
                    string DE;
                    if ((DE = reader.ReadString()) != null)
                    {
                        obj.DE = DE;
                    }
                    break;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord _Msg_LangResourcesRecord6 = new global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord();
                        ProtoReader.NoteObject(_Msg_LangResourcesRecord6, reader);
                        obj = _Msg_LangResourcesRecord6;
                    }
                    string ES;
                    if ((ES = reader.ReadString()) != null)
                    {
                        obj.ES = ES;
                    }
                    break;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord _Msg_LangResourcesRecord7 = new global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord();
                        ProtoReader.NoteObject(_Msg_LangResourcesRecord7, reader);
                        obj = _Msg_LangResourcesRecord7;
                    }
                    string FR;
                    if ((FR = reader.ReadString()) != null)
                    {
                        obj.FR = FR;
                    }
                    break;
                }
                case 7:
                {
                    if (obj == null)
                    {
                        global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord _Msg_LangResourcesRecord8 = new global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord();
                        ProtoReader.NoteObject(_Msg_LangResourcesRecord8, reader);
                        obj = _Msg_LangResourcesRecord8;
                    }
                    string CN;
                    if ((CN = reader.ReadString()) != null)
                    {
                        obj.CN = CN;
                    }
                    break;
                }
                }
            }
            // A record sub-item with no fields still becomes a registered, empty record.
            if (obj == null)
            {
                global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord _Msg_LangResourcesRecord9 = new global::MyProtoClasses.TMsg_LangResources.Msg_LangResourcesRecord();
                ProtoReader.NoteObject(_Msg_LangResourcesRecord9, reader);
                obj = _Msg_LangResourcesRecord9;
            }
            return obj;
        }
        /// <summary>
        /// Writes each level record as a separate field 1 entry with its own length prefix. A null
        /// list is skipped, so the output then holds only extension data.
        /// </summary>
        private static void Write(global::MyProtoClasses.TMsg_LocationLevelProperties obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::MyProtoClasses.TMsg_LocationLevelProperties))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_LocationLevelProperties), obj.GetType());
            }
            if (obj.records != null)
            {
                global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord> records = obj.records;
                foreach (global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord item in records)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 1 collects Msg_LocationLevelPropertyRecord entries one length-prefixed sub-item at
        /// a time. Every other number becomes extension data.
        /// </summary>
        private static global::MyProtoClasses.TMsg_LocationLevelProperties Read(global::MyProtoClasses.TMsg_LocationLevelProperties obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if (obj == null)
                    {
                        global::MyProtoClasses.TMsg_LocationLevelProperties _TMsg_LocationLevelProperties3 = new global::MyProtoClasses.TMsg_LocationLevelProperties();
                        ProtoReader.NoteObject(_TMsg_LocationLevelProperties3, reader);
                        obj = _TMsg_LocationLevelProperties3;
                    }
            // Takes the records list from obj, or starts a new list when obj has none.
            global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord> records = obj.records;
            if (records == null)
            {
                records = new global::System.Collections.Generic.List<global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord>();
            }
                // Captures field number 1 so that a run of consecutive record entries is read in
                // one pass. A different field number ends the run and returns control to the outer
                // switch.
                int fieldNumber = reader.FieldNumber;
                do
                {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // The null cast selects the record overload, which creates a new record
                        // for every entry.
                        records.Add(Read((global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);

                }while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    if (obj == null)
                    {
                        global::MyProtoClasses.TMsg_LocationLevelProperties _TMsg_LocationLevelProperties = new global::MyProtoClasses.TMsg_LocationLevelProperties();
                        ProtoReader.NoteObject(_TMsg_LocationLevelProperties, reader);
                        obj = _TMsg_LocationLevelProperties;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            // A message with no fields gives an empty, registered instance instead of null.
            if (obj == null)
            {
                global::MyProtoClasses.TMsg_LocationLevelProperties _TMsg_LocationLevelProperties2 = new global::MyProtoClasses.TMsg_LocationLevelProperties();
                ProtoReader.NoteObject(_TMsg_LocationLevelProperties2, reader);
                obj = _TMsg_LocationLevelProperties2;
            }
            return obj;
        }
        /// <summary>
        /// Writes rabbitsSlots and level as varints and carrotForNextLevelUp and maxRabbitsOnSlots
        /// as 8-byte doubles. All four are written every time, even when they are zero. nameResId
        /// is written as field 5 only when nameResIdSpecified is set.
        /// </summary>
        private static void Write(global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord), obj.GetType());
            }
            int rabbitsSlots = obj.rabbitsSlots;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rabbitsSlots, writer);
            double carrotForNextLevelUp = obj.carrotForNextLevelUp;
            // A double uses the Fixed64 wire type. Field 2 is written as key byte 0x11 followed by
            // the 8 bytes of the value, and field 4 below uses key byte 0x21.
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(carrotForNextLevelUp, writer);
            int level = obj.level;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(level, writer);
            double maxRabbitsOnSlots = obj.maxRabbitsOnSlots;
            ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(maxRabbitsOnSlots, writer);
            // The flag, rather than the value, decides presence. This lets a nameResId of 0 be
            // sent when the flag is set, and lets a nonzero value be left out when it is not.
            if (obj.nameResIdSpecified)
            {
                int nameResId = obj.nameResId;
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(nameResId, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Fields 1 to 4 fill the always-written values and field 5 fills nameResId. Other numbers
        /// are kept as extension data. Reading a field again overwrites the earlier value.
        /// </summary>
        private static global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord Read(global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    {
                        if (obj == null)
                        {
                            global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord _Msg_LocationLevelPropertyRecord = new global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord();
                            ProtoReader.NoteObject(_Msg_LocationLevelPropertyRecord, reader);
                            obj = _Msg_LocationLevelPropertyRecord;
                        }
                        int num2 = reader.ReadInt32();
                        obj.rabbitsSlots = num2;
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord _Msg_LocationLevelPropertyRecord2 = new global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord();
                            ProtoReader.NoteObject(_Msg_LocationLevelPropertyRecord2, reader);
                            obj = _Msg_LocationLevelPropertyRecord2;
                        }
                        // ReadDouble takes the 8 fixed bytes that match the Fixed64 wire type used
                        // by Write for this field.
                        double num3 = reader.ReadDouble();
                        obj.carrotForNextLevelUp = num3;
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord _Msg_LocationLevelPropertyRecord3 = new global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord();
                            ProtoReader.NoteObject(_Msg_LocationLevelPropertyRecord3, reader);
                            obj = _Msg_LocationLevelPropertyRecord3;
                        }
                        int num4 = reader.ReadInt32();
                        obj.level = num4;
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord _Msg_LocationLevelPropertyRecord4 = new global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord();
                            ProtoReader.NoteObject(_Msg_LocationLevelPropertyRecord4, reader);
                            obj = _Msg_LocationLevelPropertyRecord4;
                        }
                        double num5 = reader.ReadDouble();
                        obj.maxRabbitsOnSlots = num5;
                        break;
                    }
                case 5:
                    {
                        if (obj == null)
                        {
                            global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord _Msg_LocationLevelPropertyRecord5 = new global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord();
                            ProtoReader.NoteObject(_Msg_LocationLevelPropertyRecord5, reader);
                            obj = _Msg_LocationLevelPropertyRecord5;
                        }
                        int num6 = reader.ReadInt32();
                        obj.nameResId = num6;
                        // Setting the flag together with the value makes a later Write emit field
                        // 5 again. When field 5 is absent, the flag keeps its prior value.
                        obj.nameResIdSpecified = true;
                        break;
                    }
                default:
                    if (obj == null)
                    {
                        global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord _Msg_LocationLevelPropertyRecord6 = new global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord();
                        ProtoReader.NoteObject(_Msg_LocationLevelPropertyRecord6, reader);
                        obj = _Msg_LocationLevelPropertyRecord6;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            // An empty sub-item still yields a registered record, so the records list never
            // receives null.
            if (obj == null)
            {
                global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord _Msg_LocationLevelPropertyRecord7 = new global::MyProtoClasses.TMsg_LocationLevelProperties.Msg_LocationLevelPropertyRecord();
                ProtoReader.NoteObject(_Msg_LocationLevelPropertyRecord7, reader);
                obj = _Msg_LocationLevelPropertyRecord7;
            }
            return obj;
        }
        /// <summary>
        /// Writes user_id as field 1 every time and session_key as field 2 when it is not null.
        /// dt_last_save goes out as field 3 only when dt_last_saveSpecified is set. Any unknown
        /// fields kept from a Read follow.
        /// </summary>
        private static void Write(global::MyProtoClasses.TMsg_LoginResponse obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::MyProtoClasses.TMsg_LoginResponse))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MyProtoClasses.TMsg_LoginResponse), obj.GetType());
            }
            int user_id = obj.user_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(user_id, writer);
            string session_key;
            if ((session_key = obj.session_key) != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(session_key, writer);
            }
            if (obj.dt_last_saveSpecified)
            {
                long dt_last_save = obj.dt_last_save;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                // The 64-bit value is written as a varint. For example, 300 becomes key byte 0x18
                // followed by 0xAC 0x02: the low seven bits 0x2C carry the continuation bit, and
                // the remaining bits form 0x02.
                ProtoWriter.WriteInt64(dt_last_save, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 1 sets user_id, field 2 sets session_key and field 3 sets dt_last_save. Any other
        /// number becomes extension data. A field that is repeated keeps its last value.
        /// </summary>
        private static global::MyProtoClasses.TMsg_LoginResponse Read(global::MyProtoClasses.TMsg_LoginResponse obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    {
                        if (obj == null)
                        {
                            global::MyProtoClasses.TMsg_LoginResponse _TMsg_LoginResponse = new global::MyProtoClasses.TMsg_LoginResponse();
                            ProtoReader.NoteObject(_TMsg_LoginResponse, reader);
                            obj = _TMsg_LoginResponse;
                        }
                        int user_id = reader.ReadInt32();
                        obj.user_id = user_id;
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            global::MyProtoClasses.TMsg_LoginResponse _TMsg_LoginResponse2 = new global::MyProtoClasses.TMsg_LoginResponse();
                            ProtoReader.NoteObject(_TMsg_LoginResponse2, reader);
                            obj = _TMsg_LoginResponse2;
                        }
                        string text;
                        // A null from ReadString leaves any session_key already on the object in
                        // place.
                        if ((text = reader.ReadString()) != null)
                        {
                            obj.session_key = text;
                        }
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            global::MyProtoClasses.TMsg_LoginResponse _TMsg_LoginResponse3 = new global::MyProtoClasses.TMsg_LoginResponse();
                            ProtoReader.NoteObject(_TMsg_LoginResponse3, reader);
                            obj = _TMsg_LoginResponse3;
                        }
                        long num2 = reader.ReadInt64();
                        obj.dt_last_save = num2;
                        // Marking dt_last_save as specified when it is read lets a later Write
                        // reproduce field 3. A response without field 3 leaves the flag as it was.
                        obj.dt_last_saveSpecified = true;
                        break;
                    }
                default:
                    if (obj == null)
                    {
                        global::MyProtoClasses.TMsg_LoginResponse _TMsg_LoginResponse4 = new global::MyProtoClasses.TMsg_LoginResponse();
                        ProtoReader.NoteObject(_TMsg_LoginResponse4, reader);
                        obj = _TMsg_LoginResponse4;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            // A response with no fields is returned as an empty, registered instance instead of
            // null.
            if (obj == null)
            {
                global::MyProtoClasses.TMsg_LoginResponse _TMsg_LoginResponse5 = new global::MyProtoClasses.TMsg_LoginResponse();
                ProtoReader.NoteObject(_TMsg_LoginResponse5, reader);
                obj = _TMsg_LoginResponse5;
            }
            return obj;
        }
}
