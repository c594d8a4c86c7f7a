/*
 * Static entry point that owns the single SessionAgent and a registry of UserAgent objects, keyed
 * first by service id and then by sub id. Init must run first: it hooks the logging delegates into
 * Communicator, initialises Communicator and creates the session. CreateUser returns null until
 * Init has run. Update is the pump the caller runs repeatedly, and it drives Communicator's send,
 * receive, dispatch, timeout and ping steps in a fixed order.
 */
using System;
using WebSocket4Net;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using SuperSocket.ClientEngine;
using Jalmetor.Defines.Enums;
using Jalmetor.Core.JalmetorModels;
using Jalmetor.Network;
namespace Jalmetor
{
    public class Connector
    {
        static SessionAgent session = null;

        /// <summary>
        /// Both loggers do nothing by default. Init adds whichever delegate is stored here at that
        /// moment to Communicator, so assigning a new logger after Init does not reach
        /// Communicator.
        /// </summary>
        public static Action<NetLogLevel, string> lvNetLogger = (NetLogLevel level, string log) =>
        {
        };
        public static Action<LogLevel, string> logger = (LogLevel level, string log) =>
        {
        };

        /// <summary>
        /// Seconds used when a request is made with a timeout of 0. PacketManager.Request reads
        /// this value.
        /// </summary>
        public static int defaultReqestTimeout = 15;
        /// <summary>
        /// Retries used when a request is made with a retry count of 0. The default of 0 means a
        /// request expires after its first timeout.
        /// </summary>
        public static int defaultRetryCount = 0;
        public static int pingDisconnectCount = 5;
        public static int pingInterval = 3;

        static Dictionary<string, IUserListener> userFactories = new Dictionary<string, IUserListener>();
        static Dictionary<string, Dictionary<string, UserAgent>> userInstances = new Dictionary<string, Dictionary<string, UserAgent>>();

        /// <summary>
        /// Called once for each newly registered user, from RegisterUserInstance.
        /// </summary>
        public static Action<UserAgent> registerUser = (UserAgent user) =>
        {
        };

        public static UserAgent CreateUser(string serviceId, string subId)
        {
            if (session == null)
            {
                return null;
            }

            // An existing user for the same service and sub id is returned as is, so repeated
            // calls give the same instance.
            UserAgent user = GetUser(serviceId, subId);
            if (user == null)
            {
                user = new UserAgent();
                user.SetAccountId(GetSessionAgent().GetAccountId());
                user.SetServiceId(serviceId);
                user.SetSubId(subId);

                RegisterUserInstance(serviceId, subId, user);
            }

            return user;
        }

        internal static void RegisterUserInstance(string serviceId, string subId, UserAgent user)
        {
            // The inner dictionary for a service is created on first use.
            if (!userInstances.ContainsKey(serviceId))
            {
                userInstances.Add(serviceId, new Dictionary<string, UserAgent>());
            }
            // A duplicate sub id keeps the first user, and registerUser is not called again.
            if (!userInstances[serviceId].ContainsKey(subId))
            {
                userInstances[serviceId].Add(subId, user);

                registerUser(user);
            }
        }

        /// <summary>
        /// Copies the session's current account id into every registered user, for use after the
        /// account id changes.
        /// </summary>
        internal static void UpdateUserAccountID()
        {
            var accountID = GetSessionAgent().GetAccountId();

            foreach (var service in userInstances)
            {
                foreach (var user in service.Value)
                {
                    user.Value.SetAccountId(accountID);
                }
            }
        }

        internal static UserAgent GetUser(Base.Header header)
        {
            return GetUser(header.Service, header.Subid);
        }

        public static UserAgent GetUser(string serviceId, string subId)
        {
            if (!userInstances.ContainsKey(serviceId))
            {
                return null;
            }

            if (!userInstances[serviceId].ContainsKey(subId))
            {
                return null;
            }

            return userInstances[serviceId][subId];

        }

        /// <summary>
        /// Returns a new list, so adding to it or removing from it does not change the registry.
        /// </summary>
        public static List<UserAgent> GetUsers()
        {
            List<UserAgent> users = new List<UserAgent>();
            foreach (var service in userInstances)
            {
                foreach (var userInstance in service.Value)
                {
                    UserAgent user = userInstance.Value;
                    users.Add(user);
                }
            }
            return users;
        }

        internal static SessionAgent GetSessionAgent()
        {
            return session;
        }

        public static SessionAgent GetSession()
        {
            return session;
        }

        public static void Init()
        {
            Communicator.lvNetLogger += lvNetLogger;
            Communicator.logger += logger;
            Communicator.Init();
            session = new SessionAgent();
        }

        public static void CloseSocket()
        {
            // The stored authentication result is reset to False before the socket closes. If no
            // socket exists, only this reset happens.
            Communicator._authenciateResult = Base.ResultCode.False;
            if (Communicator.socket != null)
                Communicator.socket.Close();
        }

        public static void Update()
        {
            Communicator.Sender();
            Communicator.Receiver();
            Communicator.Dispatcher();
            Communicator.TimeoutCheck();// request timeout processing
            Communicator.SendPing();
        }
    }
}
