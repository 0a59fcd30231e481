/*
 * Resolves an agent id to an agent by reflection over this assembly. Each type marked with
 * AgentFactoryAttribute is scanned for public methods whose AgentIdAttribute matches the id, and
 * the matching method is called on a new instance of that type. Returns null when nothing matches.
 */
using System;
using System.Reflection;
using Sage.AOF;

namespace Sage.Business.ELNETIA.ProjectManagement
{
	/// <summary>
	/// Creates agents by looking up agent ids on the agent factories in this assembly.
	/// </summary>
    public class PJAgentFactory : IAgentFactory
	{
		public PJAgentFactory()
		{
		}

        #region IAgentFactory Members

        public Sage.AOF.IAgent GetAgent(string agentId)
        {
            IAgent myAgent = null;
            Assembly asm = Assembly.GetExecutingAssembly();
            Type[] types = asm.GetTypes();
            foreach (Type agentType in types)
            {
                foreach (object atts in agentType.GetCustomAttributes(true))
                {
                    if (atts is AgentFactoryAttribute)
                    {
                        MethodInfo[] memInfos = agentType.GetMethods();
                
                        foreach (MethodInfo memInfo in memInfos)
                        {
                            foreach (object attsInfo in memInfo.GetCustomAttributes(true))
                            {
                                if (attsInfo is AgentIdAttribute && agentId == ((AgentIdAttribute)attsInfo).AgentId)
                                {
                                    // CreateInstance needs a public parameterless constructor; if
                                    // it returns null, this method is skipped.
                                    object oAgentFactory = asm.CreateInstance(agentType.FullName);
                                    if (oAgentFactory != null)
                                    {
                                        // Invoke passes no arguments, so factory methods must take
                                        // none.
                                        myAgent = (IAgent)(memInfo.Invoke(oAgentFactory, null));
                                        // This only leaves the attribute loop, so scanning goes on
                                        // and a later match would replace myAgent.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return myAgent;
        }

        #endregion

    }
}
