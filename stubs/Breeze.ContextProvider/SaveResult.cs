// Stand-in for Breeze.ContextProvider's SaveResult, which NuGet does not serve here: what a save
// returns to the Breeze client.
using System.Collections.Generic;

namespace Breeze.ContextProvider
{
    public class SaveResult
    {
        /// <summary>The entities that were saved, with the keys the database gave.</summary>
        public List<object> Entities { get; set; }
        /// <summary>For each added entity, the key the client sent and the key the database gave.</summary>
        public List<KeyMapping> KeyMappings { get; set; }
    }

    public class KeyMapping
    {
        public string EntityTypeName { get; set; }
        public object TempValue { get; set; }
        public object RealValue { get; set; }
    }
}
