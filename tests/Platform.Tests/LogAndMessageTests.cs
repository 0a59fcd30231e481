/*
 * Checks that log entries land in the logged-on company's log file and that message board messages
 * reach only the running targets registered under their type id, with the targets' success or
 * error responses read back. EchoTarget records what it receives and answers with either an error
 * or a success carrying the argument. Each test makes a Company first for its logon.
 */
using System;
using System.Data;
using Sage.AOF;
using Sage.Logging;
using Sage.Messaging;
using Xunit;

namespace Platform.Tests
{
    public class LogAndMessageTests
    {
        [Fact]
        public void LogEntry_Create_AppendsTheEntryToTheCompanysLog()
        {
            Company company = new Company();
            // Neither entry sets User, yet the log is expected to hold "tester", the user Company
            // logged on with.
            new LogEntry { LogType = LogType.Audit, Severity = LogSeverity.Information, Task = "Field Reports", Message = "first" }.Create();
            new LogEntry { LogType = LogType.Runtime, Severity = LogSeverity.Warning, Task = "Move Jobs", Message = "second", Details = "why" }.Create();

            DataSet log = new DataSet();
            log.ReadXml(LogEntry.GetLogFilePath(company.Folder));

            DataTable entries = log.Tables[LogEntry.TableName];
            Assert.Equal(2, entries.Rows.Count);
            // Entries are stored in creation order, so row 1 is the second entry, with its
            // details.
            Assert.Equal(new object[] { "tester", "Runtime", "Warning", "Move Jobs", "second", "why" },
                new[] { entries.Rows[1]["User"], entries.Rows[1]["LogType"], entries.Rows[1]["Severity"], entries.Rows[1]["Task"], entries.Rows[1]["Message"], entries.Rows[1]["Details"] });
        }

        [Fact]
        public void SendMessage_ReachesTheRunningTargetsOfItsId_AndReadsTheirResponses()
        {
            // The Company is made only for its logon; the instance itself is not used.
            new Company();
            TaskSession task = new TaskSession();
            IMessageBoard board = task.MessageBoard(WorkingSetScope.Task);
            EchoTarget target = new EchoTarget();
            board.TargetCache.AddRunningTarget(Sage.AOF.Constants.IsDirty, target);
            // The second target sits under another id, so it must not receive the message.
            board.TargetCache.AddRunningTarget("Other", new EchoTarget());

            MessageResponseCollection responses = new MessageResponseCollection(board.SendMessage(new MessageTypeDescriptor(Sage.AOF.Constants.IsDirty).Xml, "notes"));

            // One success shows only the target under IsDirty answered.
            Assert.Equal(1, responses.SuccessCount);
            // EchoTarget returns its argument as the first return parameter.
            Assert.Equal("notes", responses.Successes[0].ReturnParams.Item(0).Value);
            Assert.Equal("notes", target.Argument);
        }

        [Fact]
        public void Warnings_GoToTheProgramsRunningTargets_AndAnErrorResponseThrows()
        {
            new Company();
            TaskSession task = new TaskSession();
            EchoTarget warnings = new EchoTarget { Fail = true };
            // This cache is shared by the whole program, so the finally block removes the target
            // to keep it out of later tests.
            SystemMessageBoardFactory.LocalMessageBoardTargetCache.AddRunningTarget("Warning", warnings);
            try
            {
                task.SendWarning(new InvalidOperationException("cost code missing"));
                string reply = task.MessageBoard().SendMessage(new MessageTypeDescriptor("Warning").Xml, null);

                // FirstArgument keeps the exception from SendWarning; the later send with a null
                // argument does not overwrite it.
                Assert.Equal("cost code missing", ((Exception)warnings.FirstArgument).Message);
                // Fail makes the target answer with an ErrorResponse, which makes this call throw.
                Assert.Throws<MessageResponseException>(() => new MessageResponseCollection(reply).ThrowExceptionIfErrorExists());
            }
            finally
            {
                SystemMessageBoardFactory.LocalMessageBoardTargetCache.RemoveRunningTarget("Warning", warnings);
            }
        }

        private class EchoTarget : IMessageTargetWithReturn
        {
            public bool Fail { get; set; }

            public object FirstArgument { get; private set; }

            public object Argument { get; private set; }

            public string ReceiveMessage(string xmlTypeDescriptor, object argument)
            {
                // Only the first argument ever received is kept here; Argument below tracks the
                // latest.
                if (FirstArgument == null)
                {
                    FirstArgument = argument;
                }

                Argument = argument;
                if (Fail)
                {
                    return new ErrorResponse().Xml;
                }

                SuccessResponse response = new SuccessResponse("Echo");
                response.ReturnParams.Add("Argument", Convert.ToString(argument));
                return response.Xml;
            }
        }
    }
}
