/*
 * Bundles a full configuration set into one message: nine required sub-messages at tags 1 to 9,
 * each of its own type, and an optional integer version at tag 10. One deserialization call builds
 * the whole graph, so all tables arrive together from a single stream. The sub-message properties
 * are plain references that callers can swap. version follows the nullable pattern: it reads 0
 * when absent, and versionSpecified reports presence.
 */
using System;
using System.ComponentModel;

namespace MyProtoClasses 
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TMsg_MainBase")]
    public class TMsg_MainBase : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A new instance leaves all nine sub-message references null; they are filled only by the
        /// setters or by deserialization.
        /// </summary>
        private TMsg_TechnologyTypes _technology_types;
        private TMsg_TemporaryBoosterTypes _temporary_booster_types;
        private TMsg_RabbitMutationLevels _rabbit_mutation_levels;
        private TMsg_LocationLevelProperties _location_level_properties;
        private TMsg_LangResources _lang_resources;
        private TMsg_GuiLang _gui_lang;
        private TMsg_SalePacks _sale_packs;
        private TMsg_RouletteBonuses _roulette_bonuses;
        private TMsg_PackRouletteBonusChances _pack_roulette_bonus_chances;
        /// <summary>
        /// Nullable so a missing version can be told apart from version 0.
        /// </summary>
        private int? _version;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Tags 1 to 10 identify these fields on the wire; renumbering or reusing one breaks
        /// reading data written with the current layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"technology_types", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TMsg_TechnologyTypes technology_types
        {
            get { return _technology_types; }
            set { _technology_types = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"temporary_booster_types", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TMsg_TemporaryBoosterTypes temporary_booster_types
        {
            get { return _temporary_booster_types; }
            set { _temporary_booster_types = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"rabbit_mutation_levels", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TMsg_RabbitMutationLevels rabbit_mutation_levels
        {
            get { return _rabbit_mutation_levels; }
            set { _rabbit_mutation_levels = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"location_level_properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TMsg_LocationLevelProperties location_level_properties
        {
            get { return _location_level_properties; }
            set { _location_level_properties = value; }
        }
        /// <summary>
        /// lang_resources and gui_lang are separate sub-messages; this class holds both side by
        /// side and does not cross-check them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"lang_resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TMsg_LangResources lang_resources
        {
            get { return _lang_resources; }
            set { _lang_resources = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"gui_lang", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TMsg_GuiLang gui_lang
        {
            get { return _gui_lang; }
            set { _gui_lang = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"sale_packs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TMsg_SalePacks sale_packs
        {
            get { return _sale_packs; }
            set { _sale_packs = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"roulette_bonuses", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TMsg_RouletteBonuses roulette_bonuses
        {
            get { return _roulette_bonuses; }
            set { _roulette_bonuses = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"pack_roulette_bonus_chances", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TMsg_PackRouletteBonusChances pack_roulette_bonus_chances
        {
            get { return _pack_roulette_bonus_chances; }
            set { _pack_roulette_bonus_chances = value; }
        }
        /// <summary>
        /// The only optional member here; the nine sub-messages are marked required and written
        /// even when they hold no records.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int version
        {
            // Reads 0 when no version was sent or set.
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool versionSpecified
        {
            get { return _version != null; }
            // Setting true on an unset version stores 0; setting false clears it; setting the
            // current state again does nothing.
            set { if (value == (_version == null)) _version = value ? this.version : (int?)null; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
