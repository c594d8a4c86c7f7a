/*
 * Routes each received packet by its command string to two kinds of listener. Typed delegates are
 * found through a name-to-type map and then get either the raw Packet or the result of the
 * subclass's Parse. Command objects are stored directly under the name. Dispatch runs every
 * matching delegate first and then every matching command object, iterating over copies of the
 * lists, so a listener can add or remove listeners during its own call.
 */
using System;
using System.Collections.Generic;
using Jalmetor.Core.JalmetorModel;
using Jalmetor.Defines.Enums;
using Jalmetor.Interfaces;
using Jalmetor.Network;

namespace Jalmetor
{
    public abstract class PacketDispatcher<TAgent, TType> where TAgent : class where TType : class
    {
        /// <summary>
        /// Keyed by the short type name, which must equal the packet command; two types sharing a
        /// name share this slot, which holds the one added first.
        /// </summary>
        private Dictionary<String, Type>     listenerNames = new Dictionary<String, Type>();
        /// <summary>
        /// A type's list can hold the same delegate more than once, and each occurrence is invoked.
        /// </summary>
        private Dictionary<Type, List<Delegate>> listenerWithAction = new Dictionary<Type, List<Delegate>>();
        /// <summary>
        /// Keyed by name alone, so these listeners need no entry in the name-to-type map.
        /// </summary>
        private Dictionary<String, List<ICmd<TAgent>>> listenerWithInterface = new Dictionary<String, List<ICmd<TAgent>>>();

        protected PacketDispatcher() { }

        private void AddListener(Type type, Delegate listener) {
            if (listener == null) return;

            // A later type with the same short name keeps the first type's slot, but its delegates
            // are still stored under its own Type key.
            if (!listenerNames.ContainsKey(type.Name)) {
                listenerNames.Add(type.Name, type);
            }
            if (!listenerWithAction.ContainsKey(type)) {
                listenerWithAction.Add(type, new List<Delegate>());
            }
            listenerWithAction[type].Add(listener);
            Communicator.lvNetLogger(NetLogLevel.LV4, $"[PacketDispatcher.AddListener] [{type.Name}]");
        }

        public void AddListener<T>(Action<TAgent, T> listener) where T : TType {
            AddListener(typeof(T), listener);
        }

        /// <summary>
        /// T only chooses the command key; this listener receives the packet without parsing.
        /// </summary>
        public void AddListener<T>(Action<TAgent, Packet> listener) where T : TType {
            AddListener(typeof(T), listener);
        }

        internal void AddListener(string name, ICmd<TAgent> listener) {
            // Duplicates are not filtered, so adding the same object twice makes it receive each
            // packet twice.
            if (listener == null) return;

            if (!listenerWithInterface.ContainsKey(name)) {
                listenerWithInterface.Add(name, new List<ICmd<TAgent>>());
            }
            listenerWithInterface[name].Add(listener);
        }

        internal void AddListener<T>(ICmd<TAgent> listener) where T : TType {
            AddListener(typeof(T).Name, listener);
        }

        /// <summary>
        /// Removes one occurrence; once the list is empty the type entry is dropped, and the name
        /// entry with it when the name holds that type.
        /// </summary>
        internal void RemoveListener(Type type, Delegate listener) {
            string name = type.Name;
            // Nothing is removed unless both the name and the type are registered; the log line is
            // written either way.
            if (listenerNames.ContainsKey(name) && listenerWithAction.ContainsKey(type)) {
                if (listenerWithAction[type].Contains(listener)) {
                    listenerWithAction[type].Remove(listener);
                }
                if (listenerWithAction[type].Count == 0) {
                    listenerWithAction.Remove(type);
                    if (listenerNames[name] == type) {
                        listenerNames.Remove(name);
                    }
                }
            }
            Communicator.lvNetLogger(NetLogLevel.LV4, $"[PacketDispatcher.RemoveListener] [{name}]");
        }
        public void RemoveListener<T>(Action<TAgent, T> listener) where T : TType {
            RemoveListener(typeof(T), listener);
        }

        public void RemoveListener<T>(Action<TAgent, Packet> listener) where T : TType {
            RemoveListener(typeof(T), listener);
        }

        internal void Dispatch(TAgent agent, JalmetorPacket jalmetorPacket) {
            var key = jalmetorPacket.getPacket().GetCommand();
            if (listenerNames.ContainsKey(key)) {
                Type type = listenerNames[key];
                if (listenerWithAction.ContainsKey(type)) {
                    Packet packet = jalmetorPacket.getPacket();

                    // Enumerating a copy keeps the loop valid when a listener calls AddListener or
                    // RemoveListener on this type.
                    foreach (var listener in new List<Delegate>(listenerWithAction[type])) {
                        Communicator.lvNetLogger(NetLogLevel.LV4, $"[{key}][Receive]");
                        // Each delegate not taking a raw Packet triggers its own Parse call, so
                        // three typed listeners mean three parses of the same bytes. DynamicInvoke
                        // wraps a listener's exception in TargetInvocationException.
                        if (listener is Action<TAgent, Packet>) {
                            listener.DynamicInvoke(agent, packet);
                        } else {
                            listener.DynamicInvoke(agent, Parse(type, packet));
                        }
                    }
                }
            }

            // This check is independent of the typed lookup above, so a command can reach both
            // kinds of listener.
            if (listenerWithInterface.ContainsKey(key)) {
                foreach (var listener in new List<ICmd<TAgent>>(listenerWithInterface[key])) {
                    if (listener != null)
                        listener.Receive(agent, jalmetorPacket);
                }
            }
        }

        /// <summary>
        /// The subclass turns a packet's bytes into an instance of the given type; the dispatcher
        /// calls it once for each typed listener.
        /// </summary>
        public abstract TType Parse(Type type, Packet packet);
    }
}
