// Stand-in for the estimating program's message agent, which runs in the program that sends it a message (the
// message board's routing catalog, MessageRoutes.xml, names it). A request of project management (PAYAPP_TO_EST,
// its body <EstimateRequest>..<MessageTargetId>id</MessageTargetId></EstimateRequest>) is handed to the estimating
// window as the file <inbox>/<id>.request; when the window answers with <inbox>/<id>.reply, the agent sends
// ESTIMATE_TO_JC_DATA with the id on the sender's message board.
using System;
using System.IO;
using System.Threading;
using System.Xml;
using Sage.Messaging;

namespace PEWin
{
    /// <summary>
    /// Takes project management's requests to the estimating window and brings back its answers.
    /// </summary>
    public class EstimatingMessageAgent : IMessageTargetWithReturn
    {
        /// <summary>The message of project management's requests.</summary>
        public const string RequestMessageId = "PAYAPP_TO_EST";

        /// <summary>The message the answer is sent with.</summary>
        public const string AnswerMessageId = "ESTIMATE_TO_JC_DATA";

        /// <summary>The folder the requests and answers are passed in.</summary>
        public static string Inbox
        {
            get
            {
                string folder = Path.Combine(Path.Combine(Path.GetTempPath(), "Estimating"), "inbox");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>Hands a request to the estimating window and waits (in the background) for its answer.</summary>
        public string ReceiveMessage(string xmlTypeDescriptor, object argument)
        {
            XmlDocument request = new XmlDocument();
            request.LoadXml((string)argument);
            string id = request.SelectSingleNode("//MessageTargetId").InnerText;
            File.WriteAllText(Path.Combine(Inbox, id + ".request"), request.OuterXml);
            Thread waiter = new Thread(() => WaitForAnswer(id)) { IsBackground = true };
            waiter.Start();
            return new SuccessResponse(RequestMessageId).Xml;
        }

        private static void WaitForAnswer(string id)
        {
            string answer = Path.Combine(Inbox, id + ".reply");
            while (!File.Exists(answer))
            {
                Thread.Sleep(200);
            }

            File.Delete(answer);
            SystemMessageBoardFactory.LocalMessageBoardChannel.SendMessage(new MessageTypeDescriptor(AnswerMessageId).Xml, id);
        }
    }
}
