/*
 * Holds a result code, a room id and a list of Payload entries, and converts them to and from the
 * protobuf wire format, treating ResultCode.True as the unset value throughout. Equals,
 * GetHashCode, WriteTo, CalculateSize and both MergeFrom methods apply the same rule of skipping
 * default values. The repeated Payload field uses one shared codec, so reading and writing agree
 * on its tag.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Base {

  /// <summary>
  /// 방생성 응답.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class CreateRoomRes : pb::IMessage<CreateRoomRes> {
    private static readonly pb::MessageParser<CreateRoomRes> _parser = new pb::MessageParser<CreateRoomRes>(() => new CreateRoomRes());
    public static pb::MessageParser<CreateRoomRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[15]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public CreateRoomRes() {
    }

    /// <summary>
    /// Copies the enum and the string directly and clones the Payload list, so the two messages can
    /// then be changed independently.
    /// </summary>
    public CreateRoomRes(CreateRoomRes other) : this() {
      resultCode_ = other.resultCode_;
      roomId_ = other.roomId_;
      payload_ = other.payload_.Clone();
    }

    public CreateRoomRes Clone() {
      return new CreateRoomRes(this);
    }

    /// <summary>Field number for the "result_code" field.</summary>
    public const int ResultCodeFieldNumber = 1;
    /// <summary>
    /// True is the default, so a message with no result_code on the wire reads back as True, and a
    /// True value is never written out.
    /// </summary>
    private global::Base.ResultCode resultCode_ = global::Base.ResultCode.True;
    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    /// <summary>Field number for the "room_id" field.</summary>
    public const int RoomIdFieldNumber = 2;
    private string roomId_ = "";
    public string RoomId {
      get { return roomId_; }
      set {
        roomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(26, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as CreateRoomRes);
    }

    public bool Equals(CreateRoomRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if (RoomId != other.RoomId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Fields at their default value add nothing to the hash, matching how they are left off the
      // wire.
      if (ResultCode != global::Base.ResultCode.True) hash ^= ResultCode.GetHashCode();
      if (RoomId.Length != 0) hash ^= RoomId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != global::Base.ResultCode.True) {
        // Tag 8 is (1 << 3) | 0, field 1 as a varint. The enum is written as its integer value, so
        // an integer value of 1 becomes the two bytes 8, 1.
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      if (RoomId.Length != 0) {
        // Tag 18 is field 2, length-delimited: (2 << 3) | 2.
        output.WriteRawTag(18);
        output.WriteString(RoomId);
      }
      // The codec writes each entry with tag 26, which is (3 << 3) | 2. An empty list writes
      // nothing.
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != global::Base.ResultCode.True) {
        // ComputeEnumSize gives the varint length, one byte for values 0 through 127, so a small
        // code costs 2 bytes in total.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (RoomId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(CreateRoomRes other) {
      if (other == null) {
        return;
      }
      // Because True is skipped, a merge can never set ResultCode back to True once it holds
      // another value. Strings follow the same non-empty rule, and payloads are appended.
      if (other.ResultCode != global::Base.ResultCode.True) {
        ResultCode = other.ResultCode;
      }
      if (other.RoomId.Length != 0) {
        RoomId = other.RoomId;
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
            // The backing field is set directly, and the int is cast without any check, so a
            // number with no named ResultCode member is kept as-is rather than rejected.
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 18: {
            RoomId = input.ReadString();
            break;
          }
          case 26: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
