/*
 * Checks that an agent factory scans an assembly for a class marked as an agent factory and calls
 * the method whose agent id matches the request. It also checks that the composite agent returned
 * runs its child agents in the order they were added, all sharing one working set. An id with no
 * matching method gives null.
 */
using System.Collections.Generic;
using Sage.AOF;
using Xunit;

namespace Platform.Tests
{
    public class AgentTests
    {
        [Fact]
        public void AgentFactory_FindsTheMethodOfTheId_AndTheCompositeRunsItsAgentsInOrder()
        {
            // Scans this test assembly, which is where StepsFactory is found.
            IAgent agent = new AgentFactory(typeof(AgentTests).Assembly).GetAgent("Steps");
            WorkingSet workingSet = new WorkingSet();

            agent.Activate(workingSet);

            Assert.Equal("Steps", ((CompositeAgent)agent).InstanceName);
            // The list is state shared through the working set, so its order is the order in which
            // the children were activated.
            Assert.Equal(new[] { "first", "second", "third" }, (List<string>)workingSet.GetValue("Order"));
            Assert.Null(new AgentFactory(typeof(AgentTests).Assembly).GetAgent("NoSuchAgent"));
        }

        [AgentFactory]
        public class StepsFactory
        {
            /// <summary>
            /// The id that GetAgent matches against.
            /// </summary>
            [AgentId("Steps")]
            public IAgent GetSteps()
            {
                CompositeAgent composite = new CompositeAgent { InstanceName = "Steps" };
                composite.AddAgent(new StepAgent("first"));
                composite.AddAgent(new StepAgent("second"));
                composite.AddAgent(new StepAgent("third"));
                return composite;
            }
        }

        /// <summary>
        /// Appends its name to the "Order" list in the working set.
        /// </summary>
        private class StepAgent : Agent
        {
            private readonly string _name;

            public StepAgent(string name)
            {
                _name = name;
            }

            protected override void OnActivate()
            {
                // The first step to activate creates the list and later steps reuse it, so the
                // list ends up holding all three names in activation order.
                if (!workingSet.Contains("Order"))
                {
                    workingSet.SetValue("Order", new List<string>());
                }

                ((List<string>)workingSet.GetValue("Order")).Add(_name);
            }
        }
    }
}
