/*
 * Contract for a byte transport: initialise, connect to an address, check the link, send a slice
 * of a buffer, and close.
 */
namespace Jalmetor.Core.JalmetorModels
{
    public interface IJalmetorSocket
    {
        void Init();

        void Connect(string ip, int port);

        bool IsConnected();

        void Send(byte[] data, int offset, int length);

        void Close();
    }
}
