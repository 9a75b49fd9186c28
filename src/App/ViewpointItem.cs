/*
 * Abstract base for items read from the Viewpoint service, holding an id, name, full path, type
 * and parent data. It can be built from explicit values or from a query-list row. For a row, it
 * asks QueryListHelper for four common columns plus any columns the subclass adds. It passes the
 * common values to helpers on this instance and then gives the whole dictionary to the subclass's
 * LoadFromDictionary.
 */
using Talnelia.Viewpoint.Items;
using FourProjectsAPI.QueryListService;
using System;
using System.Collections.Generic;
using System.Linq;

namespace App {
    internal abstract class ViewpointItem {
        private System.Guid id;
        private string name;
        private string fullPath;
        private System.Guid parentId;

        /// <summary>
        /// This is called from the row constructor, so it runs before the derived class's
        /// constructor body. Fields that the derived constructor assigns are not yet set at that
        /// point.
        /// </summary>
        protected abstract void LoadFromDictionary(Dictionary<string, string> values);
        protected internal ViewpointItem(QueryListResponseRowInfo row, string[] extraFields) {
            List<string> list = new List<string>();
            list.Add(ThirdStringTable.First);
            list.Add(ThirdStringTable.Second);
            list.Add(ThirdStringTable.Third);
            list.Add(ThirdStringTable.Fourth);
            list.AddRange(extraFields);
            Dictionary<string, string> columns = QueryListHelper.GetFieldValues(row, list);
            // The Guid constructor throws FormatException when the column text is not a valid
            // GUID, and ArgumentNullException when the column text is null.
            Parser.Invoke(this, new System.Guid(SingletonHolder583.Invoke(columns, ThirdStringTable.Third)));
            InstanceHolder0883.Invoke(this, SingletonHolder583.Invoke(columns, ThirdStringTable.Second));
            SlotHolder038.Invoke(this, SingletonHolder583.Invoke(columns, ThirdStringTable.First));
            SingletonHolder0554.Invoke(this, SingletonHolder0342.Invoke(SingletonHolder583.Invoke(columns, ThirdStringTable.Fourth)));
            LoadFromDictionary(columns);
        }

        /// <summary>
        /// This constructor does not call LoadFromDictionary, so subclasses using it must supply
        /// their own extra values.
        /// </summary>
        protected internal ViewpointItem(System.Guid id, string name, string fullPath, ItemType itemType) {
            Parser.Invoke(this, id);
            InstanceHolder0883.Invoke(this, name);
            SlotHolder038.Invoke(this, fullPath);
            SingletonHolder0554.Invoke(this, itemType);
        }

        public Guid Id {
            get {
                return id;
            }

            internal set {
                id = value;
            }
        }

        public string Name {
            get {
                return name;
            }

            internal set {
                name = value;
            }
        }

        public string FullPath {
            get {
                return fullPath;
            }

            internal set {
                fullPath = value;
            }
        }

        public ItemType Type { get; internal set; }
        /// <summary>
        /// The parent setters are protected internal so that derived classes such as ItemTreeNode
        /// can fill in parent data.
        /// </summary>
        public ItemType ParentType { get; protected internal set; }
        public Guid ParentId {
            get {
                return parentId;
            }

            protected internal set {
                parentId = value;
            }
        }
    }
}
