using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sage.Data.ELNETIA;
using Unity;
using VelreLor.AccountingServiceConfiguration;

namespace Start
{
    /// <summary>
    /// Part 014: the accounting services, reached as their web host reaches them.
    /// </summary>
    public static class AccountingServicesCommands
    {
        /// <summary>
        /// Builds the services container of the session's company and user, resolves the interface, calls the
        /// method with the arguments (one JSON value each; a text that is not JSON is taken as a string) and
        /// prints the result as JSON.
        /// </summary>
        [Command("api", "<Interface>.<Method> [json args]")]
        public static int Api(string[] args)
        {
            if (args.Length == 0 || args[0].IndexOf('.') <= 0)
            {
                throw new ArgumentException("Usage: api <Interface>.<Method> [json args]");
            }

            string interfaceName = args[0].Substring(0, args[0].LastIndexOf('.'));
            string methodName = args[0].Substring(args[0].LastIndexOf('.') + 1);
            IUnityContainer container = ServiceHost.CreateContainer(ELNETIASessionFactory.GetELNETIASession());
            Type contract = new[] { typeof(ServiceConfiguration).Assembly }
                .Concat(typeof(ServiceConfiguration).Assembly.GetReferencedAssemblies().Select(Assembly.Load))
                .SelectMany(a => a.GetExportedTypes())
                .FirstOrDefault(t => t.IsInterface && (t.Name == interfaceName || t.FullName == interfaceName));
            if (contract == null)
            {
                throw new ArgumentException("No service interface " + interfaceName);
            }

            MethodInfo method = new[] { contract }.Concat(contract.GetInterfaces()).SelectMany(t => t.GetMethods())
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length - 1);
            if (method == null)
            {
                throw new ArgumentException(interfaceName + " has no method " + methodName + " taking " + (args.Length - 1) + " arguments");
            }

            object service = container.Resolve(contract);
            object[] values = method.GetParameters().Select((p, i) => ToArgument(args[i + 1], p.ParameterType)).ToArray();
            object result;
            try
            {
                result = method.Invoke(service, values);
                if (result is Task)
                {
                    ((Task)result).GetAwaiter().GetResult();
                    PropertyInfo taskResult = result.GetType().GetProperty("Result");
                    result = method.ReturnType.IsGenericType ? taskResult.GetValue(result, null) : null;
                }
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }

            Console.WriteLine(JsonConvert.SerializeObject(result, Formatting.Indented, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore }));
            return 0;
        }

        private static object ToArgument(string text, Type type)
        {
            JToken token;
            try
            {
                token = JToken.Parse(text);
            }
            catch (JsonReaderException)
            {
                token = new JValue(text);
            }

            return token.ToObject(type);
        }
    }
}
