/*
 * Command handler contracts: ICmd receives a packet on behalf of a given agent, and IJalmetorCmd
 * receives packets and also handles a request's timeout.
 */
namespace Jalmetor.Interfaces
{
    using Jalmetor.Core.JalmetorModel;

    public interface ICmd<TAgent>
    {
        void Receive(TAgent agent, JalmetorPacket packet);
    }

    public interface IJalmetorCmd
    {
        void Receive(JalmetorPacket packet);

        void OnTimeout(RequestObject request);
    }
}
