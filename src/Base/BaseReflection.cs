/*
 * Builds, once per process, the protobuf file descriptor that every message class in the Base
 * namespace reads its own descriptor from. The static constructor decodes a base64 string into
 * serialized descriptor bytes and passes them to FileDescriptor.FromGeneratedCode along with the
 * CLR types behind it: three enum types and 34 message classes, each with its parser and property
 * names. Message classes such as CreateRoomReq then fetch their entry by position from
 * Descriptor.MessageTypes, so the order of the type list and the indexes those classes use must
 * stay in step. Warnings for missing XML documentation, obsolete members and CLS-compliance
 * attributes are turned off for the whole file.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Base {

  /// <summary>Holder for reflection information generated from base.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static partial class BaseReflection {
    #region Descriptor
    /// <summary>
    /// Exposes the descriptor that the static constructor has already built, so a caller gets a
    /// non-null value unless construction threw. JsonFormatter, which each message's ToString uses,
    /// and each message's own Descriptor property go through here. The message type-info list below
    /// is matched to MessageTypes by position: InternalConnect is 0, Header 2, Payload 3,
    /// CreateRoomReq 14 and CreateRoomRes 15. That is why those last two classes index with 14 and
    /// 15. Adding, removing or reordering a message therefore shifts every later index, and the
    /// serialized bytes, the type-info list and every hard-coded index have to change together.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // No lock or lazy check is needed here, because the runtime runs the static constructor
      // exactly once, before the first access to any static member, and makes other threads wait
      // until it has finished. Every call after that returns the same descriptor instance.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and read only through Descriptor. Nothing shown
    /// assigns it again, so all message classes share one descriptor object for the lifetime of the
    /// process, and reference comparisons against it stay stable.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// Runs the first time any static member of this class is touched, in practice when some Base
    /// message's Descriptor, ToString or other reflection-based call is first used. If
    /// FromGeneratedCode throws, the failure surfaces as a TypeInitializationException, and every
    /// later access to the class throws again, so no Base message can be reflected over afterwards.
    /// In the shown message classes, Parser, MergeFrom, WriteTo and CalculateSize never read the
    /// descriptor, so plain parsing and writing does not depend on this step.
    /// </summary>
    static BaseReflection() {
      // FromGeneratedCode parses the decoded bytes as a file descriptor, links it against the
      // dependency array, which is empty here so no other proto file is referenced, and attaches
      // the CLR information. The outer GeneratedClrTypeInfo lists the enum types. Each inner one
      // names a message class, its static Parser and the C# property names of its fields in field
      // order, with null for oneofs, nested enums and nested messages. Ping and Pong pass null
      // property names, so they expose no field accessors. A name that does not match a real
      // property, or an entry out of order, breaks reflection for that message.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(
      global::System.Convert.FromBase64String(
      string.Concat(
      "CgpiYXNlLnByb3RvEgRCYXNlIiEKD0ludGVybmFsQ29ubmVjdBIOCgZyZXN1", 
      "bHQYASABKAgiJQoTSW50ZXJuYWxTb2NrZXRDbG9zZRIOCgZyZWFzb24YASAB", 
      "KAkiqQEKBkhlYWRlchIRCglib2R5X3NpemUYASABKAUSEAoIbXNnX25hbWUY", 
      "AiABKAkSDwoHc2VydmljZRgDIAEoCRINCgVzdWJpZBgEIAEoCRILCgNzZXEY", 
      "BiABKAUSDwoHdGltZW91dBgHIAEoBRIXCg91bmNvbXByZXNzX3NpemUYCCAB", 
      "KAUSIwoKZXJyb3JfY29kZRgJIAEoDjIPLkJhc2UuRXJyb3JDb2RlIjoKB1Bh", 
      "eWxvYWQSDwoHY29tbWFuZBgBIAEoCRIMCgRkYXRhGAIgASgMEhAKCHByaW9y", 
      "aXR5GAMgASgFIkwKDE11bHRpTWVzc2FnZRIeCgdwYXlsb2FkGAEgAygLMg0u", 
      "QmFzZS5QYXlsb2FkEhwKBXJlcGx5GAIgASgLMg0uQmFzZS5QYXlsb2FkIgYK", 
      "BFBpbmciBgoEUG9uZyJ5ChFBdXRoZW50aWNhdGlvblJlcRISCgphY2NvdW50", 
      "X2lkGAEgASgJEhAKCHBhc3N3b3JkGAIgASgJEgsKA2NpZBgDIAEoCRIRCglk", 
      "ZXZpY2VfaWQYBCABKAkSHgoHcGF5bG9hZBgFIAMoCzINLkJhc2UuUGF5bG9h", 
      "ZCJuChFBdXRoZW50aWNhdGlvblJlcxIlCgtyZXN1bHRfY29kZRgBIAEoDjIQ", 
      "LkJhc2UuUmVzdWx0Q29kZRISCgphY2NvdW50X2lkGAIgASgJEh4KB3BheWxv", 
      "YWQYAyADKAsyDS5CYXNlLlBheWxvYWQiWwoITG9naW5SZXESCgoCaWQYASAB", 
      "KAkSEgoKY2hhbm5lbF9pZBgCIAEoCRIPCgdub2RlX2lkGAMgASgJEh4KB3Bh", 
      "eWxvYWQYBCADKAsyDS5CYXNlLlBheWxvYWQivwEKCExvZ2luUmVzEiUKC3Jl", 
      "c3VsdF9jb2RlGAEgASgOMhAuQmFzZS5SZXN1bHRDb2RlEgoKAmlkGAIgASgJ", 
      "Eh4KB3BheWxvYWQYAyADKAsyDS5CYXNlLlBheWxvYWQSFAoMaXNfcmVsb2dp", 
      "bmVkGAQgASgIEhcKD3Jlam9pbmVkX3Jvb21JZBgFIAEoCRIUCgxyb29tX2Nv", 
      "bW1hbmQYBiABKAkSGwoTcm9vbV9yZWpvaW5fcGF5bG9hZBgHIAEoDCIXCglM", 
      "b2dvdXRSZXESCgoCaWQYASABKAkiPgoJTG9nb3V0UmVzEiUKC3Jlc3VsdF9j", 
      "b2RlGAEgASgOMhAuQmFzZS5SZXN1bHRDb2RlEgoKAmlkGAIgASgJIksKD0Zv", 
      "cmNlTG9nb3V0Tm90aRIYChBjb25uZWN0aW9uX2Nsb3NlGAEgASgIEh4KB3Bh", 
      "eWxvYWQYAiADKAsyDS5CYXNlLlBheWxvYWQiUQoNQ3JlYXRlUm9vbVJlcRIP", 
      "Cgdyb29tX2lkGAEgASgJEh4KB3BheWxvYWQYAiADKAsyDS5CYXNlLlBheWxv", 
      "YWQSDwoHZ2FtZV9pZBgDIAEoCSJnCg1DcmVhdGVSb29tUmVzEiUKC3Jlc3Vs", 
      "dF9jb2RlGAEgASgOMhAuQmFzZS5SZXN1bHRDb2RlEg8KB3Jvb21faWQYAiAB", 
      "KAkSHgoHcGF5bG9hZBgDIAMoCzINLkJhc2UuUGF5bG9hZCJPCgtKb2luUm9v", 
      "bVJlcRIPCgdyb29tX2lkGAEgASgJEh4KB3BheWxvYWQYAiADKAsyDS5CYXNl", 
      "LlBheWxvYWQSDwoHZ2FtZV9pZBgDIAEoCSJlCgtKb2luUm9vbVJlcxIlCgty", 
      "ZXN1bHRfY29kZRgBIAEoDjIQLkJhc2UuUmVzdWx0Q29kZRIPCgdyb29tX2lk", 
      "GAIgASgJEh4KB3BheWxvYWQYAyADKAsyDS5CYXNlLlBheWxvYWQiYgoPQXV0", 
      "b0pvaW5Sb29tUmVxEg4KBnJvb21JZBgBIAEoCRIOCgZjcmVhdGUYAiABKAgS", 
      "HgoHcGF5bG9hZBgDIAMoCzINLkJhc2UuUGF5bG9hZBIPCgdnYW1lX2lkGAQg", 
      "ASgJIpcBCg9BdXRvSm9pblJvb21SZXMSJQoLcmVzdWx0X2NvZGUYASABKA4y", 
      "EC5CYXNlLlJlc3VsdENvZGUSLAoKcmVzdWx0VHlwZRgCIAEoDjIYLkJhc2Uu", 
      "QXV0b0pvaW5SZXN1bHRUeXBlEg8KB3Jvb21faWQYAyABKAkSHgoHcGF5bG9h", 
      "ZBgEIAMoCzINLkJhc2UuUGF5bG9hZCJVChROYW1lZEF1dG9Kb2luUm9vbVJl", 
      "cRIMCgRuYW1lGAEgASgJEh4KB3BheWxvYWQYAiADKAsyDS5CYXNlLlBheWxv", 
      "YWQSDwoHZ2FtZV9pZBgDIAEoCSKcAQoUTmFtZWRBdXRvSm9pblJvb21SZXMS", 
      "JQoLcmVzdWx0X2NvZGUYASABKA4yEC5CYXNlLlJlc3VsdENvZGUSLAoKcmVz", 
      "dWx0VHlwZRgCIAEoDjIYLkJhc2UuQXV0b0pvaW5SZXN1bHRUeXBlEg8KB3Jv", 
      "b21faWQYAyABKAkSHgoHcGF5bG9hZBgEIAMoCzINLkJhc2UuUGF5bG9hZCIu", 
      "CgxMZWF2ZVJvb21SZXESHgoHcGF5bG9hZBgBIAMoCzINLkJhc2UuUGF5bG9h", 
      "ZCJmCgxMZWF2ZVJvb21SZXMSJQoLcmVzdWx0X2NvZGUYASABKA4yEC5CYXNl", 
      "LlJlc3VsdENvZGUSDwoHcm9vbV9pZBgCIAEoCRIeCgdwYXlsb2FkGAMgAygL", 
      "Mg0uQmFzZS5QYXlsb2FkIkUKEkZvcmNlTGVhdmVSb29tUmVjdhIPCgdyb29t", 
      "X2lkGAEgASgJEh4KB3BheWxvYWQYAiADKAsyDS5CYXNlLlBheWxvYWQiLQoL", 
      "U25hcHNob3RSZXESHgoHcGF5bG9hZBgBIAMoCzINLkJhc2UuUGF5bG9hZCJU", 
      "CgtTbmFwc2hvdFJlcxIlCgtyZXN1bHRfY29kZRgBIAEoDjIQLkJhc2UuUmVz", 
      "dWx0Q29kZRIeCgdwYXlsb2FkGAIgAygLMg0uQmFzZS5QYXlsb2FkIkMKDk1v", 
      "dmVDaGFubmVsUmVxEhEKCWNoYW5uZWxJZBgBIAEoCRIeCgdwYXlsb2FkGAIg", 
      "AygLMg0uQmFzZS5QYXlsb2FkImoKDk1vdmVDaGFubmVsUmVzEiUKC3Jlc3Vs", 
      "dF9jb2RlGAEgASgOMhAuQmFzZS5SZXN1bHRDb2RlEhEKCWNoYW5uZWxJZBgC", 
      "IAEoCRIeCgdwYXlsb2FkGAMgAygLMg0uQmFzZS5QYXlsb2FkIkQKD01vdmVD", 
      "aGFubmVsTm90aRIRCgljaGFubmVsSWQYASABKAkSHgoHcGF5bG9hZBgCIAMo", 
      "CzINLkJhc2UuUGF5bG9hZCInChFHZXRDaGFubmVsTGlzdFJlcRISCgpzZXJ2", 
      "aWNlX2lkGAEgASgJIlAKEUdldENoYW5uZWxMaXN0UmVzEiUKC3Jlc3VsdF9j", 
      "b2RlGAEgASgOMhAuQmFzZS5SZXN1bHRDb2RlEhQKDGNoYW5uZWxfbGlzdBgC", 
      "IAMoCSJbChFHZXRDaGFubmVsSW5mb1JlcRISCgpzZXJ2aWNlX2lkGAEgASgJ", 
      "EhIKCmNoYW5uZWxfaWQYAiABKAkSHgoHcGF5bG9hZBgDIAMoCzINLkJhc2Uu", 
      "UGF5bG9hZCJaChFHZXRDaGFubmVsSW5mb1JlcxIlCgtyZXN1bHRfY29kZRgB", 
      "IAEoDjIQLkJhc2UuUmVzdWx0Q29kZRIeCgdwYXlsb2FkGAIgAygLMg0uQmFz", 
      "ZS5QYXlsb2FkKmQKCUVycm9yQ29kZRILCgdVTktOT1dOEAASGQoVTE9HSU5F", 
      "RF9PVEhFUl9TRVJWSUNFEAESFwoTUk9PTV9ET0VTX05PVF9FWElTVBACEhYK", 
      "EkFMRUFEWV9KT0lORURfUk9PTRADKiwKClJlc3VsdENvZGUSCAoEVFJVRRAA", 
      "EgkKBUZBTFNFEAESCQoFRVJST1IQAio5ChJBdXRvSm9pblJlc3VsdFR5cGUS", 
      "CgoGQ1JFQVRFEAASCAoESk9JThABEg0KCU5PVF9GT1VORBACYgZwcm90bzM=")),
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Base.ErrorCode), typeof(global::Base.ResultCode), typeof(global::Base.AutoJoinResultType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.InternalConnect), global::Base.InternalConnect.Parser, new[]{ "Result" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.InternalSocketClose), global::Base.InternalSocketClose.Parser, new[]{ "Reason" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.Header), global::Base.Header.Parser, new[]{ "BodySize", "MsgName", "Service", "Subid", "Seq", "Timeout", "UncompressSize", "ErrorCode" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.Payload), global::Base.Payload.Parser, new[]{ "Command", "Data", "Priority" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.MultiMessage), global::Base.MultiMessage.Parser, new[]{ "Payload", "Reply" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.Ping), global::Base.Ping.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.Pong), global::Base.Pong.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.AuthenticationReq), global::Base.AuthenticationReq.Parser, new[]{ "AccountId", "Password", "Cid", "DeviceId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.AuthenticationRes), global::Base.AuthenticationRes.Parser, new[]{ "ResultCode", "AccountId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.LoginReq), global::Base.LoginReq.Parser, new[]{ "Id", "ChannelId", "NodeId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.LoginRes), global::Base.LoginRes.Parser, new[]{ "ResultCode", "Id", "Payload", "IsRelogined", "RejoinedRoomId", "RoomCommand", "RoomRejoinPayload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.LogoutReq), global::Base.LogoutReq.Parser, new[]{ "Id" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.LogoutRes), global::Base.LogoutRes.Parser, new[]{ "ResultCode", "Id" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.ForceLogoutNoti), global::Base.ForceLogoutNoti.Parser, new[]{ "ConnectionClose", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.CreateRoomReq), global::Base.CreateRoomReq.Parser, new[]{ "RoomId", "Payload", "GameId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.CreateRoomRes), global::Base.CreateRoomRes.Parser, new[]{ "ResultCode", "RoomId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.JoinRoomReq), global::Base.JoinRoomReq.Parser, new[]{ "RoomId", "Payload", "GameId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.JoinRoomRes), global::Base.JoinRoomRes.Parser, new[]{ "ResultCode", "RoomId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.AutoJoinRoomReq), global::Base.AutoJoinRoomReq.Parser, new[]{ "RoomId", "Create", "Payload", "GameId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.AutoJoinRoomRes), global::Base.AutoJoinRoomRes.Parser, new[]{ "ResultCode", "ResultType", "RoomId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.NamedAutoJoinRoomReq), global::Base.NamedAutoJoinRoomReq.Parser, new[]{ "Name", "Payload", "GameId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.NamedAutoJoinRoomRes), global::Base.NamedAutoJoinRoomRes.Parser, new[]{ "ResultCode", "ResultType", "RoomId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.LeaveRoomReq), global::Base.LeaveRoomReq.Parser, new[]{ "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.LeaveRoomRes), global::Base.LeaveRoomRes.Parser, new[]{ "ResultCode", "RoomId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.ForceLeaveRoomRecv), global::Base.ForceLeaveRoomRecv.Parser, new[]{ "RoomId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.SnapshotReq), global::Base.SnapshotReq.Parser, new[]{ "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.SnapshotRes), global::Base.SnapshotRes.Parser, new[]{ "ResultCode", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.MoveChannelReq), global::Base.MoveChannelReq.Parser, new[]{ "ChannelId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.MoveChannelRes), global::Base.MoveChannelRes.Parser, new[]{ "ResultCode", "ChannelId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.MoveChannelNoti), global::Base.MoveChannelNoti.Parser, new[]{ "ChannelId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.GetChannelListReq), global::Base.GetChannelListReq.Parser, new[]{ "ServiceId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.GetChannelListRes), global::Base.GetChannelListRes.Parser, new[]{ "ResultCode", "ChannelList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.GetChannelInfoReq), global::Base.GetChannelInfoReq.Parser, new[]{ "ServiceId", "ChannelId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.GetChannelInfoRes), global::Base.GetChannelInfoRes.Parser, new[]{ "ResultCode", "Payload" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
