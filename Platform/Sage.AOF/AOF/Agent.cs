using System;
using System.Collections.Generic;
using System.Reflection;

namespace Sage.AOF
{
    /// <summary>
    /// A unit of work run on a working set.
    /// </summary>
    public interface IAgent : IDisposable
    {
        /// <summary>
        /// Runs the agent on the working set.
        /// </summary>
        void Activate(WorkingSet workingSet);
    }

    /// <summary>
    /// The base of the agents: <see cref="Activate"/> keeps the working set and calls <see cref="OnActivate"/>.
    /// </summary>
    public abstract class Agent : IAgent
    {
        /// <summary>The working set the agent was activated on.</summary>
        protected WorkingSet workingSet;

        /// <summary>
        /// Runs the agent on the working set.
        /// </summary>
        public void Activate(WorkingSet workingSet)
        {
            this.workingSet = workingSet;
            OnActivate();
        }

        /// <summary>
        /// Releases the agent's resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The agent's work.
        /// </summary>
        protected virtual void OnActivate()
        {
        }

        /// <summary>
        /// Releases the agent's resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>
    /// An agent that runs its child agents in the order they were added, on the same working set.
    /// </summary>
    public class CompositeAgent : Agent
    {
        private readonly List<IAgent> _agents = new List<IAgent>();

        /// <summary>The name of this composite (the id it was built for).</summary>
        public string InstanceName { get; set; }

        /// <summary>
        /// Adds a child agent after the ones already added.
        /// </summary>
        public void AddAgent(IAgent agent)
        {
            _agents.Add(agent);
        }

        /// <inheritdoc/>
        protected override void OnActivate()
        {
            foreach (IAgent agent in _agents)
            {
                agent.Activate(workingSet);
            }
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (IAgent agent in _agents)
                {
                    agent.Dispose();
                }

                _agents.Clear();
            }

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Gives agents by id.
    /// </summary>
    public interface IAgentFactory
    {
        /// <summary>
        /// The agent of the id, or null when the factory has none.
        /// </summary>
        IAgent GetAgent(string agentId);
    }

    /// <summary>
    /// Marks a class whose public methods, marked with <see cref="AgentIdAttribute"/>, build agents.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AgentFactoryAttribute : Attribute
    {
    }

    /// <summary>
    /// Names the agent id a factory method builds.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class AgentIdAttribute : Attribute
    {
        /// <summary>
        /// Creates the attribute for an agent id.
        /// </summary>
        public AgentIdAttribute(string agentId)
        {
            AgentId = agentId;
        }

        /// <summary>The agent id.</summary>
        public string AgentId { get; private set; }
    }

    /// <summary>
    /// The host's agent factory over part assemblies: finds the public method marked
    /// <see cref="AgentIdAttribute"/> with the id on a class marked <see cref="AgentFactoryAttribute"/>,
    /// creates that class and gives the method's agent.
    /// </summary>
    public class AgentFactory : IAgentFactory
    {
        private readonly Assembly[] _assemblies;

        /// <summary>
        /// Creates the factory over the assemblies.
        /// </summary>
        public AgentFactory(params Assembly[] assemblies)
        {
            _assemblies = assemblies;
        }

        /// <inheritdoc/>
        public IAgent GetAgent(string agentId)
        {
            foreach (Assembly assembly in _assemblies)
            {
                foreach (Type type in assembly.GetTypes())
                {
                    if (!type.IsDefined(typeof(AgentFactoryAttribute), false))
                    {
                        continue;
                    }

                    foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
                    {
                        foreach (AgentIdAttribute id in method.GetCustomAttributes(typeof(AgentIdAttribute), false))
                        {
                            if (id.AgentId == agentId)
                            {
                                object factory = method.IsStatic ? null : Activator.CreateInstance(type);
                                return (IAgent)method.Invoke(factory, null);
                            }
                        }
                    }
                }
            }

            return null;
        }
    }
}
