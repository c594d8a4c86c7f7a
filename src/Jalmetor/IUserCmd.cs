/*
 * Abstract contract: Receive hands one incoming Packet to a command for a given UserAgent.
 */
using Google.Protobuf;
using Base;
using Jalmetor.Core.JalmetorModel;
using Jalmetor.Defines;
using Jalmetor.Network;
using Jalmetor.Network.Message;

namespace Jalmetor
{
    public abstract class IUserCmd
    {
        public abstract void Receive(UserAgent user, Packet packet);
    }
}
