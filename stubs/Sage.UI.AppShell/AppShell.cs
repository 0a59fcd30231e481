// Stand-in for the desktop shell's task policy host (Sage.UI.AppShell): the shell holds its data (DataFolder,
// UserID, Password), initializes each task policy, records whether each is on (ApplyTaskPolicy) and tells the
// running policies of a company change with the local message DATA_FOLDER_CHANGED.
using System;
using System.Collections.Generic;
using Sage.Messaging;

namespace Sage.UI.AppShell
{
    /// <summary>The desktop shell as a task policy sees it.</summary>
    public interface IAppShell
    {
        /// <summary>Whether the shell holds a value under the key.</summary>
        bool ContainsData(string key);

        /// <summary>The shell's value under the key.</summary>
        string GetData(string key);

        /// <summary>Turns the policy's tasks on or off by the policy's current value.</summary>
        void ApplyTaskPolicy(BasicPolicy policy);
    }

    /// <summary>A task policy: tells the shell whether the tasks it governs are on.</summary>
    public abstract class BasicPolicy
    {
        private IAppShell _appShell;

        /// <summary>Initializes the policy in the shell that loaded it.</summary>
        public virtual void DoInitialize(IAppShell appshell)
        {
            _appShell = appshell;
        }

        /// <summary>Whether the policy is on.</summary>
        protected internal abstract bool PolicyValue();

        /// <summary>The text that tells the user what the policy being on or off means.</summary>
        public abstract string GetPolicyDescription(bool turnOn);

        /// <summary>Whether the shell holds a value under the key.</summary>
        protected bool AppShellContainsData(string key)
        {
            return _appShell.ContainsData(key);
        }

        /// <summary>The shell's value under the key.</summary>
        protected string AppShellData(string key)
        {
            return _appShell.GetData(key);
        }

        /// <summary>Asks the shell to turn the tasks on or off by the policy's value now.</summary>
        protected void ApplyTaskPolicy()
        {
            _appShell.ApplyTaskPolicy(this);
        }
    }

    /// <summary>Sends the program's local messages to handlers registered by method name.</summary>
    public static class LocalMessageDispatcher
    {
        /// <summary>
        /// Registers the target's method <c>void Name(string xmlTypeDescriptor, object argument)</c> (public or not)
        /// as a handler of the message type on the program's local message board.
        /// </summary>
        public static void RegisterMessageTargetDelegate(string messageType, object target, string methodName)
        {
            SystemMessageBoardFactory.LocalMessageBoardTargetCache.AddRunningTarget(messageType, new MethodTarget(messageType, target, methodName));
        }

        private sealed class MethodTarget : IMessageTargetWithReturn
        {
            private readonly string _messageType;
            private readonly Action<string, object> _handler;

            public MethodTarget(string messageType, object target, string methodName)
            {
                _messageType = messageType;
                _handler = (Action<string, object>)Delegate.CreateDelegate(typeof(Action<string, object>), target, methodName, false, true);
            }

            public string ReceiveMessage(string xmlTypeDescriptor, object argument)
            {
                _handler(xmlTypeDescriptor, argument);
                return new SuccessResponse(_messageType).Xml;
            }
        }
    }

    /// <summary>The shell: its data and the state of the task policies it loaded.</summary>
    public class AppShell : IAppShell
    {
        /// <summary>The message the shell sends when the company's data folder changes.</summary>
        public const string DataFolderChanged = "DATA_FOLDER_CHANGED";

        private readonly Dictionary<string, string> _data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<BasicPolicy, bool> _policies = new Dictionary<BasicPolicy, bool>();

        /// <summary>Sets the shell's value under the key (DataFolder, UserID, Password).</summary>
        public void SetData(string key, string value)
        {
            _data[key] = value;
        }

        /// <inheritdoc/>
        public bool ContainsData(string key)
        {
            return _data.ContainsKey(key);
        }

        /// <inheritdoc/>
        public string GetData(string key)
        {
            return _data[key];
        }

        /// <summary>Loads a task policy: initializes it and applies it.</summary>
        public void AddPolicy(BasicPolicy policy)
        {
            policy.DoInitialize(this);
            ApplyTaskPolicy(policy);
        }

        /// <inheritdoc/>
        public void ApplyTaskPolicy(BasicPolicy policy)
        {
            _policies[policy] = policy.PolicyValue();
        }

        /// <summary>Whether the policy's tasks are on, as last applied.</summary>
        public bool IsOn(BasicPolicy policy)
        {
            return _policies[policy];
        }

        /// <summary>Opens another company: sets DataFolder and sends DATA_FOLDER_CHANGED to the running policies.</summary>
        public void ChangeDataFolder(string dataFolder)
        {
            SetData("DataFolder", dataFolder);
            SystemMessageBoardFactory.LocalMessageBoardChannel.SendMessage(new MessageTypeDescriptor(DataFolderChanged).Xml, dataFolder);
        }
    }
}
