/*
 * Wraps a Base.Header together with its message name. It can be built from a command name for
 * outgoing packets or from a parsed header for incoming ones.
 */
using System;

namespace Jalmetor.Core.JalmetorModel
{
    public class Header
    {
        private Base.Header baseHeader;
        private object context;

        private string command = "";

        public Header(string command)
        {
            this.command = command;

            this.baseHeader = new Base.Header();
            this.baseHeader.MsgName = command;
        }

        public Header(Base.Header header)
        {
            this.command = header.MsgName;
            this.baseHeader = header;
        }

        public ErrorCode GetHeaderErrorCode()
        {
            // A code not defined in the local ErrorCode enum maps to UNKNOWN rather than to an
            // unnamed enum value.
            int errorCode = (int)baseHeader.ErrorCode;

            if (Enum.IsDefined(typeof(ErrorCode), errorCode))
            {
                return (ErrorCode)errorCode;
            }

            return ErrorCode.UNKNOWN;
        }

        public Base.Header BaseHeader
        {
            get
            {
                return baseHeader;
            }
        }

        public string Command
        {
            get
            {
                return command;
            }
        }

    }
}
