using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace Sage.Messaging
{
    /// <summary>
    /// Sends messages to the targets that handle their message id.
    /// </summary>
    public interface IMessageBoard
    {
        /// <summary>The running targets of this board.</summary>
        MessageTargetCache TargetCache { get; }

        /// <summary>The catalog of targets the board starts when no running target handles a message.</summary>
        RoutingCatalogPersist RoutingCatalogPersist { get; }

        /// <summary>
        /// Sends a message to every target of its id and gives their responses as <c>&lt;MessageResponses&gt;</c> XML.
        /// </summary>
        string SendMessage(string xmlTypeDescriptor, object argument);
    }

    /// <summary>
    /// The running targets, by message id.
    /// </summary>
    public class MessageTargetCache
    {
        private readonly Dictionary<string, List<object>> _targets = new Dictionary<string, List<object>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Adds a running target for a message id.
        /// </summary>
        public void AddRunningTarget(string messageId, object target)
        {
            lock (_targets)
            {
                List<object> list;
                if (!_targets.TryGetValue(messageId, out list))
                {
                    list = new List<object>();
                    _targets.Add(messageId, list);
                }

                if (!list.Contains(target))
                {
                    list.Add(target);
                }
            }
        }

        /// <summary>
        /// Removes a running target of a message id.
        /// </summary>
        public void RemoveRunningTarget(string messageId, object target)
        {
            lock (_targets)
            {
                List<object> list;
                if (_targets.TryGetValue(messageId, out list))
                {
                    list.Remove(target);
                }
            }
        }

        internal List<object> GetTargets(string messageId)
        {
            lock (_targets)
            {
                List<object> list;
                return _targets.TryGetValue(messageId, out list) ? new List<object>(list) : new List<object>();
            }
        }
    }

    /// <summary>
    /// The routing catalog: which target class (assembly and type) handles a message id.
    /// The file reads <c>&lt;RoutingCatalog&gt;&lt;Route MessageId='..' Assembly='file.dll' Type='Ns.Type'/&gt;&lt;/RoutingCatalog&gt;</c>;
    /// an assembly path is taken relative to the catalog's folder.
    /// </summary>
    public class RoutingCatalogPersist
    {
        private readonly Dictionary<string, KeyValuePair<string, string>> _routes = new Dictionary<string, KeyValuePair<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Loads the routes of a catalog file.
        /// </summary>
        public void LoadFrom(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            foreach (XmlElement route in document.SelectNodes("//Route"))
            {
                string assembly = Path.Combine(folder, route.GetAttribute("Assembly"));
                _routes[route.GetAttribute("MessageId")] = new KeyValuePair<string, string>(assembly, route.GetAttribute("Type"));
            }
        }

        internal object CreateTarget(string messageId)
        {
            KeyValuePair<string, string> route;
            if (!_routes.TryGetValue(messageId, out route))
            {
                return null;
            }

            Type type = Assembly.LoadFrom(route.Key).GetType(route.Value, true);
            return Activator.CreateInstance(type);
        }
    }

    /// <summary>
    /// A message board: its own running targets first, then the program's running targets, then its routing catalog.
    /// </summary>
    public class MessageBoard : IMessageBoard
    {
        private readonly MessageTargetCache _targetCache;
        private readonly MessageTargetCache _parentCache;
        private readonly RoutingCatalogPersist _routingCatalog = new RoutingCatalogPersist();

        /// <summary>
        /// Creates a board over its own targets that also reaches the targets of a parent cache (may be null).
        /// </summary>
        public MessageBoard(MessageTargetCache targetCache, MessageTargetCache parentCache)
        {
            _targetCache = targetCache;
            _parentCache = parentCache;
        }

        /// <inheritdoc/>
        public MessageTargetCache TargetCache
        {
            get { return _targetCache; }
        }

        /// <inheritdoc/>
        public RoutingCatalogPersist RoutingCatalogPersist
        {
            get { return _routingCatalog; }
        }

        /// <inheritdoc/>
        public string SendMessage(string xmlTypeDescriptor, object argument)
        {
            string messageId = MessageTypeDescriptor.GetMessageId(xmlTypeDescriptor);
            List<object> targets = _targetCache.GetTargets(messageId);
            if (_parentCache != null && _parentCache != _targetCache)
            {
                targets.AddRange(_parentCache.GetTargets(messageId));
            }

            if (targets.Count == 0)
            {
                object started = _routingCatalog.CreateTarget(messageId);
                if (started != null)
                {
                    targets.Add(started);
                }
            }

            StringBuilder responses = new StringBuilder("<MessageResponses>");
            foreach (object target in targets)
            {
                IMessageTargetWithReturn receiver = target as IMessageTargetWithReturn;
                if (receiver == null)
                {
                    continue;
                }

                string response;
                try
                {
                    response = receiver.ReceiveMessage(xmlTypeDescriptor, argument);
                }
                catch (Exception ex)
                {
                    response = new ErrorResponse(ex.Message).Xml;
                }

                responses.Append(response);
            }

            return responses.Append("</MessageResponses>").ToString();
        }
    }

    /// <summary>
    /// The program-wide message board and its running targets.
    /// </summary>
    public static class SystemMessageBoardFactory
    {
        private static readonly MessageTargetCache _localTargetCache = new MessageTargetCache();
        private static readonly MessageBoard _localChannel = new MessageBoard(_localTargetCache, null);

        /// <summary>The targets running in this program.</summary>
        public static MessageTargetCache LocalMessageBoardTargetCache
        {
            get { return _localTargetCache; }
        }

        /// <summary>The board that reaches the targets running in this program.</summary>
        public static IMessageBoard LocalMessageBoardChannel
        {
            get { return _localChannel; }
        }
    }
}
