/*
 * Defines protobuf message classes: Game, with nested Element, Job, Effect and Scene, and Scene's
 * nested DATA, plus the file descriptor they describe themselves by. The static constructor builds
 * that descriptor from embedded bytes and links each class and parser to it, and each class's
 * Descriptor property picks its entry out by index. Game, Element, Job, Effect and DATA declare no
 * fields, so anything parsed into them goes to _unknownFields. Their writing, sizing, equality and
 * hashing all work on that set alone. Scene's parser maps known tags to its properties and lists
 * and sends any other tag to _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Render.Protobuf.Game {

  /// <summary>Holder for reflection information generated from game.proto</summary>
  public static partial class GameReflection {

    #region Descriptor
    /// <summary>File descriptor for game.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor sets this field before the getter can first run, so callers always
      // get the built descriptor.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// This runs once, before GameReflection is first used, so every message Descriptor below
    /// depends on it.
    /// </summary>
    static GameReflection() {
      // These bytes hold the serialized description of the file and are handed straight to
      // FromGeneratedCode.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgpnYW1lLnByb3RvEhRyZW5kZXIucHJvdG9idWYuZ2FtZRocZ29vZ2xlL3By",
            "b3RvYnVmL3N0cnVjdC5wcm90byLKCAoER2FtZRoJCgdFbGVtZW50GgUKA0pv",
            "YhoICgZFZmZlY3QapQgKBVNjZW5lEgoKAmlkGAEgASgJEg4KBmFwcF9pZBgC",
            "IAEoDRITCgtwYXJlbnRfdXVpZBgDIAEoCRIMCgR1dWlkGAQgASgJEgsKA3Nl",
            "cRgFIAEoDRIMCgRuYW1lGAYgASgJEhMKC3BhcmVudF90eXBlGAcgASgJEgwK",
            "BHR5cGUYCCABKAkSEgoKY2hhcHRlcl9pZBgJIAEoDRI0CghlbGVtZW50cxgK",
            "IAMoCzIiLnJlbmRlci5wcm90b2J1Zi5nYW1lLkdhbWUuRWxlbWVudBItCgV3",
            "YXRjaBgLIAMoCzIeLnJlbmRlci5wcm90b2J1Zi5nYW1lLkdhbWUuSm9iEjUK",
            "DWJlZm9yZV9jcmVhdGUYDCADKAsyHi5yZW5kZXIucHJvdG9idWYuZ2FtZS5H",
            "YW1lLkpvYhIvCgdjcmVhdGVkGA0gAygLMh4ucmVuZGVyLnByb3RvYnVmLmdh",
            "bWUuR2FtZS5Kb2ISNAoMY3JlYXRlZF9iaW5kGA4gAygLMh4ucmVuZGVyLnBy",
            "b3RvYnVmLmdhbWUuR2FtZS5Kb2ISNAoMYmVmb3JlX21vdW50GA8gAygLMh4u",
            "cmVuZGVyLnByb3RvYnVmLmdhbWUuR2FtZS5Kb2ISLwoHbW91bnRlZBgQIAMo",
            "CzIeLnJlbmRlci5wcm90b2J1Zi5nYW1lLkdhbWUuSm9iEjUKDWJlZm9yZV91",
            "cGRhdGUYESADKAsyHi5yZW5kZXIucHJvdG9idWYuZ2FtZS5HYW1lLkpvYhIv",
            "Cgd1cGRhdGVkGBIgAygLMh4ucmVuZGVyLnByb3RvYnVmLmdhbWUuR2FtZS5K",
            "b2ISNgoOYmVmb3JlX2Rlc3Ryb3kYEyADKAsyHi5yZW5kZXIucHJvdG9idWYu",
            "Z2FtZS5HYW1lLkpvYhIxCglkZXN0cm95ZWQYFCADKAsyHi5yZW5kZXIucHJv",
            "dG9idWYuZ2FtZS5HYW1lLkpvYhIOCgZsYXlvdXQYFiABKAkSEAoIdGVtcGxh",
            "dGUYFyABKAkSDQoFdGhlbWUYGCABKAkSDAoEdGFncxgZIAMoCRIpCgh2YXJp",
            "YWJsZRgaIAEoCzIXLmdvb2dsZS5wcm90b2J1Zi5TdHJ1Y3QSMgoHZWZmZWN0",
            "cxgbIAMoCzIhLnJlbmRlci5wcm90b2J1Zi5nYW1lLkdhbWUuRWZmZWN0EiYK",
            "BXByb3BzGBwgASgLMhcuZ29vZ2xlLnByb3RvYnVmLlN0cnVjdBIzCgRkYXRh",
            "GB0gASgLMiUucmVuZGVyLnByb3RvYnVmLmdhbWUuR2FtZS5TY2VuZS5EQVRB",
            "EiUKBG1ldGEYHiABKAsyFy5nb29nbGUucHJvdG9idWYuU3RydWN0EhYKCXRo",
            "dW1iX3VybBgfIAEoCUgAiAEBGgYKBERBVEFCDAoKX3RodW1iX3VybEIXqgIU",
            "UmVuZGVyLlByb3RvYnVmLkdhbWViBnByb3RvMw=="));
      // The Struct descriptor is a dependency because Variable, Props and Meta are Struct fields.
      // The type-info tree mirrors the nesting: Game holds Element, Job, Effect and Scene in that
      // order, and Scene holds DATA. The NestedTypes indices used below depend on that order. For
      // Scene, the Nth property name binds to the Nth field. ThumbUrl sits in the oneof-name slot,
      // so it has its own presence case.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.StructReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game), global::Render.Protobuf.Game.Game.Parser, null, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Element), global::Render.Protobuf.Game.Game.Types.Element.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Job), global::Render.Protobuf.Game.Game.Types.Job.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Effect), global::Render.Protobuf.Game.Game.Types.Effect.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Scene), global::Render.Protobuf.Game.Game.Types.Scene.Parser, new[]{ "Id", "AppId", "ParentUuid", "Uuid", "Seq", "Name", "ParentType", "Type", "ChapterId", "Elements", "Watch", "BeforeCreate", "Created", "CreatedBind", "BeforeMount", "Mounted", "BeforeUpdate", "Updated", "BeforeDestroy", "Destroyed", "Layout", "Template", "Theme", "Tags", "Variable", "Effects", "Props", "Data", "Meta", "ThumbUrl" }, new[]{ "ThumbUrl" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Scene.Types.DATA), global::Render.Protobuf.Game.Game.Types.Scene.Types.DATA.Parser, null, null, null, null, null)})})
          }));
    }
    #endregion

  }
  #region Messages
  public sealed partial class Game : pb::IMessage<Game>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser per type, shared by all callers. Its factory makes a fresh empty Game for each
    /// parse.
    /// </summary>
    private static readonly pb::MessageParser<Game> _parser = new pb::MessageParser<Game>(() => new Game());
    /// <summary>
    /// This stays null until an unknown field is read or merged in. The methods below treat null as
    /// an empty set.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Game> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Game is the file's first top-level message, index 0.
      get { return global::Render.Protobuf.Game.GameReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The interface view returns the same static descriptor, so instances and the type agree.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Game() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Game(Game other) : this() {
      // The copy gets its own clone of the unknown-field set. Later merges into either object
      // don't show in the other.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Game Clone() {
      return new Game(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Anything that isn't a Game becomes null here, and the null check in the typed overload
      // returns false.
      return Equals(other as Game);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Game other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Only the unknown fields decide equality. The static Equals is true when both sets are
      // null, so two empty Games are equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and mixes in only the unknown-field hash. Objects that are equal
      // above therefore hash alike, and every empty Game hashes to 1.
      int hash = 1;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Gives a JSON rendering for diagnostics only. It isn't meant to be parsed back as the
      // message.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below, which does the actual writing.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Only the kept unknown fields are written back out. An empty Game writes zero bytes.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The size counts just the unknown fields, matching what InternalWriteTo writes. With none
      // it is 0.
      int size = 0;
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Game other) {
      // Merging null does nothing. Otherwise the other message's unknown fields are added to this
      // one's.
      if (other == null) {
        return;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives the tag loop in InternalMergeFrom on this same instance, so parsing
      // merges into existing content.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 when the input or this message's length limit runs out, and that ends
      // the loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag are the wire type, and 4 is end-group. Returning here stops
      // this message's parse when it was read as a group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // With no declared fields, every tag is stored raw. A field with tag 10, for example,
            // is kept and written out again unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Game message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static partial class Types {
      public sealed partial class Element : pb::IMessage<Element>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Element's shared parser. Like Game, it has no declared fields, so all parsed input ends
        /// up in _unknownFields.
        /// </summary>
        private static readonly pb::MessageParser<Element> _parser = new pb::MessageParser<Element>(() => new Element());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<Element> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Element is the first nested type of Game, index 0. This index must match its position
          // in the type-info list built at startup.
          get { return global::Render.Protobuf.Game.Game.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Element() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Element(Element other) : this() {
          // The copy clones the unknown-field set, as in Game, so the two Elements don't share it.
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Element Clone() {
          return new Element(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as Element);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Element other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Equality rests on the unknown fields alone, so two Elements parsed from the same bytes
          // compare equal.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          // Same scheme as Game: 1 XOR the unknown-field hash, or just 1 when there are none.
          int hash = 1;
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Only the unknown fields are written, so an Element round-trips the bytes it was parsed
          // from.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          // Size is the unknown fields' size, 0 for an empty Element.
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Element other) {
          if (other == null) {
            return;
          }
          // Null is ignored; otherwise the unknown-field sets are combined.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          // Wire type 4, end-group, ends the parse of this message.
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                // Every tag is unrecognized here and is kept as an unknown field.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
            }
          }
        }

      }

      public sealed partial class Job : pb::IMessage<Job>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Job's shared parser. Job also has no declared fields, so parsing fills only
        /// _unknownFields.
        /// </summary>
        private static readonly pb::MessageParser<Job> _parser = new pb::MessageParser<Job>(() => new Job());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<Job> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Job is Game's second nested type, index 1, which follows the order of the type-info
          // list.
          get { return global::Render.Protobuf.Game.Game.Descriptor.NestedTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Job() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Job(Job other) : this() {
          // Cloning copies the unknown-field set, so a cloned Job can be merged into without
          // touching the source.
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Job Clone() {
          return new Job(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as Job);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Job other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Two Jobs are equal when their unknown-field sets are equal, and both empty counts as
          // equal.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Writing emits just the unknown fields, so the bytes read in are the bytes written out.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          // An empty Job reports size 0.
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Job other) {
          if (other == null) {
            return;
          }
          // A null Job leaves this one unchanged.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          // Low three bits equal to 4 mean end-group, which closes this message.
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                // Every field goes to the unknown set. Scene's lifecycle lists hold their Jobs
                // this way.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
            }
          }
        }

      }

      public sealed partial class Effect : pb::IMessage<Effect>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Effect's shared parser, again with no declared fields.
        /// </summary>
        private static readonly pb::MessageParser<Effect> _parser = new pb::MessageParser<Effect>(() => new Effect());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<Effect> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Effect is Game's third nested type, index 2.
          get { return global::Render.Protobuf.Game.Game.Descriptor.NestedTypes[2]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Effect() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Effect(Effect other) : this() {
          // The unknown fields are cloned rather than shared.
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Effect Clone() {
          return new Effect(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as Effect);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Effect other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Equality compares only unknown fields, as in the other field-less messages.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (_unknownFields != null) {
            // Only the unknown fields are written back.
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (_unknownFields != null) {
            // The size is 0 when nothing unknown was read.
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Effect other) {
          if (other == null) {
            return;
          }
          // Merging null is a no-op.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          // End-group, wire type 4, stops the loop.
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                // Every tag is kept raw in the unknown set.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
            }
          }
        }

      }

      public sealed partial class Scene : pb::IMessage<Scene>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Scene's shared parser. Scene is the one message here whose tags map to named properties.
        /// </summary>
        private static readonly pb::MessageParser<Scene> _parser = new pb::MessageParser<Scene>(() => new Scene());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<Scene> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Scene is Game's fourth nested type, index 3. DATA's descriptor is reached through this
          // one.
          get { return global::Render.Protobuf.Game.Game.Descriptor.NestedTypes[3]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }
        /// <summary>
        /// These hold the scalar and single-message fields. The Struct, DATA and meta fields stay
        /// null until they are read or set.
        /// </summary>
        private uint appId_;
        private uint seq_;
        private uint chapterId_;
        private global::Google.Protobuf.WellKnownTypes.Struct variable_;
        private global::Google.Protobuf.WellKnownTypes.Struct props_;
        private global::Render.Protobuf.Game.Game.Types.Scene.Types.DATA data_;
        private global::Google.Protobuf.WellKnownTypes.Struct meta_;
        private string thumbUrl_;
        /// <summary>
        /// Each codec's tag equals its case label below, so AddEntriesFrom reads the entries
        /// carrying that tag. Here 82 is field 10 shifted left by 3, plus wire type 2
        /// (length-delimited), which is Elements.
        /// </summary>
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Element> _repeated_elements_codec
            = pb::FieldCodec.ForMessage(82, global::Render.Protobuf.Game.Game.Types.Element.Parser);
        /// <summary>
        /// Tags 90 through 162 are fields 11 to 20: Watch, then the lifecycle hook lists from
        /// BeforeCreate to Destroyed, all lists of Job.
        /// </summary>
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_watch_codec
            = pb::FieldCodec.ForMessage(90, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_beforeCreate_codec
            = pb::FieldCodec.ForMessage(98, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_created_codec
            = pb::FieldCodec.ForMessage(106, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_createdBind_codec
            = pb::FieldCodec.ForMessage(114, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_beforeMount_codec
            = pb::FieldCodec.ForMessage(122, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_mounted_codec
            = pb::FieldCodec.ForMessage(130, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_beforeUpdate_codec
            = pb::FieldCodec.ForMessage(138, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_updated_codec
            = pb::FieldCodec.ForMessage(146, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_beforeDestroy_codec
            = pb::FieldCodec.ForMessage(154, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_destroyed_codec
            = pb::FieldCodec.ForMessage(162, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        /// <summary>
        /// 202 is field 25, length-delimited: Tags, a list of strings.
        /// </summary>
        private static readonly pb::FieldCodec<string> _repeated_tags_codec
            = pb::FieldCodec.ForString(202);
        /// <summary>
        /// 218 is field 27: Effects, a list of Effect messages.
        /// </summary>
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Effect> _repeated_effects_codec
            = pb::FieldCodec.ForMessage(218, global::Render.Protobuf.Game.Game.Types.Effect.Parser);

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          // Wire type 4, end-group, ends the parse of this Scene.
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          // Case order doesn't matter in a C# switch, so putting default first changes nothing.
          switch(tag) {
              default:
                // Any tag not listed here keeps its bytes in _unknownFields instead of being
                // dropped.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              // 10 is field 1, wire type 2: Id. Each scalar case assigns, so if a field appears
              // twice the later value wins.
              case 10: {
                Id = input.ReadString();
                break;
              }
              // 16 is field 2, wire type 0 (varint): AppId.
              case 16: {
                AppId = input.ReadUInt32();
                break;
              }
              case 26: {
                ParentUuid = input.ReadString();
                break;
              }
              case 34: {
                Uuid = input.ReadString();
                break;
              }
              // 40 is field 5 as a varint: Seq.
              case 40: {
                Seq = input.ReadUInt32();
                break;
              }
              case 50: {
                Name = input.ReadString();
                break;
              }
              case 58: {
                ParentType = input.ReadString();
                break;
              }
              case 66: {
                Type = input.ReadString();
                break;
              }
              // 72 is field 9 as a varint: ChapterId.
              case 72: {
                ChapterId = input.ReadUInt32();
                break;
              }
              case 82: {
                // Repeated fields append. Elements arriving in several chunks are collected in the
                // order they appear.
                elements_.AddEntriesFrom(ref input, _repeated_elements_codec);
                break;
              }
              case 90: {
                watch_.AddEntriesFrom(ref input, _repeated_watch_codec);
                break;
              }
              case 98: {
                beforeCreate_.AddEntriesFrom(ref input, _repeated_beforeCreate_codec);
                break;
              }
              case 106: {
                created_.AddEntriesFrom(ref input, _repeated_created_codec);
                break;
              }
              case 114: {
                createdBind_.AddEntriesFrom(ref input, _repeated_createdBind_codec);
                break;
              }
              case 122: {
                beforeMount_.AddEntriesFrom(ref input, _repeated_beforeMount_codec);
                break;
              }
              // From 130 on, tags exceed 127 and take two varint bytes on the wire. ReadTag
              // returns the decoded number, so the labels stay plain values.
              case 130: {
                mounted_.AddEntriesFrom(ref input, _repeated_mounted_codec);
                break;
              }
              case 138: {
                beforeUpdate_.AddEntriesFrom(ref input, _repeated_beforeUpdate_codec);
                break;
              }
              case 146: {
                updated_.AddEntriesFrom(ref input, _repeated_updated_codec);
                break;
              }
              case 154: {
                beforeDestroy_.AddEntriesFrom(ref input, _repeated_beforeDestroy_codec);
                break;
              }
              case 162: {
                destroyed_.AddEntriesFrom(ref input, _repeated_destroyed_codec);
                break;
              }
              // 178 is field 22: Layout. Template (186, field 23) and Theme (194, field 24) follow
              // the same pattern.
              case 178: {
                Layout = input.ReadString();
                break;
              }
              case 186: {
                Template = input.ReadString();
                break;
              }
              case 194: {
                Theme = input.ReadString();
                break;
              }
              case 202: {
                // Each string with tag 202 is appended to Tags.
                tags_.AddEntriesFrom(ref input, _repeated_tags_codec);
                break;
              }
              case 210: {
                // The Struct is created only when absent, and ReadMessage then merges into it. A
                // second field 26 merges with the first rather than replacing it.
                if (variable_ == null) {
                  Variable = new global::Google.Protobuf.WellKnownTypes.Struct();
                }
                input.ReadMessage(Variable);
                break;
              }
              case 218: {
                effects_.AddEntriesFrom(ref input, _repeated_effects_codec);
                break;
              }
              case 226: {
                // 226 is field 28: Props, handled the same way, by allocating once and then
                // merging.
                if (props_ == null) {
                  Props = new global::Google.Protobuf.WellKnownTypes.Struct();
                }
                input.ReadMessage(Props);
                break;
              }
              case 234: {
                // 234 is field 29: Data, of the nested DATA type, which keeps whatever it reads as
                // unknown fields.
                if (data_ == null) {
                  Data = new global::Render.Protobuf.Game.Game.Types.Scene.Types.DATA();
                }
                input.ReadMessage(Data);
                break;
              }
              case 242: {
                // 242 is field 30: Meta, a Struct that also merges when it repeats.
                if (meta_ == null) {
                  Meta = new global::Google.Protobuf.WellKnownTypes.Struct();
                }
                input.ReadMessage(Meta);
                break;
              }
              // 250 is field 31, length-delimited: ThumbUrl, the field listed in the oneof slot at
              // startup.
              case 250: {
                ThumbUrl = input.ReadString();
                break;
              }
            }
          }
        }

        #region Nested types
        /// <summary>Container for nested types declared in the Scene message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static partial class Types {
          public sealed partial class DATA : pb::IMessage<DATA>
              , pb::IBufferMessage
          {
            /// <summary>
            /// DATA's shared parser. DATA has no declared fields, so it keeps everything as
            /// unknown.
            /// </summary>
            private static readonly pb::MessageParser<DATA> _parser = new pb::MessageParser<DATA>(() => new DATA());
            private pb::UnknownFieldSet _unknownFields;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pb::MessageParser<DATA> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pbr::MessageDescriptor Descriptor {
              // DATA is Scene's first nested type, index 0, reached through Scene's descriptor
              // rather than Game's.
              get { return global::Render.Protobuf.Game.Game.Types.Scene.Descriptor.NestedTypes[0]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public DATA() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public DATA(DATA other) : this() {
              // The copy clones the unknown-field set.
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public DATA Clone() {
              return new DATA(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override bool Equals(object other) {
              return Equals(other as DATA);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool Equals(DATA other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              // Equality depends only on the unknown fields, so two empty DATA values are equal.
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override int GetHashCode() {
              // The hash is 1 for an empty DATA, otherwise 1 XOR the unknown-field hash.
              int hash = 1;
              if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
              }
              return hash;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override string ToString() {
              return pb::JsonFormatter.ToDiagnosticString(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void WriteTo(pb::CodedOutputStream output) {
              output.WriteRawMessage(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              // Writing emits just the unknown fields.
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public int CalculateSize() {
              int size = 0;
              // The size is 0 when nothing was read.
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(DATA other) {
              if (other == null) {
                return;
              }
              // Null is ignored; otherwise unknown fields from the other DATA are merged in.
              _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(pb::CodedInputStream input) {
              input.ReadRawMessage(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
              uint tag;
              while ((tag = input.ReadTag()) != 0) {
              // A wire type of 4 in the low three bits ends this message.
              if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
              }
              switch(tag) {
                  default:
                    // Every field of DATA is kept raw here and written back out unchanged.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                }
              }
            }

          }

        }
        #endregion

      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
