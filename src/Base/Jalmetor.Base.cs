/*
 * Enums whose members carry OriginalNameAttribute, which Google.Protobuf reflection uses to map
 * each C# member to its name in the .proto schema. Their numbers line up with the Jalmetor-side
 * AutoJoinRoomResultType and with ErrorCode values 0–3.
 */
namespace Base {
  public enum AutoJoinResultType {
    [Google.Protobuf.Reflection.OriginalNameAttribute("CREATE")]  Create = 0,
    [Google.Protobuf.Reflection.OriginalNameAttribute("JOIN")]  Join = 1,
    [Google.Protobuf.Reflection.OriginalNameAttribute("NOT_FOUND")]  NotFound = 2,
  }
  public enum ErrorCode {
    [Google.Protobuf.Reflection.OriginalNameAttribute("UNKNOWN")]  Unknown = 0,
    [Google.Protobuf.Reflection.OriginalNameAttribute("LOGINED_OTHER_SERVICE")]  LoginedOtherService = 1,
    [Google.Protobuf.Reflection.OriginalNameAttribute("ROOM_DOES_NOT_EXIST")]  RoomDoesNotExist = 2,
    [Google.Protobuf.Reflection.OriginalNameAttribute("ALEADY_JOINED_ROOM")]  AleadyJoinedRoom = 3,
  }
  /// <summary>
  /// True is 0, the proto3 default, so an unset field of this type reads as True.
  /// </summary>
  public enum ResultCode {
    [Google.Protobuf.Reflection.OriginalNameAttribute("TRUE")]  True = 0,
    [Google.Protobuf.Reflection.OriginalNameAttribute("FALSE")]  False = 1,
    [Google.Protobuf.Reflection.OriginalNameAttribute("ERROR")]  Error = 2,
  }
}
