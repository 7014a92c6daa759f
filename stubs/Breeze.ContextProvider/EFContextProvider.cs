// Stand-in for Breeze.ContextProvider.EF6's EFContextProvider, which NuGet does not serve here:
// it serves the context's model as metadata and saves a Breeze client's save bundle through the
// context.
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Breeze.ContextProvider.EF6
{
    public class EFContextProvider<T> where T : DbContext, new()
    {
        public T Context { get; } = new T();

        /// <summary>
        /// The conceptual model of Context (its entity types, properties, keys and associations),
        /// taken from its EDMX and turned into JSON.
        /// </summary>
        public string Metadata()
        {
            var edmx = new XDocument();
            using (var writer = edmx.CreateWriter())
            {
                EdmxWriter.WriteEdmx(Context, writer);
            }
            var schema = edmx.Descendants().First(e => e.Name.LocalName == "Schema" && e.Parent.Name.LocalName == "ConceptualModels");
            return JsonConvert.SerializeXNode(schema);
        }

        /// <summary>
        /// Attaches each entity of the bundle to Context in the state its entityAspect names and
        /// saves them all in one Context.SaveChanges().
        /// </summary>
        public SaveResult SaveChanges(JObject saveBundle)
        {
            var objectContext = ((IObjectContextAdapter)Context).ObjectContext;
            var entities = new List<object>();
            var added = new List<Tuple<object, PropertyInfo, object>>();
            foreach (JObject item in saveBundle["entities"])
            {
                var aspect = item["entityAspect"];
                var type = FindType((string)aspect["entityTypeName"]);
                var entity = item.ToObject(type);
                var state = (EntityState)Enum.Parse(typeof(EntityState), (string)aspect["entityState"]);
                Context.Entry(entity).State = state;
                if (state == EntityState.Added)
                {
                    var keyName = objectContext.ObjectStateManager.GetObjectStateEntry(entity).EntitySet.ElementType.KeyMembers[0].Name;
                    var key = type.GetProperty(keyName);
                    added.Add(Tuple.Create(entity, key, key.GetValue(entity)));
                }
                entities.Add(entity);
            }
            Context.SaveChanges();
            var keyMappings = added.Select(a => new KeyMapping
            {
                EntityTypeName = a.Item1.GetType().FullName,
                TempValue = a.Item3,
                RealValue = a.Item2.GetValue(a.Item1)
            }).ToList();
            return new SaveResult { Entities = entities, KeyMappings = keyMappings };
        }

        // "Customer:#DORRERIA.Model" names the type DORRERIA.Model.Customer.
        private static Type FindType(string entityTypeName)
        {
            var parts = entityTypeName.Split(new[] { ":#" }, StringSplitOptions.None);
            var fullName = parts[1] + "." + parts[0];
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName)).First(t => t != null);
        }
    }
}
