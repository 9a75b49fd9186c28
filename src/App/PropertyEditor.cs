/*
 * Loads, edits and saves one custom entity through the web service's custom entity, property and
 * lifecycle services. The entity is either fetched by id or stubbed from a StateRecord. The
 * constructor fetches or stubs the entity, reads its property instances plus a snapshot copy of
 * them, then builds the definition list from the category's configured definitions and any others
 * the entity already carries. Edits change the live Properties array through SetPropertyValue or,
 * after ApplyEdit binds a form view, through the PropertyFormBinder and the dirty-control tracker.
 * Save creates or renames the entity, sets category and lifecycle for new ones, sends changed
 * properties, then reloads and clears dirty state.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Connectivity.WebServices;
using Autodesk.Connectivity.WebServicesTools;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties;

namespace App
{
    /// <summary>
    /// Holds per-entity editing state; callers construct it, optionally call ApplyEdit with a view,
    /// edit values, then call Save. Event handlers returning bool act as vetoes where the code
    /// checks them.
    /// </summary>
    internal sealed class PropertyEditor
    {
        // Context Variables
        private CustEnt customObject;
        /// <summary>
        /// May be null; the constructor then falls back to the WebServiceManager passed in.
        /// </summary>
        private Connection vaultConnection;
        private WebServiceManager vaultService;
        /// <summary>
        /// Replaced in ApplyEdit with a tracker over the bound view; the constructor's tracker
        /// wraps a fresh, unshown Form.
        /// </summary>
        private IDirtyControlTracker dirtyTracker;

        /// <summary>
        /// The expected Name of the Item
        /// </summary>
        internal string pendingValue = null;

        /// <summary>
        /// If the Form is bound to the editor or not
        /// </summary>
        private bool formIsBound = false;

        /// <summary>
        /// The control for the name field
        /// </summary>
        private Control nameControl = null;

        /// <summary>
        /// The data source for the view
        /// </summary>
        private PropertyFormBinder propertyBinder = null;

        /// <summary>
        /// The property definitions of the entity
        /// </summary>
        private PropDefInfo[] propertyInfo = null;

        /// <summary>
        /// The properties of the entity
        /// </summary>
        private PropInst[] properties = null;

        /// <summary>
        /// The PropertySnapshot of this editor
        /// </summary>
        private PropInst[] cachedProperties = null;

        /// <summary>
        /// Only set when creating a new entity; Save reads it again to pick the category and
        /// lifecycle definition.
        /// </summary>
        private PropertyEditor.StateRecord? stateRecord;

        public delegate void ClosedHandler(PropertyEditor editor);
        public event ClosedHandler Closed;

        public delegate bool ValidatingHandler(PropertyEditor editor);
        public event ValidatingHandler Validating;

        public delegate void SavedHandler(PropertyEditor editor);
        public event SavedHandler Saved;

        public delegate bool StateChangingHandler(PropertyEditor editor, long toStateId);
        /// <summary>
        /// A change state event that allows the code to prevent the state change
        /// </summary>
        public event StateChangingHandler StateChanging;

        public delegate void LoadedHandler(PropertyEditor editor);
        public event LoadedHandler Loaded;

        public delegate bool CanEditHandler(PropertyEditor editor);
        public event CanEditHandler CanEdit;

        public delegate void ShutdownHandler(PropertyEditor editor);
        public event ShutdownHandler Shutdown;

        /// <summary>
        /// As the constructor and Save use it, StateId becomes the new entity's definition id,
        /// ParentStateId its category id and Revision a lifecycle definition id, where 0 means look
        /// one up by category.
        /// </summary>
        public struct StateRecord
        {
            public long StateId;
            public long ParentStateId;
            public long Revision;
        }

        /// <summary>
        /// Either entityId must be non-zero or stateRecord must have a value, otherwise a
        /// ValidationException is thrown; entityId wins when both are given.
        /// </summary>
        public
        PropertyEditor(Connection connection, long entityId = 0, PropertyEditor.StateRecord? stateRecord = null, WebServiceManager webServiceManager = null)
        {
            VaultConnection = connection;
            // The connection's own WebServiceManager takes precedence; webServiceManager is used
            // only when connection is null.
            this.VaultService = VaultConnection != null ? VaultConnection.WebServiceManager : webServiceManager;
            this.stateRecord = stateRecord;

            // Holds the category id passed to LoadPropertyValues; both branches below overwrite
            // this embedded default.
            long SupressFormPropertyStatus = EmbeddedDataReader.ReadInt32(70808);

            // Existing entity: fetched by id, and its name and category seed the editor. First()
            // throws if the service returns nothing.
            if (entityId != 0)
            {
                customObject = VaultService.CustomEntityService.GetCustomEntitiesByIds(new long[] { entityId }).First();
                ValueText = this.CustomObject.Name;
                SupressFormPropertyStatus = this.CustomObject.Cat.CatId;
            }
            else if ((this.stateRecord).HasValue)
            {
                // Not yet created on the server, so its Id keeps the default of a new CustEnt and
                // IsNewEntity compares against that.
                customObject = new CustEnt() { CustEntDefId = this.stateRecord.Value.StateId };
                ValueText = EmbeddedStringReader.ReadString(49904);
                SupressFormPropertyStatus = stateRecord.Value.ParentStateId;
            }
            else
            {
                throw new ValidationException(EmbeddedStringReader.ReadString(265719));
            }

            // Must exist before the binder and property loading, since Save and SetPropertyValue
            // use it even when no view is bound.
            this.DirtyTracker = new DirtyControlTracker(new Form());
            this.PropertyBinder = new PropertyFormBinder(CustomObject.Id);
            // RefreshProperties has to run first because LoadPropertyValues reads Properties to
            // find definitions outside the category.
            this.RefreshProperties();
            this.LoadPropertyValues(SupressFormPropertyStatus);
            if (Closed != null) Closed(this);
        }

        /// <summary>
        /// Gets the custom object that this editor is operating on.
        /// </summary>
        /// <value>The custom object.</value>
        public CustEnt CustomObject
        {
            get { return customObject; }
            private set { customObject = value; }
        }

        public Connection VaultConnection
        {
            get { return vaultConnection; }
            set { vaultConnection = value; }
        }

        public WebServiceManager VaultService
        {
            get { return vaultService; }
            set { vaultService = value; }
        }

        public IDirtyControlTracker DirtyTracker
        {
            get { return dirtyTracker; }
            private set { dirtyTracker = value; }
        }

        /// <summary>
        /// Gets or sets the name of the entity.
        /// </summary>
        /// <value>The name of the entity.</value>
        public string ValueText
        {
            // Reads from the bound control once NameControl is set; before that the value lives in
            // pendingValue, with null read back as an empty string.
            get
            {
                if(this.NameControl != null)
                    return this.NameControl.Text;
                else
                    return pendingValue ?? "";
            }
            set
            {
                // Compares against the effective current text, so setting null while nothing is
                // pending is a no-op on the control path.
                if (value == ValueText)
                    return;

                if (this.NameControl != null)
                    this.NameControl.Text = value ?? "";
                else
                    this.pendingValue = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the form has been bound to this editor.
        /// </summary>
        /// <value><c>true</c> if the form has been bound; otherwise, <c>false</c>.</value>
        public bool FormIsBound
        {
            get { return formIsBound; }
            private set { formIsBound = value; }
        }

        /// <summary>
        /// Gets or sets the name control that's attached to this editor.
        /// </summary>
        /// <value>The name control.</value>
        public Control NameControl
        {
            get { return nameControl; }
            set { nameControl = value; }
        }

        /// <summary>
        /// Gets the property binder.
        /// </summary>
        /// <value>The property binder.</value>
        public PropertyFormBinder PropertyBinder
        {
            get { return propertyBinder; }
            private set { propertyBinder = value; }
        }


        /// <summary>
        /// Gets or sets the property info.
        /// </summary>
        /// <value>The property info.</value>
        public PropDefInfo[] PropertyInfo
        {
            get { return propertyInfo; }
            private set { propertyInfo = value; }
        }

        public PropInst[] Properties
        {
            get { return properties; }
            private set { properties = value; }
        }

        /// <summary>
        /// Gets a value indicating whether [is new item].
        /// </summary>
        /// <value><c>true</c> if [is new item]; otherwise, <c>false</c>.</value>
        public bool IsNewEntity
        {
            // Compared with an embedded id value rather than a literal; the comparison decides
            // between create and update paths throughout.
            get { return CustomObject.Id == EmbeddedDataReader.ReadInt32(70736); }
        }
        /// <summary>
        /// Builds PropertyInfo in two parts: definitions configured for the category, then
        /// definitions of properties the entity already has that the category does not list. For
        /// example, category definitions 5 and 7 with instances for 5, 7 and 9 add a service lookup
        /// for 9 only.
        /// </summary>
        public void LoadPropertyValues(long categoryId)
        {
            var ConfiguredPropNames = new List<PropDefInfo>();

            // Category ids not above the embedded threshold skip the configured lookup, leaving
            // only instance-derived definitions.
            if(categoryId > EmbeddedDataReader.ReadInt32(70740))
            {
                ConfiguredPropNames.AddRange(VaultQueries.GetBehaviorValues<PropDefInfo>(VaultService, categoryId));
            }
            if (this.Properties != null)
            {
                if(this.Properties.Length != 0)
                {
                    // Lazily evaluated; Count() and ToArray() below each re-run the filter over
                    // ConfiguredPropNames.
                    IEnumerable<long> HistorySensativeProp = this.Properties.Select(x => x.PropDefId).Where(y=>!ConfiguredPropNames.Select(z=>z.PropDef.Id).Contains(y));
                    if(HistorySensativeProp.Count() > EmbeddedDataReader.ReadInt32(70744))
                    {
                        PropDefInfo[] dif = VaultService.PropertyService.GetPropertyDefinitionInfosByEntityClassId(EmbeddedStringReader.ReadString(148505), HistorySensativeProp.ToArray());
                        ConfiguredPropNames.AddRange(dif);
                    }
                }
            }
            // Replaces the previous array entirely, so definitions from an earlier category do not
            // persist.
            this.PropertyInfo = ConfiguredPropNames.ToArray();
        }
        
        /// <summary>
        /// Returns an embedded flag in each outcome; the service call is skipped when the entity is
        /// already in toStateId or a StateChanging handler returns false.
        /// </summary>
        public bool TryChangeState(long toStateId, string comment = null)
        {
            if (this.CustomObject.LfCyc.LfCycStateId == toStateId)
                return EmbeddedDataReader.ReadInt32(70748) != 0;

            if (this.StateChanging != null)
            {
                if (!this.StateChanging(this, toStateId))
                    return EmbeddedDataReader.ReadInt32(70752) != 0;
            }

            // The comment string is passed through to the service unchanged, including null.
            CustEnt[] CustEnts = VaultService.CustomEntityService.UpdateCustomEntityLifeCycleStates(new long[] { this.CustomObject.Id }, new long[] { toStateId }, comment);

            // Only an non-empty result replaces CustomObject; otherwise the old entity, with its
            // old state, is kept.
            if (CustEnts.Length != 0)
                this.CustomObject = CustEnts[EmbeddedDataReader.ReadInt32(70756)];

            if (this.Loaded != null)
               this.Loaded(this);

            return EmbeddedDataReader.ReadInt32(70760) != 0;
        }

       


        /// <summary>
        /// Gets the properties.
        /// </summary>
        public void RefreshProperties()
        {
            // New entities get a fixed-length array of null slots instead of a server call, since
            // they have no server-side properties yet.
            if (!this.IsNewEntity)
                Properties = this.VaultService.PropertyService.GetPropertiesByEntityIds(EmbeddedStringReader.ReadString(148505), new long[] { CustomObject.Id });
            else
                Properties = new PropInst[EmbeddedDataReader.ReadInt32(70764)];

            // The snapshot holds new PropInst objects, so later assignments to Val in
            // SetPropertyValue leave it untouched; null slots stay null. Save compares against
            // this snapshot to find changes.
            cachedProperties = Properties.Select(p => p == null ? null : new PropInst { EntityId = p.EntityId, PropDefId = p.PropDefId, Val = p.Val, ValTyp = p.ValTyp }).ToArray();
        }

        /// <summary>
        /// Sets the property with the given name to the provided value
        /// </summary>
        /// <param name="key">The name or id.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public bool SetPropertyValue(object key, object value)
        {
            // A string key is matched by display name only; any other key is turned into text and
            // parsed as a definition id, e.g. 42L becomes id 42. Unparseable keys throw.
            long id = EmbeddedDataReader.ReadInt32(70768);

            PropDefInfo def;
            if(key.GetType() == typeof(string))
            {
                def = this.PropertyInfo.FirstOrDefault(x => x.PropDef.DispName == (string)key);
                if (def == null) return EmbeddedDataReader.ReadInt32(70772) != 0;
                id = def.PropDef.Id;
            }
            else if (Int64.TryParse(key.ToString(), out id))
            { 
                def = this.PropertyInfo.FirstOrDefault(x => x.PropDef.Id == id);
            }
            else
            {
                throw new ArgumentException(EmbeddedStringReader.ReadString(265613));
            }

            
            // Looks up the live instance by definition id, which may differ from def when the key
            // was numeric and has no matching definition.
            PropInst pi = this.Properties.FirstOrDefault(x => x.PropDefId == id);

            // With no instance and no definition the call returns the embedded failure flag;
            // otherwise a new instance seeded with the definition's default value and type is
            // appended by copying the array.
            if (pi == null)
            {
                if (def == null) return EmbeddedDataReader.ReadInt32(70772) != 0;
                pi = new PropInst();
                pi.EntityId = this.CustomObject.Id;
                pi.PropDefId = def.PropDef.Id;
                pi.Val = def.PropDef.DfltVal;
                pi.ValTyp = def.PropDef.Typ;
                List<PropInst> NewProps = this.Properties.ToList();
                NewProps.Add(pi);
                this.Properties = NewProps.ToArray();
            }
            // The value is set on the shared object, so the instance already stored in Properties
            // changes too.
            pi.Val = value;
            // When a view is bound, the matching control is marked dirty and only this one
            // definition is pushed back to the form.
            if(this.FormIsBound)
            {
                this.DirtyTracker.DirtyControls.Add(this.PropertyBinder.FindControl(def.PropDef.DispName, EmbeddedDataReader.ReadInt32(70776) != 0));
                this.PropertyBinder.ApplyInstanceValues(this.Properties, new PropDef[] { def.PropDef });
            }

            return EmbeddedDataReader.ReadInt32(70780) != 0;
        }
       
        /// <summary>
        /// Aborts silently when a CanEdit handler returns false. Renames or creates first, then
        /// sends property changes only for entities that are not new, then refreshes the snapshot
        /// and clears dirty state before raising Shutdown.
        /// </summary>
        public void Save()
        {
            if (this.CanEdit != null && !this.CanEdit(this))
                return;

            // A name differing from the server copy or a dirty name control triggers the create or
            // rename path.
            if(ValueText != CustomObject.Name || this.DirtyTracker.DirtyControls.Contains(this.NameControl) )
            {
                if(this.IsNewEntity)
                {
                    // The tracker is refreshed before AddCustomEntity replaces CustomObject with
                    // the server's copy.
                    this.DirtyTracker.Refresh(DispatchHolder.Value);
                    this.CustomObject = this.VaultService.CustomEntityService.AddCustomEntity(CustomObject.CustEntDefId, ValueText);

                    // Keeps the binder on the newly assigned id so later property collection
                    // targets the created entity.
                    this.PropertyBinder.EntityId = CustomObject.Id;

                    // Without a StateRecord both category and lifecycle ids come from embedded
                    // defaults; a category id of 0 skips all category and lifecycle assignment.
                    var ccuid = (this.stateRecord).HasValue ? this.stateRecord.Value.ParentStateId : EmbeddedDataReader.ReadInt32(70784);
                    var rev = !(this.stateRecord).HasValue ? EmbeddedDataReader.ReadInt32(70788) : this.stateRecord.Value.Revision;

                    // The category is updated first, and CustomObject is reassigned after each
                    // service call so the lifecycle check sees the latest entity.
                    if (ccuid != 0)
                    {
                        if (CustomObject.Cat.CatId != ccuid)
                        {
                            this.CustomObject = this.VaultService.CustomEntityService.UpdateCustomEntityCategories(new long[] { CustomObject.Id }, new long[] { ccuid }).First();
                        }

                        LfCycDef lc = null;

                        // A non-zero Revision names the lifecycle definition directly; otherwise
                        // one is looked up from the category.
                        if(rev != 0)
                        {
                            lc = this.VaultService.LifeCycleService.GetLifeCycleDefinitionsByIds(new long[] { rev }).First();
                        }
                        else
                            lc = VaultQueries.FindLifeCycleDefinition(VaultService, ccuid, ValueHolder057.Definitions);

                        if (lc != null)
                        {
                            // The lifecycle is only reassigned when missing or different, and the
                            // new entity is placed in that definition's default state.
                            if (CustomObject.LfCyc == null || CustomObject.LfCyc.LfCycDefId != lc.Id)
                            {
                                this.CustomObject = this.VaultService.CustomEntityService.UpdateCustomEntityLifeCycleDefinitions(new long[] { CustomObject.Id }, new long[] { lc.Id }, new long[] { VaultQueries.GetDefaultLifeCycleState(lc).Id }, CurrentName.Name).First();
                            }
                        }
                    }
                }
                else
                {
                    // Existing entities only get a rename; category and lifecycle are left as they
                    // are.
                    this.CustomObject = this.VaultService.CustomEntityService.UpdateCustomEntity(CustomObject.Id, ValueText);
                }
            }

            // Re-evaluated after a create, since AddCustomEntity replaced CustomObject and its Id.
            if(!this.IsNewEntity)
            {
                long[] PropIDs;
                PropInstParamArray Stream;
                if(this.FormIsBound)
                {
                    this.PropertyBinder.CollectChangedParams(out PropIDs, out Stream, this.DirtyTracker);
                }
                else
                {
                    this.CollectChangedParams(out PropIDs, out Stream);
                }

                // Only the first entity id is kept and paired with the collected parameter array
                // as a single update.
                if(PropIDs.Length != 0)
                {
                    PropIDs = new[] { PropIDs.First() };
                    this.VaultService.CustomEntityService.UpdateCustomEntityProperties(PropIDs, new[] { Stream });
                }

            }
            // Re-reading from the server makes the snapshot match the saved values, so a second
            // Save finds nothing changed.
            this.RefreshProperties();
            DirtyTracker.ClearAll();

            if (this.Shutdown != null) this.Shutdown(this);
        }
        
#region "Helper Methods"

        /// <summary>
        /// Reads from the live Properties array, which includes unsaved edits; unknown names return
        /// defaultValue.
        /// </summary>
        public object GetPropertyValue(string name, object defaultValue = null)
        {
            PropDefInfo def = this.PropertyInfo.FirstOrDefault(x => x.PropDef.DispName == name);
            if (def == null)
                return defaultValue;

            return this.GetPropertyValue(def.PropDef.Id, defaultValue);
        }
        public object GetPropertyValue(long propId, object defaultValue = null)
        {
            return this.GetPropertyValue(Properties, propId, defaultValue);            
        }
        /// <summary>
        /// Reads from the snapshot taken at the last RefreshProperties, so it reflects values as
        /// loaded, not edits since.
        /// </summary>
        public object GetCurrentPropertyValue(string name, object defaultValue = null)
        {
            PropDefInfo def = this.PropertyInfo.FirstOrDefault(x => x.PropDef.DispName == name);
            if (def == null)
                return defaultValue;

            return this.GetCurrentPropertyValue(def.PropDef.Id, defaultValue);
        }
        public object GetCurrentPropertyValue(long propId, object defaultValue = null)
        {
            return this.GetPropertyValue(GetCachedProperties(), propId, defaultValue);
        }
        /// <summary>
        /// Returns a new array holding the same snapshot objects, so callers can't resize the
        /// snapshot but can change its elements.
        /// </summary>
        public PropInst[] GetCachedProperties()
        {
            return this.cachedProperties.ToArray();
        }

      
        #endregion

        /// <summary>
        /// Discards unsaved edits: reloads from the server, repaints all bound values and clears
        /// the dirty set.
        /// </summary>
        public void ReloadProperties()
        {
            RefreshProperties();
            PropertyBinder.ApplyInstanceValues(Properties, Slot107.Value);
            DirtyTracker.ClearAll();
        }

        /// <summary>
        /// Shows the entity name in the name control, falling back to pendingValue for entities not
        /// yet named on the server.
        /// </summary>
        public void UpdateNameControl(Form form)
        {
            if (this.NameControl != null)
                this.NameControl.Text = CustomObject.Name ?? this.pendingValue ?? "";

            // The form title is rewritten: new entities get an embedded prefix, and existing ones
            // whose title does not start with the name get the name, an embedded separator and the
            // trimmed text after an embedded marker.
            string InventorFileName = form.Text;

            if (this.IsNewEntity)
            {
                InventorFileName = string.Concat(EmbeddedStringReader.ReadString(265706), InventorFileName);
            }
            else if (!InventorFileName.StartsWith(CustomObject.Name))
            {
                InventorFileName = string.Concat(CustomObject.Name, EmbeddedStringReader.ReadString(25615), InventorFileName.Substring(InventorFileName.IndexOf(EmbeddedStringReader.ReadString(14845)) + EmbeddedDataReader.ReadInt32(70792)).Trim());
            }


            form.Text = InventorFileName;
        }

        /// <summary>
        /// Binds the editor to a view, which must also be a Form or the casts throw. Does nothing
        /// if a Validating handler returns false; otherwise clears old bindings, pushes all values,
        /// installs a tracker over the view and updates the title.
        /// </summary>
        public void ApplyEdit(IPanelView view)
        {
            if (this.Validating != null && !this.Validating(this))
                return;

            // From here SetPropertyValue and Save go through the binder and tracker instead of the
            // direct path.
            this.FormIsBound = EmbeddedDataReader.ReadInt32(70796) != 0;
            this.NameControl = view.HostControl;
            PropertyBinder.ClearBindings();

            PropertyBinder.ApplyInstanceValues(Properties, Slot107.Value);
            // Replaces the constructor's tracker, so any dirty marks recorded before binding are
            // dropped.
            this.DirtyTracker = new DirtyControlTracker((Form)view);

            this.UpdateNameControl((Form)view);

            if (this.Saved != null)
               this.Saved(this);

        }

        /// <summary>
        /// Returns the Val of the first instance with this definition id, even when that Val is
        /// null; defaultValue is used only when no instance matches.
        /// </summary>
        private object GetPropertyValue(PropInst[] props, long propId, object defaultValue = null)
        {
            return props.Where(everyProp => everyProp.PropDefId == propId).Select(f => f.Val).DefaultIfEmpty(defaultValue).FirstOrDefault();
        }

        /// <summary>
        /// Used when no view is bound: compares snapshot and live values for each definition, and
        /// for each difference adds the entity id and a parameter holding the live value.
        /// </summary>
        private void CollectChangedParams(out long[] entityIds,out PropInstParamArray paramArray)
        {
            var PropertyIDs = new List<long>();
            var AddedParams = new List<PropInstParam>();

            var ChangedProps = this.PropertyInfo;

            // Start index and step both come from embedded values.
            for(int i = EmbeddedDataReader.ReadInt32(70800);  i < ChangedProps.Length ; i += EmbeddedDataReader.ReadInt32(70804))
            {
                var CurrentProperty = ChangedProps[i];

                // Both reads share the same fallback, so a property missing from both arrays
                // produces equal results.
                var inst = this.GetCurrentPropertyValue(CurrentProperty.PropDef.DispName, ServiceHolder018.Payload);
                var prop = GetPropertyValue(CurrentProperty.PropDef.DispName, ServiceHolder018.Payload);

                if (inst != prop)
                {
                    PropertyIDs.Add(CustomObject.Id);
                    var Param = new PropInstParam();
                    Param.PropDefId = CurrentProperty.PropDef.Id;
                    Param.Val = prop;
                    AddedParams.Add(Param);
                }
            }

            // Holds one copy of the entity id per changed property, in step with the parameter
            // items.
            entityIds = PropertyIDs.ToArray();

            PropInstParamArray ParamArray = new PropInstParamArray();
            ParamArray.Items = AddedParams.ToArray();
            paramArray = ParamArray;
        }
    }
}
