using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sage.Data.ELNETIA;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServiceConfiguration;

namespace Start
{
    /// <summary>
    /// Part 014: the accounting services, reached as their web host reaches them.
    /// </summary>
    public static class AccountingServicesCommands
    {
        /// <summary>
        /// Builds the services container of the session's company and user, resolves the interface (by a name after @), calls the
        /// method with the arguments (one JSON value each; a text that is not JSON is taken as a string) and
        /// prints the result as JSON. Calls joined by --then run in turn on the same services, as the host holds them.
        /// </summary>
        [Command("api", "<Interface>[@name].<Method> [json args] [--then <Interface>[@name].<Method> [json args]]...")]
        public static int Api(string[] args)
        {
            IUnityContainer container = ServiceHost.CreateContainer(ELNETIASessionFactory.GetELNETIASession());
            var services = new Dictionary<string, object>();
            int start = 0;
            for (int i = 0; i <= args.Length; i++)
            {
                if (i == args.Length || args[i] == "--then")
                {
                    Call(args.Skip(start).Take(i - start).ToArray(), container, services);
                    start = i + 1;
                }
            }

            return 0;
        }

        // Calls one method of a service, resolved once a run.
        private static void Call(string[] args, IUnityContainer container, Dictionary<string, object> services)
        {
            if (args.Length == 0 || args[0].IndexOf('.') <= 0)
            {
                throw new ArgumentException("Usage: api <Interface>[@name].<Method> [json args]");
            }

            string interfaceName = args[0].Substring(0, args[0].LastIndexOf('.'));
            string registration = interfaceName.Contains("@") ? interfaceName.Substring(interfaceName.IndexOf('@') + 1) : null;
            interfaceName = registration == null ? interfaceName : interfaceName.Substring(0, interfaceName.IndexOf('@'));
            string methodName = args[0].Substring(args[0].LastIndexOf('.') + 1);
            Type contract = new[] { typeof(ServiceConfiguration).Assembly }
                .Concat(typeof(ServiceConfiguration).Assembly.GetReferencedAssemblies().Select(Assembly.Load))
                .SelectMany(a => a.GetExportedTypes())
                .FirstOrDefault(t => t.IsInterface && (t.Name == interfaceName || t.FullName == interfaceName));
            if (contract == null)
            {
                throw new ArgumentException("No service interface " + interfaceName);
            }

            // The first method of that name whose parameters take the arguments given.
            MethodInfo method = null;
            object[] values = null;
            foreach (MethodInfo candidate in new[] { contract }.Concat(contract.GetInterfaces()).SelectMany(t => t.GetMethods())
                .Where(m => m.Name == methodName && m.GetParameters().Length == args.Length - 1))
            {
                try
                {
                    values = candidate.GetParameters().Select((p, i) => ToArgument(args[i + 1], p.ParameterType, container)).ToArray();
                    method = candidate;
                    break;
                }
                catch (Exception e) when (e is JsonException || e is ArgumentException || e is FormatException || e is InvalidCastException)
                {
                }
            }

            if (method == null)
            {
                throw new ArgumentException(interfaceName + " has no method " + methodName + " taking these " + (args.Length - 1) + " arguments");
            }

            object service;
            if (!services.TryGetValue(contract.FullName + "@" + registration, out service))
            {
                service = services[contract.FullName + "@" + registration] = container.Resolve(contract, registration);
            }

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

            // A method with ref or out arguments gives them beside its result.
            var settings = new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore, Converters = { new Newtonsoft.Json.Converters.StringEnumConverter() } };
            ParameterInfo[] byRef = method.GetParameters().Where(p => p.ParameterType.IsByRef).ToArray();
            if (byRef.Length > 0)
            {
                var all = new JObject { ["Result"] = result == null ? JValue.CreateNull() : JToken.FromObject(result, JsonSerializer.Create(settings)) };
                foreach (ParameterInfo parameter in byRef)
                {
                    object value = values[parameter.Position];
                    all[parameter.Name] = value == null ? JValue.CreateNull() : JToken.FromObject(value, JsonSerializer.Create(settings));
                }

                result = all;
            }

            Console.WriteLine(JsonConvert.SerializeObject(result, Formatting.Indented, settings));
        }

        // A service the host hands in (an interface given as null) comes from the container.
        private static object ToArgument(string text, Type type, IUnityContainer container)
        {
            if (type.IsInterface && text == "null")
            {
                return container.Resolve(type);
            }

            JToken token;
            try
            {
                token = JToken.Parse(text);
            }
            catch (JsonReaderException)
            {
                token = new JValue(text);
            }

            return token.ToObject(type.IsByRef ? type.GetElementType() : type, JsonSerializer.Create(new JsonSerializerSettings { Converters = { new CustomFieldsConverter() } }));
        }

        /// <summary>
        /// Reads a record's custom fields as printed, {"PrimaryKey":{column:value},"Fields":{name:value}}: each field is built on the
        /// custom fields it belongs to, from its value or from an object of its members.
        /// </summary>
        private sealed class CustomFieldsConverter : JsonConverter
        {
            public override bool CanWrite => false;

            public override bool CanConvert(Type objectType)
            {
                return objectType == typeof(CustomFields);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                JObject json = JObject.Load(reader);
                var customFields = new CustomFields { PrimaryKey = json["PrimaryKey"]?.ToObject<Dictionary<string, object>>() };
                foreach (JProperty property in ((JObject)json["Fields"] ?? new JObject()).Properties())
                {
                    var field = new CustomFields.CustomFieldData(customFields) { FieldName = property.Name };
                    if (property.Value is JObject)
                    {
                        serializer.Populate(property.Value.CreateReader(), field);
                    }
                    else
                    {
                        field.CurrentValue = ((JValue)property.Value).Value;
                    }

                    customFields.Fields[property.Name] = field;
                }

                return customFields;
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }
    }
}
