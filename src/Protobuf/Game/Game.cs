/*
 * Defines Scene, a protobuf message nested in Game.Types that holds a scene's identifying strings
 * and numbers, a list of elements, ten lists of Job entries, tags, effects, three Struct values, a
 * DATA value and an optional thumbnail URL. Data comes in through the property setters,
 * MergeFrom(Scene) or MergeFrom(CodedInputStream), and goes out through InternalWriteTo, which
 * WriteTo reaches through the library's WriteRawMessage. CalculateSize must count exactly the
 * bytes InternalWriteTo writes. The copy constructor, Equals, GetHashCode and MergeFrom each walk
 * the same fields, so a new field has to be added to all of them. Whatever is held in
 * _unknownFields is cloned, merged, compared, hashed and written with the rest.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Render.Protobuf.Game {

  public sealed partial class Game : pb::IMessage<Game>
        , pb::IBufferMessage
  {
    public static partial class Types {
      public sealed partial class Scene : pb::IMessage<Scene>
          , pb::IBufferMessage
      {
        /// <summary>
        /// String fields start as "" and their setters reject null, so the writer, the size code
        /// and GetHashCode can call .Length on them without a null check.
        /// </summary>
        private string id_ = "";
        private string parentUuid_ = "";
        private string uuid_ = "";
        private string name_ = "";
        private string parentType_ = "";
        private string type_ = "";

        /// <summary>
        /// A new Scene has every scalar at its default, every list empty and every message-typed
        /// field null, which means absent. Serialized as is, it writes zero bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Scene() {
        }

        /// <summary>
        /// Copy constructor used by Clone. Strings and numbers are copied directly because strings
        /// are immutable. Each list is copied with RepeatedField.Clone, so adding to or removing
        /// from the copy's lists leaves the original's lists unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Scene(Scene other) : this() {
          id_ = other.id_;
          appId_ = other.appId_;
          parentUuid_ = other.parentUuid_;
          uuid_ = other.uuid_;
          seq_ = other.seq_;
          name_ = other.name_;
          parentType_ = other.parentType_;
          type_ = other.type_;
          chapterId_ = other.chapterId_;
          elements_ = other.elements_.Clone();
          watch_ = other.watch_.Clone();
          beforeCreate_ = other.beforeCreate_.Clone();
          created_ = other.created_.Clone();
          createdBind_ = other.createdBind_.Clone();
          beforeMount_ = other.beforeMount_.Clone();
          mounted_ = other.mounted_.Clone();
          beforeUpdate_ = other.beforeUpdate_.Clone();
          updated_ = other.updated_.Clone();
          beforeDestroy_ = other.beforeDestroy_.Clone();
          destroyed_ = other.destroyed_.Clone();
          layout_ = other.layout_;
          template_ = other.template_;
          theme_ = other.theme_;
          tags_ = other.tags_.Clone();
          // Message-typed fields can be null, and null means the field is absent. The null check
          // keeps an absent field absent in the copy instead of calling Clone on null.
          variable_ = other.variable_ != null ? other.variable_.Clone() : null;
          effects_ = other.effects_.Clone();
          props_ = other.props_ != null ? other.props_.Clone() : null;
          data_ = other.data_ != null ? other.data_.Clone() : null;
          meta_ = other.meta_ != null ? other.meta_.Clone() : null;
          // The raw field is copied rather than the ThumbUrl getter, which turns null into "".
          // This keeps the unset state, so HasThumbUrl gives the same answer on both objects.
          thumbUrl_ = other.thumbUrl_;
          // Unknown fields are copied as well, so a cloned message writes the same unrecognized
          // data as its source.
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Scene Clone() {
          // Delegates to the copy constructor, so the clone owns separate list instances.
          return new Scene(this);
        }

        /// <summary>
        /// The lists are readonly and never replaced. A reference taken from Elements stays live
        /// through every later change, and MergeFrom appends into these same instances.
        /// </summary>
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Element> elements_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Element>();
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> watch_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> beforeCreate_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> created_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> createdBind_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> beforeMount_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> mounted_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> beforeUpdate_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> updated_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> beforeDestroy_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> destroyed_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        private string layout_ = "";
        private string template_ = "";
        private string theme_ = "";
        private readonly pbc::RepeatedField<string> tags_ = new pbc::RepeatedField<string>();
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Effect> effects_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Effect>();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Id {
          get { return id_; }
          set {
            // Assigning null throws ArgumentNullException. To clear the value, assign "", which
            // the writer then skips.
            id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>
        /// A plain uint with no presence tracking: 0 is the default and is never written, so after
        /// a round trip 0 cannot be told apart from "never set".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint AppId {
          get { return appId_; }
          set {
            appId_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ParentUuid {
          get { return parentUuid_; }
          set {
            parentUuid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Uuid {
          get { return uuid_; }
          set {
            uuid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint Seq {
          get { return seq_; }
          set {
            seq_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Name {
          get { return name_; }
          set {
            name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ParentType {
          get { return parentType_; }
          set {
            parentType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Type {
          get { return type_; }
          set {
            type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint ChapterId {
          get { return chapterId_; }
          set {
            chapterId_ = value;
          }
        }

        /// <summary>
        /// The list property has no setter. To replace the contents, call Clear and then Add on the
        /// returned instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Element> Elements {
          get { return elements_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> Watch {
          get { return watch_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> BeforeCreate {
          get { return beforeCreate_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> Created {
          get { return created_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> CreatedBind {
          get { return createdBind_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> BeforeMount {
          get { return beforeMount_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> Mounted {
          get { return mounted_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> BeforeUpdate {
          get { return beforeUpdate_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> Updated {
          get { return updated_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> BeforeDestroy {
          get { return beforeDestroy_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> Destroyed {
          get { return destroyed_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Layout {
          get { return layout_; }
          set {
            layout_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Template {
          get { return template_; }
          set {
            template_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Theme {
          get { return theme_; }
          set {
            theme_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<string> Tags {
          get { return tags_; }
        }

        /// <summary>
        /// Null means the Struct is absent. Unlike the string setters, this setter accepts null, so
        /// assigning null removes the field from output, equality and the hash.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Protobuf.WellKnownTypes.Struct Variable {
          get { return variable_; }
          set {
            variable_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Effect> Effects {
          get { return effects_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Protobuf.WellKnownTypes.Struct Props {
          get { return props_; }
          set {
            props_ = value;
          }
        }

        /// <summary>
        /// Same null-means-absent rule as Variable, for the nested DATA message type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Render.Protobuf.Game.Game.Types.Scene.Types.DATA Data {
          get { return data_; }
          set {
            data_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Protobuf.WellKnownTypes.Struct Meta {
          get { return meta_; }
          set {
            meta_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ThumbUrl {
          // thumbUrl_ may be null because this field tracks presence. The getter turns null into
          // "", so a reader always gets a string.
          get { return thumbUrl_ ?? ""; }
          set {
            thumbUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "thumb_url" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool HasThumbUrl {
          // This is the only way to tell "never set" from "set to empty". For example, after
          // ThumbUrl = "" HasThumbUrl is true and the field is still written, with a zero length.
          get { return thumbUrl_ != null; }
        }
        /// <summary>Clears the value of the "thumb_url" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearThumbUrl() {
          // Resets to the unset state, after which HasThumbUrl is false and the writer and size
          // code skip the field.
          thumbUrl_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          // An object that is not a Scene becomes null through the as cast and so compares
          // unequal.
          return Equals(other as Scene);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Scene other) {
          // A null argument is never equal. The reference check that follows skips the field walk
          // when both sides are the same instance.
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Each field is compared in declaration order and the first difference returns false.
          // Strings use ordinal value equality through the != operator.
          if (Id != other.Id) return false;
          if (AppId != other.AppId) return false;
          if (ParentUuid != other.ParentUuid) return false;
          if (Uuid != other.Uuid) return false;
          if (Seq != other.Seq) return false;
          if (Name != other.Name) return false;
          if (ParentType != other.ParentType) return false;
          if (Type != other.Type) return false;
          if (ChapterId != other.ChapterId) return false;
          // RepeatedField equality compares counts and then elements pairwise in order, so the
          // same items in a different order are unequal.
          if(!elements_.Equals(other.elements_)) return false;
          if(!watch_.Equals(other.watch_)) return false;
          if(!beforeCreate_.Equals(other.beforeCreate_)) return false;
          if(!created_.Equals(other.created_)) return false;
          if(!createdBind_.Equals(other.createdBind_)) return false;
          if(!beforeMount_.Equals(other.beforeMount_)) return false;
          if(!mounted_.Equals(other.mounted_)) return false;
          if(!beforeUpdate_.Equals(other.beforeUpdate_)) return false;
          if(!updated_.Equals(other.updated_)) return false;
          if(!beforeDestroy_.Equals(other.beforeDestroy_)) return false;
          if(!destroyed_.Equals(other.destroyed_)) return false;
          if (Layout != other.Layout) return false;
          if (Template != other.Template) return false;
          if (Theme != other.Theme) return false;
          if(!tags_.Equals(other.tags_)) return false;
          // object.Equals handles null on either side, so two absent Structs are equal, while
          // absent versus an empty Struct is not.
          if (!object.Equals(Variable, other.Variable)) return false;
          if(!effects_.Equals(other.effects_)) return false;
          if (!object.Equals(Props, other.Props)) return false;
          if (!object.Equals(Data, other.Data)) return false;
          if (!object.Equals(Meta, other.Meta)) return false;
          // The comparison goes through the getter, so an unset ThumbUrl and one set to "" both
          // read as "" here.
          if (ThumbUrl != other.ThumbUrl) return false;
          // Unknown fields take part in equality, so two messages parsed from inputs that differ
          // only in unrecognized fields compare unequal.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          // The hash starts at 1 and XORs in each field's hash. A scalar at its default is
          // skipped, the same rule the writer uses.
          int hash = 1;
          if (Id.Length != 0) hash ^= Id.GetHashCode();
          if (AppId != 0) hash ^= AppId.GetHashCode();
          if (ParentUuid.Length != 0) hash ^= ParentUuid.GetHashCode();
          if (Uuid.Length != 0) hash ^= Uuid.GetHashCode();
          if (Seq != 0) hash ^= Seq.GetHashCode();
          if (Name.Length != 0) hash ^= Name.GetHashCode();
          if (ParentType.Length != 0) hash ^= ParentType.GetHashCode();
          if (Type.Length != 0) hash ^= Type.GetHashCode();
          if (ChapterId != 0) hash ^= ChapterId.GetHashCode();
          // Lists are XORed in whether or not they are empty, so an empty list still adds its own
          // hash.
          hash ^= elements_.GetHashCode();
          hash ^= watch_.GetHashCode();
          hash ^= beforeCreate_.GetHashCode();
          hash ^= created_.GetHashCode();
          hash ^= createdBind_.GetHashCode();
          hash ^= beforeMount_.GetHashCode();
          hash ^= mounted_.GetHashCode();
          hash ^= beforeUpdate_.GetHashCode();
          hash ^= updated_.GetHashCode();
          hash ^= beforeDestroy_.GetHashCode();
          hash ^= destroyed_.GetHashCode();
          if (Layout.Length != 0) hash ^= Layout.GetHashCode();
          if (Template.Length != 0) hash ^= Template.GetHashCode();
          if (Theme.Length != 0) hash ^= Theme.GetHashCode();
          hash ^= tags_.GetHashCode();
          // The null check on the backing field comes before the hash call on the property,
          // because an absent message has no object to hash.
          if (variable_ != null) hash ^= Variable.GetHashCode();
          hash ^= effects_.GetHashCode();
          if (props_ != null) hash ^= Props.GetHashCode();
          if (data_ != null) hash ^= Data.GetHashCode();
          if (meta_ != null) hash ^= Meta.GetHashCode();
          if (HasThumbUrl) hash ^= ThumbUrl.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          // Produces a JSON rendering for logs and debugging. It is not meant as a serialization
          // format to parse back.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          // Hands off to the library, which calls InternalWriteTo below through the IBufferMessage
          // interface.
          output.WriteRawMessage(this);
        }
        /// <summary>
        /// Writes the fields in ascending field-number order. A field at its default value is left
        /// out, except ThumbUrl, which is written whenever HasThumbUrl is true. Any change here
        /// must be made in CalculateSize too, or length prefixes computed from the size will not
        /// match the bytes written.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (Id.Length != 0) {
            // The tag byte is (field number << 3) | wire type. For example, 10 = (1 << 3) | 2:
            // field 1, length-delimited, followed by the string's length and UTF-8 bytes.
            output.WriteRawTag(10);
            output.WriteString(Id);
          }
          if (AppId != 0) {
            // 16 = (2 << 3) | 0: field 2, varint. The uint follows in base-128 varint form, so 300
            // takes two bytes.
            output.WriteRawTag(16);
            output.WriteUInt32(AppId);
          }
          if (ParentUuid.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(ParentUuid);
          }
          if (Uuid.Length != 0) {
            output.WriteRawTag(34);
            output.WriteString(Uuid);
          }
          if (Seq != 0) {
            output.WriteRawTag(40);
            output.WriteUInt32(Seq);
          }
          if (Name.Length != 0) {
            output.WriteRawTag(50);
            output.WriteString(Name);
          }
          if (ParentType.Length != 0) {
            output.WriteRawTag(58);
            output.WriteString(ParentType);
          }
          if (Type.Length != 0) {
            output.WriteRawTag(66);
            output.WriteString(Type);
          }
          if (ChapterId != 0) {
            output.WriteRawTag(72);
            output.WriteUInt32(ChapterId);
          }
          // Each list writes itself through its codec, which supplies the tag for every item. An
          // empty list writes nothing.
          elements_.WriteTo(ref output, _repeated_elements_codec);
          watch_.WriteTo(ref output, _repeated_watch_codec);
          beforeCreate_.WriteTo(ref output, _repeated_beforeCreate_codec);
          created_.WriteTo(ref output, _repeated_created_codec);
          createdBind_.WriteTo(ref output, _repeated_createdBind_codec);
          beforeMount_.WriteTo(ref output, _repeated_beforeMount_codec);
          mounted_.WriteTo(ref output, _repeated_mounted_codec);
          beforeUpdate_.WriteTo(ref output, _repeated_beforeUpdate_codec);
          updated_.WriteTo(ref output, _repeated_updated_codec);
          beforeDestroy_.WriteTo(ref output, _repeated_beforeDestroy_codec);
          destroyed_.WriteTo(ref output, _repeated_destroyed_codec);
          if (Layout.Length != 0) {
            // Field numbers of 16 and above need a two-byte varint tag. Here 178, 1 decodes to 178
            // = (22 << 3) | 2, field 22, length-delimited, and the next tags follow the same
            // pattern for fields 23 and 24.
            output.WriteRawTag(178, 1);
            output.WriteString(Layout);
          }
          if (Template.Length != 0) {
            output.WriteRawTag(186, 1);
            output.WriteString(Template);
          }
          if (Theme.Length != 0) {
            output.WriteRawTag(194, 1);
            output.WriteString(Theme);
          }
          tags_.WriteTo(ref output, _repeated_tags_codec);
          // 210, 1 decodes to (26 << 3) | 2: the Struct is written as a nested message with its
          // own length prefix.
          if (variable_ != null) {
            output.WriteRawTag(210, 1);
            output.WriteMessage(Variable);
          }
          effects_.WriteTo(ref output, _repeated_effects_codec);
          if (props_ != null) {
            output.WriteRawTag(226, 1);
            output.WriteMessage(Props);
          }
          if (data_ != null) {
            output.WriteRawTag(234, 1);
            output.WriteMessage(Data);
          }
          if (meta_ != null) {
            output.WriteRawTag(242, 1);
            output.WriteMessage(Meta);
          }
          // Presence comes from HasThumbUrl, not from the length, so an explicitly set empty URL
          // is still written as tag 250, 1 (field 31) with length zero.
          if (HasThumbUrl) {
            output.WriteRawTag(250, 1);
            output.WriteString(ThumbUrl);
          }
          // Unknown fields go last, after every known field.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Id.Length != 0) {
            // The 1 is the single tag byte. ComputeStringSize adds the length varint and the UTF-8
            // bytes, so Id = "abc" gives 1 + 1 + 3 = 5.
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
          }
          if (AppId != 0) {
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AppId);
          }
          if (ParentUuid.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(ParentUuid);
          }
          if (Uuid.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Uuid);
          }
          if (Seq != 0) {
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Seq);
          }
          if (Name.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
          }
          if (ParentType.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(ParentType);
          }
          if (Type.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
          }
          if (ChapterId != 0) {
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChapterId);
          }
          // Each list's codec adds the per-item tag and length bytes. An empty list adds 0.
          size += elements_.CalculateSize(_repeated_elements_codec);
          size += watch_.CalculateSize(_repeated_watch_codec);
          size += beforeCreate_.CalculateSize(_repeated_beforeCreate_codec);
          size += created_.CalculateSize(_repeated_created_codec);
          size += createdBind_.CalculateSize(_repeated_createdBind_codec);
          size += beforeMount_.CalculateSize(_repeated_beforeMount_codec);
          size += mounted_.CalculateSize(_repeated_mounted_codec);
          size += beforeUpdate_.CalculateSize(_repeated_beforeUpdate_codec);
          size += updated_.CalculateSize(_repeated_updated_codec);
          size += beforeDestroy_.CalculateSize(_repeated_beforeDestroy_codec);
          size += destroyed_.CalculateSize(_repeated_destroyed_codec);
          if (Layout.Length != 0) {
            // Here the tag takes 2 bytes because field 22 is past 15, matching the two-byte
            // WriteRawTag in the writer.
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Layout);
          }
          if (Template.Length != 0) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Template);
          }
          if (Theme.Length != 0) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Theme);
          }
          size += tags_.CalculateSize(_repeated_tags_codec);
          if (variable_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Variable);
          }
          size += effects_.CalculateSize(_repeated_effects_codec);
          if (props_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Props);
          }
          if (data_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Data);
          }
          if (meta_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Meta);
          }
          // Uses the same presence test as the writer, so an explicitly empty URL still counts 2
          // tag bytes plus 1 length byte.
          if (HasThumbUrl) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(ThumbUrl);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Merges other into this instance. A scalar or string is overwritten only when other's
        /// value is not the default, lists are appended, and message fields are merged recursively.
        /// For example, if this.Name is "a" and other.Name is "", Name stays "a"; Tags ["y"] merged
        /// with ["x"] becomes ["y", "x"].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Scene other) {
          // Merging null is a no-op rather than an error.
          if (other == null) {
            return;
          }
          // The length check means a merge can never reset a string to empty. To clear one, assign
          // "" directly.
          if (other.Id.Length != 0) {
            Id = other.Id;
          }
          if (other.AppId != 0) {
            AppId = other.AppId;
          }
          if (other.ParentUuid.Length != 0) {
            ParentUuid = other.ParentUuid;
          }
          if (other.Uuid.Length != 0) {
            Uuid = other.Uuid;
          }
          if (other.Seq != 0) {
            Seq = other.Seq;
          }
          if (other.Name.Length != 0) {
            Name = other.Name;
          }
          if (other.ParentType.Length != 0) {
            ParentType = other.ParentType;
          }
          if (other.Type.Length != 0) {
            Type = other.Type;
          }
          if (other.ChapterId != 0) {
            ChapterId = other.ChapterId;
          }
          // RepeatedField.Add(IEnumerable) appends every item of the other list after the existing
          // ones, with no de-duplication.
          elements_.Add(other.elements_);
          watch_.Add(other.watch_);
          beforeCreate_.Add(other.beforeCreate_);
          created_.Add(other.created_);
          createdBind_.Add(other.createdBind_);
          beforeMount_.Add(other.beforeMount_);
          mounted_.Add(other.mounted_);
          beforeUpdate_.Add(other.beforeUpdate_);
          updated_.Add(other.updated_);
          beforeDestroy_.Add(other.beforeDestroy_);
          destroyed_.Add(other.destroyed_);
          if (other.Layout.Length != 0) {
            Layout = other.Layout;
          }
          if (other.Template.Length != 0) {
            Template = other.Template;
          }
          if (other.Theme.Length != 0) {
            Theme = other.Theme;
          }
          tags_.Add(other.tags_);
          // If this side has no Struct yet, an empty one is created first and then merged into.
          // This way the other message's Struct is never shared by reference, and a
          // present-but-empty source still leaves this field present.
          if (other.variable_ != null) {
            if (variable_ == null) {
              Variable = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            Variable.MergeFrom(other.Variable);
          }
          effects_.Add(other.effects_);
          if (other.props_ != null) {
            if (props_ == null) {
              Props = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            Props.MergeFrom(other.Props);
          }
          if (other.data_ != null) {
            if (data_ == null) {
              Data = new global::Render.Protobuf.Game.Game.Types.Scene.Types.DATA();
            }
            Data.MergeFrom(other.Data);
          }
          if (other.meta_ != null) {
            if (meta_ == null) {
              Meta = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            Meta.MergeFrom(other.Meta);
          }
          // Uses presence rather than length, so a source that has an empty URL set overwrites a
          // non-empty URL here.
          if (other.HasThumbUrl) {
            ThumbUrl = other.ThumbUrl;
          }
          // The library combines both unknown-field sets, so unrecognized data from both sides is
          // kept.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          // Parsing is handed to the library, which reads the stream into this instance. Fields
          // already set are treated as in MergeFrom(Scene): present scalars overwrite, and
          // repeated items append.
          input.ReadRawMessage(this);
        }
      }

    }
  }
}

#endregion Designer generated code
