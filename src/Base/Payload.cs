/*
 * Defines two protobuf messages in the Base namespace. Payload holds a command string, a byte body
 * and an integer priority. MultiMessage holds an ordered list of Payloads and one optional reply
 * Payload, and hands the encoding and parsing of its entries to Payload. Each type sizes itself
 * with CalculateSize, writes with WriteTo, and parses through its static Parser into
 * MergeFrom(CodedInputStream). Fields left at their default value are neither written nor merged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Base {

  /// <summary>
  /// A command with its serialized body, and a MultiMessage that bundles several of them with one reply.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class Payload : pb::IMessage<Payload> {
    /// <summary>
    /// One parser is shared by all callers; its factory gives each parse a fresh empty Payload,
    /// which MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<Payload> _parser = new pb::MessageParser<Payload>(() => new Payload());
    public static pb::MessageParser<Payload> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Position 3 in BaseReflection's message list must stay aligned with this class, or
      // reflection and JSON formatting would describe it with the wrong schema.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[3]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Payload() {
    }

    /// <summary>
    /// Copies all three fields; string and ByteString are immutable, so sharing them with the
    /// source is enough for Clone.
    /// </summary>
    public Payload(Payload other) : this() {
      command_ = other.command_;
      data_ = other.data_;
      priority_ = other.priority_;
    }

    public Payload Clone() {
      return new Payload(this);
    }

    /// <summary>Field number for the "command" field.</summary>
    public const int CommandFieldNumber = 1;
    private string command_ = "";
    public string Command {
      get { return command_; }
      set {
        // Null is rejected with an ArgumentNullException, so Command is never null; the empty
        // default counts as unset and is kept off the wire.
        command_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 2;
    private pb::ByteString data_ = pb::ByteString.Empty;
    public pb::ByteString Data {
      get { return data_; }
      set {
        data_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "priority" field.</summary>
    public const int PriorityFieldNumber = 3;
    /// <summary>
    /// Zero is the unset value, so a priority of 0 cannot be told apart on the wire from no
    /// priority at all.
    /// </summary>
    private int priority_;
    public int Priority {
      get { return priority_; }
      set {
        priority_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as Payload);
    }

    public bool Equals(Payload other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Command != other.Command) return false;
      // ByteString overloads != to compare contents, so two separate buffers holding the same
      // bytes count as equal.
      if (Data != other.Data) return false;
      if (Priority != other.Priority) return false;
      return true;
    }

    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so a default Payload hashes to 1 and
      // equal messages always get equal hashes.
      int hash = 1;
      if (Command.Length != 0) hash ^= Command.GetHashCode();
      if (Data.Length != 0) hash ^= Data.GetHashCode();
      if (Priority != 0) hash ^= Priority.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Command.Length != 0) {
        // Tag 10 is field 1 with wire type 2: (1 << 3) | 2 = 10, a length-prefixed string.
        output.WriteRawTag(10);
        output.WriteString(Command);
      }
      if (Data.Length != 0) {
        // Tag 18 is (2 << 3) | 2, a length-prefixed byte block.
        output.WriteRawTag(18);
        output.WriteBytes(Data);
      }
      if (Priority != 0) {
        // Tag 24 is (3 << 3) | 0, a varint; a negative priority is sign-extended and takes ten
        // bytes.
        output.WriteRawTag(24);
        output.WriteInt32(Priority);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Command.Length != 0) {
        // One tag byte plus length prefix plus body, with the same checks as WriteTo, so the size
        // matches the bytes written; Command "go" costs 1 + 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Command);
      }
      if (Data.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Data);
      }
      if (Priority != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Priority);
      }
      return size;
    }

    /// <summary>
    /// Copies only non-default fields, so merging can never reset a value back to empty or zero; a
    /// null argument changes nothing.
    /// </summary>
    public void MergeFrom(Payload other) {
      if (other == null) {
        return;
      }
      if (other.Command.Length != 0) {
        Command = other.Command;
      }
      if (other.Data.Length != 0) {
        Data = other.Data;
      }
      if (other.Priority != 0) {
        Priority = other.Priority;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, ending the loop; if a tag repeats, the later value
      // overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped rather than rejected, so input carrying extra fields
            // still parses.
            input.SkipLastField();
            break;
          case 10: {
            Command = input.ReadString();
            break;
          }
          case 18: {
            Data = input.ReadBytes();
            break;
          }
          case 24: {
            Priority = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MultiMessage : pb::IMessage<MultiMessage> {
    private static readonly pb::MessageParser<MultiMessage> _parser = new pb::MessageParser<MultiMessage>(() => new MultiMessage());
    public static pb::MessageParser<MultiMessage> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[4]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public MultiMessage() {
    }

    public MultiMessage(MultiMessage other) : this() {
      payload_ = other.payload_.Clone();
      // The reply is cloned only when set, so a copy of a message without a reply keeps Reply
      // null.
      Reply = other.reply_ != null ? other.Reply.Clone() : null;
    }

    public MultiMessage Clone() {
      return new MultiMessage(this);
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 1;
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(10, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    /// <summary>Field number for the "reply" field.</summary>
    public const int ReplyFieldNumber = 2;
    private global::Base.Payload reply_;
    public global::Base.Payload Reply {
      get { return reply_; }
      set {
        reply_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as MultiMessage);
    }

    public bool Equals(MultiMessage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField compares entries pairwise in order, so the same payloads in a different
      // order are unequal.
      if(!payload_.Equals(other.payload_)) return false;
      if (!object.Equals(Reply, other.Reply)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      hash ^= payload_.GetHashCode();
      if (reply_ != null) hash ^= Reply.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      payload_.WriteTo(output, _repeated_payload_codec);
      // Null means no reply; an empty but non-null reply is still written, as tag 18 followed by
      // length 0.
      if (reply_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Reply);
      }
    }

    public int CalculateSize() {
      int size = 0;
      // Two entries of 4 bytes each cost 2 × (1 tag + 1 length + 4) = 12, plus the tag, length and
      // body of the reply when one is set.
      size += payload_.CalculateSize(_repeated_payload_codec);
      if (reply_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reply);
      }
      return size;
    }

    public void MergeFrom(MultiMessage other) {
      if (other == null) {
        return;
      }
      // Entries from other are appended after the current ones, with no deduplication.
      payload_.Add(other.payload_);
      if (other.reply_ != null) {
        if (reply_ == null) {
          reply_ = new global::Base.Payload();
        }
        // The reply is merged field by field, so a Command already set here survives when other's
        // reply leaves Command empty.
        Reply.MergeFrom(other.Reply);
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Each tag-10 occurrence appends one more entry, so the list keeps the order of the
            // input.
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
          case 18: {
            if (reply_ == null) {
              reply_ = new global::Base.Payload();
            }
            // A second tag 18 merges into the existing reply instead of replacing it, just as
            // MergeFrom(MultiMessage) does.
            input.ReadMessage(reply_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
