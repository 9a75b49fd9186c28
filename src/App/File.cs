/*
 * Carries a name, description, integer code and enabled flag as event data; each value is set by
 * the constructor and can later be read or overwritten through its property.
 */
namespace App
{
    internal sealed class ItemChangedEventArgs:System.EventArgs
    {
        private string name;
        private string description;
        private int code;
        private bool enabled;
        /// <summary>
        /// Stores each argument as given, with no null or range checks, so null strings and any int
        /// code pass through.
        /// </summary>
        public ItemChangedEventArgs(string name,string description,int code,bool enabled){
        this.name=name;
        this.description=description;
        this.code=code;
        this.enabled=enabled;
        }
        public string Name{
        get{
        return this.name;
        }
        // The setters let any holder of the instance change a value, and later readers of that
        // instance see the change.
        set{
        this.name=value;
        }
        }
        public string Description{
        get{
        return this.description;
        }
        set{
        this.description=value;
        }
        }
        public int Code{
        get{
        return this.code;
        }
        set{
        this.code=value;
        }
        }
        public bool Enabled{
        get{
        return this.enabled;
        }
        set{
        this.enabled=value;
        }
        }
	}
}
