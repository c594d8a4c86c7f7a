/*
 * Routes packets and request timeouts to one IJalmetorCmd per command name. AddHandler keeps the
 * first handler registered for a name and ignores later ones. Dispatch and OnTimeout look up the
 * name (for a timeout, the name comes from the request) and do nothing when no handler is
 * registered.
 */
using System.Collections.Generic;
using Jalmetor.Core.JalmetorModel;
using Jalmetor.Interfaces;

namespace Jalmetor.Network
{
    public class JalmetorMessageHandler {
        private Dictionary<string, IJalmetorCmd> commands = new Dictionary<string, IJalmetorCmd>();

        public JalmetorMessageHandler() {
        }

        public void AddHandler(string cmdName, IJalmetorCmd command) {
            if (!commands.ContainsKey(cmdName)) {
                commands.Add(cmdName, command);
            }
        }

        public void Dispatch(string cmdName, JalmetorPacket packet) {
            if (commands.ContainsKey(cmdName)) {
                commands[cmdName].Receive(packet);
            }
        }

        public void OnTimeout(RequestObject request) {
            var cmd = request.getCommand();
            if (commands.ContainsKey(cmd)) {
                commands[cmd].OnTimeout(request);
            }
        }

        public bool Contain(string cmdName) {
            return commands.ContainsKey(cmdName);
        }
    }
}
