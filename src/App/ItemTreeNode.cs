/*
 * Represents a Viewpoint item as a tree node that can fetch its child nodes on demand. The node
 * can be built from explicit values or from a query-list row. For a row, one extra column is
 * requested on top of the base class's columns, and the base constructor hands the row's values
 * back through LoadFromDictionary. GetChildren queries the client only the first time it is called
 * on a node that reports children, then reuses the stored sequence.
 */
using System;
using System.Collections.Generic;

namespace App {
    internal sealed class ItemTreeNode : ViewpointItem {
        private bool hasChildren;
        private IEnumerable<ItemTreeNode> children;

        internal ItemTreeNode(Guid id, string name, string fullPath, Talnelia.Viewpoint.Items.ItemType itemType, Guid parentId, Talnelia.Viewpoint.Items.ItemType parentType, bool hasChildren) : base(id, name, fullPath, itemType) {
            ConstantHolder080.Invoke(this, parentId);
            CatalogHolder.Invoke(this, parentType);
            ConstantHolder1052.Invoke(this, hasChildren);
        }

        /// <summary>
        /// The single-entry array is appended to the base class's column list, so the row's value
        /// for FirstStringTable.Third reaches LoadFromDictionary below.
        /// </summary>
        internal ItemTreeNode(FourProjectsAPI.QueryListService.QueryListResponseRowInfo row) : base(row, new string[] { FirstStringTable.Third }) {
        }

        public bool HasChildren {
            get {
                return this.hasChildren;
            }

            internal set {
                this.hasChildren = value;
            }
        }

        private IEnumerable<ItemTreeNode> Children {
            get {
                return this.children;
            }

            set {
                this.children = value;
            }
        }

        protected override void LoadFromDictionary(Dictionary<string, string> values) {
            ConstantHolder1052.Invoke(this, InstanceHolder095.Invoke(SingletonHolder583.Invoke(values, FirstStringTable.Third)));
        }

        /// <summary>
        /// Returns null when HasChildren is false and nothing has been stored. Once a non-null
        /// sequence is stored, later calls return it without querying, even if a different client
        /// is passed.
        /// </summary>
        internal IEnumerable<ItemTreeNode> GetChildren(QueryListClient queryListClient) {
            if (HasChildren) {
                if (Children == null) {
                    Children = queryListClient.GetProjectRows(LexiconLocator.Invoke(this), PredicateHolder.Current);
                }
            }
            return Children;
        }
    }
}
