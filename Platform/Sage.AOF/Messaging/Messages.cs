using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Sage.Messaging
{
    /// <summary>
    /// A receiver of messages that answers each with a response's XML.
    /// </summary>
    public interface IMessageTargetWithReturn
    {
        /// <summary>
        /// Handles a message and gives the response XML.
        /// </summary>
        string ReceiveMessage(string xmlTypeDescriptor, object argument);
    }

    /// <summary>
    /// The XML that names a message: <c>&lt;MessageTypeDescriptor MessageId='..'&gt;..&lt;/MessageTypeDescriptor&gt;</c>.
    /// </summary>
    public class MessageTypeDescriptor
    {
        /// <summary>
        /// Creates an empty descriptor; set <see cref="Xml"/> before sending.
        /// </summary>
        public MessageTypeDescriptor()
        {
        }

        /// <summary>
        /// Creates the descriptor of a message id.
        /// </summary>
        public MessageTypeDescriptor(string messageId)
        {
            Xml = "<MessageTypeDescriptor MessageId='" + System.Security.SecurityElement.Escape(messageId) + "'/>";
        }

        /// <summary>
        /// The descriptor's XML.
        /// </summary>
        public string Xml { get; set; }

        /// <summary>
        /// Reads the message id of a descriptor's XML.
        /// </summary>
        internal static string GetMessageId(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            return document.DocumentElement.GetAttribute("MessageId");
        }
    }

    /// <summary>
    /// One value a target gives back with a success.
    /// </summary>
    public class ReturnParam
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        public ReturnParam(string name, string value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>The name.</summary>
        public string Name { get; private set; }

        /// <summary>The value.</summary>
        public string Value { get; private set; }
    }

    /// <summary>
    /// The values a success response carries.
    /// </summary>
    public class ReturnParamCollection
    {
        private readonly List<ReturnParam> _items = new List<ReturnParam>();

        /// <summary>The number of values.</summary>
        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>Gives the value at an index.</summary>
        public ReturnParam Item(int index)
        {
            return _items[index];
        }

        /// <summary>Adds a value.</summary>
        public void Add(string name, string value)
        {
            _items.Add(new ReturnParam(name, value));
        }
    }

    /// <summary>
    /// A response of a target: <c>&lt;MessageResponse Type='Success|Error' ..&gt;</c>.
    /// </summary>
    public abstract class MessageResponse
    {
        /// <summary>The response's XML.</summary>
        public abstract string Xml { get; }
    }

    /// <summary>
    /// A target's success, with the values it gives back.
    /// </summary>
    public class SuccessResponse : MessageResponse
    {
        private readonly ReturnParamCollection _returnParams = new ReturnParamCollection();

        /// <summary>
        /// Creates the success response to a message id.
        /// </summary>
        public SuccessResponse(string messageId)
        {
            MessageId = messageId;
        }

        /// <summary>The message id answered.</summary>
        public string MessageId { get; private set; }

        /// <summary>The values given back.</summary>
        public ReturnParamCollection ReturnParams
        {
            get { return _returnParams; }
        }

        /// <inheritdoc/>
        public override string Xml
        {
            get
            {
                StringBuilder xml = new StringBuilder("<MessageResponse Type='Success' MessageId='" + Escape(MessageId) + "'>");
                if (_returnParams.Count > 0)
                {
                    xml.Append("<ReturnParams>");
                    for (int i = 0; i < _returnParams.Count; i++)
                    {
                        xml.Append("<Param Name='" + Escape(_returnParams.Item(i).Name) + "' Value='" + Escape(_returnParams.Item(i).Value) + "'/>");
                    }

                    xml.Append("</ReturnParams>");
                }

                return xml.Append("</MessageResponse>").ToString();
            }
        }

        internal static SuccessResponse Parse(XmlElement element)
        {
            SuccessResponse response = new SuccessResponse(element.GetAttribute("MessageId"));
            foreach (XmlElement param in element.SelectNodes("ReturnParams/Param"))
            {
                response.ReturnParams.Add(param.GetAttribute("Name"), param.GetAttribute("Value"));
            }

            return response;
        }

        internal static string Escape(string text)
        {
            return System.Security.SecurityElement.Escape(text ?? string.Empty);
        }
    }

    /// <summary>
    /// A target's refusal or failure.
    /// </summary>
    public class ErrorResponse : MessageResponse
    {
        /// <summary>
        /// Creates an error response without a message.
        /// </summary>
        public ErrorResponse()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// Creates an error response with a message.
        /// </summary>
        public ErrorResponse(string message)
        {
            Message = message;
        }

        /// <summary>The error's message.</summary>
        public string Message { get; private set; }

        /// <inheritdoc/>
        public override string Xml
        {
            get { return "<MessageResponse Type='Error' Message='" + SuccessResponse.Escape(Message) + "'/>"; }
        }
    }

    /// <summary>
    /// The responses of every target a message reached, read from the XML a board gives back.
    /// </summary>
    public class MessageResponseCollection
    {
        private readonly List<SuccessResponse> _successes = new List<SuccessResponse>();
        private readonly List<string> _errors = new List<string>();

        /// <summary>
        /// Reads the responses from <c>&lt;MessageResponses&gt;</c> (or a single <c>&lt;MessageResponse&gt;</c>).
        /// </summary>
        public MessageResponseCollection(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return;
            }

            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            foreach (XmlElement element in document.SelectNodes("//MessageResponse"))
            {
                if (element.GetAttribute("Type") == "Error")
                {
                    _errors.Add(element.GetAttribute("Message"));
                }
                else
                {
                    _successes.Add(SuccessResponse.Parse(element));
                }
            }
        }

        /// <summary>The number of successes.</summary>
        public int SuccessCount
        {
            get { return _successes.Count; }
        }

        /// <summary>The successes.</summary>
        public IList<SuccessResponse> Successes
        {
            get { return _successes; }
        }

        /// <summary>
        /// Throws <see cref="MessageResponseException"/> when any target answered with an error.
        /// </summary>
        public void ThrowExceptionIfErrorExists()
        {
            if (_errors.Count > 0)
            {
                throw new MessageResponseException(string.Join(Environment.NewLine, _errors.ToArray()));
            }
        }
    }

    /// <summary>
    /// Thrown when a message was answered with an error.
    /// </summary>
    public class MessageResponseException : Exception
    {
        /// <summary>Creates the exception.</summary>
        public MessageResponseException(string message)
            : base(string.IsNullOrEmpty(message) ? "The message was answered with an error." : message)
        {
        }
    }
}
