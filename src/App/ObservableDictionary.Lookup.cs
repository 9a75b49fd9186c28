using System.Collections.Generic;

namespace App
{
    internal sealed partial class ObservableDictionary
    {
        public bool TryGetValue(string name, out string value)
        {
            if (this.store != null)
            {
                foreach (IDualTextPair pair in this.store)
                {
                    if (string.CompareOrdinal(pair.FirstText, name) == 0)
                    {
                        value = pair.SecondText;
                        return true;
                    }
                }

                value = null;
                return false;
            }

            KeyValueEntry entry = this.entries.Find(_ => _.Name == name);
            value = entry == null ? null : entry.Value;
            return entry != null;
        }
    }
}
