/*
 * SnapshotReq and SnapshotRes are protobuf message classes in the Base package. SnapshotReq
 * carries a repeated Payload list at field 1. SnapshotRes carries a ResultCode enum at field 1 and
 * a repeated Payload list at field 2. Each class has a static Parser that builds an empty instance
 * and then fills it through MergeFrom(CodedInputStream). Writing uses CalculateSize to size the
 * buffer and then WriteTo to fill it, which is the order PacketParser.Serialize follows.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Base {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class SnapshotReq : pb::IMessage<SnapshotReq>
      , pb::IDeepCloneable<SnapshotReq>
      {
    private static readonly pb::MessageParser<SnapshotReq> _parser = new pb::MessageParser<SnapshotReq>(() => new SnapshotReq());
    public static pb::MessageParser<SnapshotReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by position in the shared file descriptor, so this depends on
      // BaseReflection listing this message at index 25.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[25]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public SnapshotReq() {
    }

    public SnapshotReq(SnapshotReq other) : this() {
      // The payload list is cloned rather than shared, so changing the copy's list leaves the
      // original untouched.
      payload_ = other.payload_.Clone();
    }

    public SnapshotReq Clone() {
      return new SnapshotReq(this);
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 shifted left by three bits, combined with wire type 2 (length-delimited),
    /// which is how each Payload element is framed.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(10, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as SnapshotReq);
    }

    public bool Equals(SnapshotReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Repeated fields compare element by element in order, so the same payloads in a different
      // order are not equal.
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Each Payload is written as its own tag-10 entry, and an empty list writes nothing, so an
      // empty SnapshotReq serializes to zero bytes.
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(SnapshotReq other) {
      if (other == null) {
        return;
      }
      // Merging appends the other message's payloads instead of replacing them, so merging the
      // same message twice duplicates its entries.
      payload_.Add(other.payload_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields with an unrecognised tag are skipped and not kept anywhere, so they are lost
            // on re-serialization.
            input.SkipLastField();
            break;
          case 10: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class SnapshotRes : pb::IMessage<SnapshotRes>
      , pb::IDeepCloneable<SnapshotRes>
      {
    private static readonly pb::MessageParser<SnapshotRes> _parser = new pb::MessageParser<SnapshotRes>(() => new SnapshotRes());
    public static pb::MessageParser<SnapshotRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[26]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public SnapshotRes() {
    }

    public SnapshotRes(SnapshotRes other) : this() {
      resultCode_ = other.resultCode_;
      payload_ = other.payload_.Clone();
    }

    public SnapshotRes Clone() {
      return new SnapshotRes(this);
    }

    /// <summary>Field number for the "resultCode" field.</summary>
    public const int ResultCodeFieldNumber = 1;
    /// <summary>
    /// 0 is the proto3 default, and it is never put on the wire.
    /// </summary>
    private global::Base.ResultCode resultCode_ = 0;
    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as SnapshotRes);
    }

    public bool Equals(SnapshotRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // A zero ResultCode adds nothing to the hash, matching how WriteTo leaves it out.
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with wire type 0 (varint). For example, ResultCode 0 writes nothing,
      // while a nonzero code writes byte 8 followed by the code as a varint.
      if (ResultCode != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != 0) {
        // The size is one byte for tag 8 plus the varint length of the enum value, and it must
        // agree with what WriteTo emits.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(SnapshotRes other) {
      if (other == null) {
        return;
      }
      // A zero code in the other message does not overwrite this one's code, because zero is
      // treated as unset.
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      payload_.Add(other.payload_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // The raw integer is cast to the enum, so values that the enum does not define are
            // still stored.
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 18: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
