/*
 * Wraps a List<T> of records as a data-binding list: each record's reflected members, including
 * nested objects and elements of expandable collections, are exposed as a flat set of
 * PropertyDescriptor columns, while list edits go to the inner list and raise change events. Init
 * builds a tree of FieldNode objects from T's members, each holding a FieldDescriptor, and
 * GetItemProperties flattens that tree depth first. A descriptor reads or writes a record by
 * walking its node's parent chain down to the holding object, scaling values through vScale. Adds,
 * removes, replacements and field writes end in Changed, which raises ListChanged and
 * OnRecordChanged together; minCount and the before-events can refuse removals and additions
 * first.
 */
using BaseLibNet2020;
using DaltaraMath;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace TeltaZo {
    public partial class BindingList<T> : IBindingListBase, ITypedList, IList<T>, IList where T : class {       
            
        /// <summary>
        /// Handler types for the on* events below; the argument classes are mutable so handlers can
        /// answer back, as AddNew and RemoveAt read accept and newObject after the call.
        /// </summary>
        public delegate void NewEvent (object sender, NewArgs e);            
        public delegate void BeforeNewEvent (object sender, BeforeNewArgs e);            
        public delegate void RemoveEvent (object sender, RemoveArgs e);            
        public delegate void BeforeRemoveEvent (object sender, BeforeRemoveArgs e);            
        public delegate void FieldChangedEvent (object sender, FieldChangedArgs e);            
		public delegate void AfterAddEvent (object sender, AfterAddArgs e);
        public delegate void RecordChangedHandler(object sender, RecordChangedArgs e);

        /// <summary>
        /// Filled in by an onNew handler; AddNew uses newObject as the new record and falls back to
        /// its other creation steps while it stays null.
        /// </summary>
        public class NewArgs {
            public T newObject = null;
        }
        
        /// <summary>
        /// Set accept to false in onBeforeNew to make AddNew return null without adding anything.
        /// </summary>
        public class BeforeNewArgs {
            public bool accept = true;
        }

        public class RemoveArgs {
            public T obj = null;
        }
        
        /// <summary>
        /// onBeforeRemove handlers see the record about to go and can set accept to false, which
        /// makes RemoveAt return with the list unchanged.
        /// </summary>
        public class BeforeRemoveArgs {
            public T obj = null;
            public bool accept = true;
        }

        private partial class FieldDescriptor : PropertyDescriptor {
            internal FieldNode node;
            private bool visible;
            private BindingList<T> owner;
            public FieldDescriptor(BindingList<T> parent, FieldNode node, String name, bool visible)
                : base(name, null) {
                this.owner = parent;
                this.visible = visible;
                this.node = node;
            }
            public override Type ComponentType {
                get {
                    return BookmarkLoader.InsertCommand(node.member);
                }
            }

            public override bool IsReadOnly {
                get {
                    return ActivityList.InsertCommand(node.member);
                }
            }

            public override Type PropertyType {
                get {
                    return ReflectUti.FieldType(node.member);
                }
            }

            public override bool CanResetValue(Object component) {
                return false;
            }
            /// <summary>
            /// Taken from the member's VisibleAttribute when it has a named one; otherwise the
            /// default chosen in CollectFields.
            /// </summary>
            public override bool IsBrowsable {
                get {
                    return visible;
                }
            }

            public override void ResetValue(Object component) { }

            public override bool ShouldSerializeValue(Object component) {
                return false;
            }

            /// <summary>
            /// The member's value on the record, scaled for display by its ScaleAttribute and the
            /// list's vScale; null when the path to it is broken.
            /// </summary>
            public override object GetValue(Object component) {
                if (component == null) return null;
                object holder = node.Holder(component);
                return holder == null ? null : node.member.Value(holder).Duplicates(ReflectUti.Attribute<ScaleAttribute>(node.member), owner.vScale);
            }

            /// <summary>
            /// Stores the value scaled back, then raises onFieldChanged and ItemChanged for the
            /// record. A value whose path cannot be reached is dropped.
            /// </summary>
            public override void SetValue(Object component, Object value) {
                // Holder is asked with add so an autoAdd collection grows to reach this column's
                // position before the write; GetValue reads without add and gets null instead.
                object holder = component == null ? null : node.Holder(component, true);
                if (holder == null) return;
                node.member.Value(holder, value.Duplicates(ReflectUti.Attribute<ScaleAttribute>(node.member), owner.vScale, true));
                // Handlers receive the value as given, before it is scaled back, while the record
                // stores the scaled value.
                owner.onFieldChanged?.Invoke(owner, new FieldChangedArgs { obj = component as T, value = value, fieldName = Name });
                // Changed gets the record itself, so the record reported does not depend on the
                // index found.
                owner.Changed(ListChangedType.ItemChanged, owner.IndexOf(component), component as T);
            }
        }

        /// <summary>
        /// Payload of OnRecordChanged: the kind of change plus the record it concerns, as resolved
        /// in Changed.
        /// </summary>
        public class RecordChangedArgs : EventArgs {
            public ListChangedType type;
            public Object record;
        }

        private partial class FieldNode {
            private List<FieldNode> identity;
            internal string name;
            internal FieldNode parent;            
            internal MemberInfo member;
            internal FieldDescriptor descriptor;
            internal int position;
            internal bool autoAdd;
            internal List<FieldNode> children;
            /// <summary>
            /// Built once and cached: walking parent links and inserting each at the front gives
            /// root-first order, e.g. nodes a→b→c yield [a, b, c], so parent must be set before the
            /// first read.
            /// </summary>
            internal List<FieldNode> Identity { get {
                    if (identity == null) {
                        identity = new List<FieldNode>();
                        for (FieldNode i = this; i != null; i = i.parent) {
                            identity.Insert(0, i);
                        }
                    }
                    return identity;
                } }            
            /// <summary>
            /// With position at int.MaxValue, a node whose parent value is a list reads null from
            /// Holder without add, since no list is that long.
            /// </summary>
            public FieldNode() {
                position = int.MaxValue;
                children = new List<FieldNode>();
            }

            public override string ToString() {
                return Conv.Split(Identity.Select(i => i.name), Defs.Dot, ReflectUti.CName(ReflectUti.FieldType(member)));
            }

            /// <summary>
            /// The dotted path of names from the root node; a node taken from an item of its
            /// parent's collection carries the item's index, as in "group[1].value".
            /// </summary>
            internal string FullName => parent == null ? name
                : parent.FullName + (typeof(IList).IsAssignableFrom(ReflectUti.FieldType(parent.member)) ? "[" + position + "]" : "") + Defs.Dot + name;

            /// <summary>
            /// The object that holds this node's member for record: the record itself at the root,
            /// else the parent's value, or its item at position when that value is a list (null
            /// when the list is shorter; with add, an autoAdd parent list is first filled up).
            /// </summary>
            internal object Holder(object record, bool add = false) {
                if (parent == null) return record;
                // The chain resolves from the root down: the parent's holder is found first, then
                // the parent member's value is read from it.
                object o = parent.Holder(record, add);
                o = o == null ? null : parent.member.Value(o);
                // A value that is not a list is itself the holder, so plain nested objects need no
                // position.
                if (!(o is IList l)) return o;
                // The indexer property's type gives the element type, e.g. X for List<X>; Create
                // builds each filler item from it.
                Type itemType = l.GetType().GetProperty("Item")?.PropertyType;
                while (add && parent.autoAdd && l.Count <= position && itemType != null) l.Add(itemType.Create());
                return position < l.Count ? l[position] : null;
            }
        }

        public class FieldChangedArgs {
            public T obj;
            public object value;
            public string fieldName;
        }

        public class AfterAddArgs {
            public T obj;
        }

        /// <summary>
        /// Null means detached: reads report empty, IsReadOnly is true and the mutators return
        /// without effect.
        /// </summary>
        protected List<T> _list = null;
        /// <summary>
        /// Assigning replaces the backing list and raises Reset, but the columns built by Init are
        /// not rebuilt.
        /// </summary>
        public List<T> list { get { return _list; } set { _list = value; Changed(ListChangedType.Reset); } }

        /// <summary>
        /// Floor below which RemoveAt, Remove and IList.Remove refuse; any positive value blocks
        /// Clear altogether. Example: minCount 1 with one record makes RemoveAt a no-op.
        /// </summary>
        public int minCount { get; set; }        
        public int maxCount { get; set; }        
        public int count { get { return Count; } }        

        /// <summary>
        /// Type AddNew instantiates when no handler or static factory supplies a record; it must
        /// produce a T or the cast in AddNew throws.
        /// </summary>
        private Type newType;

        /// <summary>
        /// With init false no columns are collected, so a derived class can set state such as
        /// expandGrupsCount first and call Init itself.
        /// </summary>
        protected BindingList(List<T> list, Type newType, Dictionary<Object, double> vScale, bool init) {
            _list = list;
            this.newType = newType;
            this.vScale = vScale;
            if (init) Init();
        }

        /// <summary>
        /// Passed to Duplicates along with each member's ScaleAttribute on both read and write, so
        /// one map governs both directions.
        /// </summary>
        public Dictionary<Object, double> vScale;
        public BindingList(List<T> list = null, Type newType = null, Dictionary<Object, double> vScale = null) : this(list, newType, vScale, true) { }

        /// <summary>
        /// Top-level column nodes only; nested nodes live in each node's children.
        /// </summary>
        List<FieldNode> props = new List<FieldNode>();

        /// <summary>
        /// Read by CollectFields when sizing expandable collections, so a change takes effect only
        /// when Init runs again.
        /// </summary>
        public int expandGrupsCount = int.MaxValue;

        /// <summary>
        /// Rebuilds the column tree from typeof(T); expandable collections are sized from the
        /// records in _list at this moment, so records added later add no columns until Init runs
        /// again.
        /// </summary>
        protected void Init() {            
            props.Clear();
            // Shared by the whole recursion to hold every FullName collected, which keeps a plain
            // member's path from being added twice.
            var args = new List<string>();
            CollectFields(null, typeof(T), props, args);
        }

        /// <summary>
        /// Walks the members of type, adding a node per qualifying member to items and recursing
        /// into nested types and collection elements; position is the index given to nodes created
        /// at this level.
        /// </summary>
        private void CollectFields (FieldNode parent, Type type, List<FieldNode> items, List<string> names, int position = int.MaxValue) {
            foreach (MemberInfo mf in ContextQueue.InsertCommand(type, (BindingFlags)PathLayout.InsertCommand(364), PathLayout.InsertCommand(368) != 0)) {
                // Members for which DomainList.InsertCommand returns non-null take this branch;
                // only those marked BindingExpandableAttribute, at the root and with a list
                // attached, produce nodes, and the rest are skipped.
                if (DomainList.InsertCommand(ReflectUti.FieldType(mf), SolutionCollection.InsertCommand(469)) != null) {
                    if (ReflectUti.HasAttribute<BindingExpandableAttribute>(mf) && parent == null && _list != null) {
                        // a is the number of element column sets, taken from expandGrupsCount or
                        // else combined with the Count of each record's collection through
                        // ConnectionConverter.InsertCommand.
                        int a = PathLayout.InsertCommand(372);
                        if (OutlineDictionary.InsertCommand(expandGrupsCount)) {
                            a = expandGrupsCount;
                        } else
                            foreach (T t in _list) {
                                // Records whose member is null or not an IList leave a unchanged.
                                var v = Icon.InsertCommand(mf, t) as IList;
                                if (v != null) {
                                    a = ConnectionConverter.InsertCommand(a, v.Count);
                                }
                            }
                        // Only when a exceeds this threshold are the group node and its children
                        // created.
                        if (a > PathLayout.InsertCommand(376)) {
                            var bea = ReflectUti.Attribute<BindingExpandableAttribute>(mf);
                            var ico = new FieldNode { parent = parent, member = mf, name = QueueContext.InsertCommand(mf, null, PathLayout.InsertCommand(380) != 0, PathLayout.InsertCommand(384) != 0), autoAdd = bea.autoAdd };
                            // The group's name is registered without the duplicate check applied
                            // to plain members.
                            names.Add(ico.FullName);
                            ico.descriptor = new FieldDescriptor(this, ico, ico.FullName, PathLayout.InsertCommand(388) != 0);
                            items.Add(ico);
                            // itemType is the element type the child columns are collected from.
                            var itemType = MethodFactory.InsertCommand(PictureConverter.InsertCommand(ReflectUti.FieldType(mf), SolutionCollection.InsertCommand(480)));
                            int i = PathLayout.InsertCommand(392);
                            // One child set of columns is collected per collection element, a
                            // of them, with i stepping the position for each.
                            for (int n = 0; n < a; n++) {
                                CollectFields(ico, itemType, ico.children, names, i);
                                i += PathLayout.InsertCommand(396);
                            }
                        }
                        // Leaves the whole scan of this type, so members after the first root
                        // expandable collection get no columns, whether or not a group was built.
                        return;
                    }
                } else if (DomainList.InsertCommand(ReflectUti.FieldType(mf), SolutionCollection.InsertCommand(489)) == null) {
                    FieldNode io = null;
                    // visible starts at a fixed default and only a named VisibleAttribute changes
                    // it.
                    Boolean visible = PathLayout.InsertCommand(400) != 0;
                    // Name sources are tried in the order VisibleAttribute, NameAttribute,
                    // SerializeAttribute; the first with a non-empty name wins, and a member with
                    // none of them gets no column.
                    if (ReflectUti.HasAttribute<VisibleAttribute>(mf) && !Func.IsEmpty(ReflectUti.Attribute<VisibleAttribute>(mf).name)) {
                        var va = ReflectUti.Attribute<VisibleAttribute>(mf);
                        visible = va.visible;
                        io = new FieldNode { parent = parent, member = mf, name = va.name, position = position };
                    } else if (ReflectUti.HasAttribute<NameAttribute>(mf) && !Func.IsEmpty (ReflectUti.Attribute<NameAttribute>(mf).name)) {
                        var na = ReflectUti.Attribute<NameAttribute>(mf);
                        io = new FieldNode { parent = parent, member = mf, name = na.name, position = position };
                    } else if (ReflectUti.HasAttribute<SerializeAttribute>(mf) && !Func.IsEmpty(ReflectUti.Attribute<SerializeAttribute>(mf).Name)) {
                        var sa = ReflectUti.Attribute<SerializeAttribute>(mf);
                        io = new FieldNode { parent = parent, member = mf, name = sa.Name, position = position };
                    }
                    // A FullName already collected keeps its first node; a later member with the
                    // same path is dropped together with its subtree.
                    if (io != null && !names.Contains(io.FullName)) {                        
                        names.Add(io.FullName);
                        io.descriptor = new FieldDescriptor(this, io, io.FullName, visible);
                        items.Add(io);
                        // Recursion into the member's type needs both the ActivatorEditor check on
                        // the type and the OutlineDictionary check on this level's position to
                        // pass.
                        if (ActivatorEditor.InsertCommand(ReflectUti.FieldType(io.member))) {
                            if (OutlineDictionary.InsertCommand(position)) {                                
                                CollectFields(io, ReflectUti.FieldType(io.member), io.children, names, PathLayout.InsertCommand(404));
                            }
                        }
                    }
                }
            }
        }

        
      
        /// <summary>
        /// The default argument detaches the list; either way only a Reset is raised and the
        /// columns stay as built.
        /// </summary>
        public void Reset(List<T> list = null) {
            _list = list;            
            Changed(ListChangedType.Reset);
        }
        public event ListChangedEventHandler ListChanged;

        /// <summary>
        /// These EventHandler hooks fire with EventArgs.Empty, telling subscribers that an add,
        /// remove or replacement happened but not which record.
        /// </summary>
        private EventHandler addList;
        public event EventHandler OnAdd {
            add {
                addList = (EventHandler)Delegate.Combine(addList, value);
            }
            remove {
                addList = (EventHandler)(Delegate.Remove(addList, value));
            }
        }

        private EventHandler delList;
        public event EventHandler OnRemove {
            add {
                delList = (EventHandler)Delegate.Combine(delList, value);
            }
            remove {
                delList = (EventHandler)(Delegate.Remove(delList, value));
            }
        }

        private EventHandler replaceList;
        public event EventHandler OnReplace {
            add {
                replaceList = (EventHandler)Delegate.Combine(replaceList, value);
            }
            remove {
                replaceList = (EventHandler)(Delegate.Remove(replaceList, value));
            }
        }

        /// <summary>
        /// Raised on every Changed call, right after ListChanged, with the record resolved there.
        /// </summary>
        private RecordChangedHandler recordChanged;
        public event RecordChangedHandler OnRecordChanged {
            add {
                recordChanged = (RecordChangedHandler)Delegate.Combine(recordChanged, value);
            }
            remove {
                recordChanged = (RecordChangedHandler)(Delegate.Remove(recordChanged, value));
            }
        }

        /// <summary>
        /// index defaults to 0. The record reported is obj when given, otherwise _list[index], or
        /// null when the list is missing or empty; Refresh therefore reports _list[0], and removals
        /// pass obj because the item no longer sits at its index.
        /// </summary>
        protected void Changed(ListChangedType type, int index = default(int), T obj = null) {
            ListChanged?.Invoke(this, new ListChangedEventArgs(type, index));
            recordChanged?.Invoke(this, new RecordChangedArgs {
                type = type, record =  (obj == null ? (_list == null || _list.Count == 0) ? default(T): _list[index] : obj)
            });
        }

        public virtual void Refresh () {
            Changed(ListChangedType.ItemChanged);
        }
        

        /// <summary>
        /// The class's own type name; listAccessors is ignored, so nested lists get the same name.
        /// </summary>
        public string GetListName(PropertyDescriptor[] listAccessors) {
            return ReflectUti.CName(GetType());
        }

        /// <summary>
        /// Searches only top-level nodes, so a nested column's FullName such as "a.b" is not found
        /// and null is returned.
        /// </summary>
        public MemberInfo FindMember(String name) {
            var v = props.FirstOrDefault(p=>p.FullName.Equals(name));
            if (v == null) return null;
            return v.member;
        }

        /// <summary>
        /// listAccessors is ignored; every node's descriptor is listed, each parent before its
        /// children.
        /// </summary>
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) {
            return new PropertyDescriptorCollection(Descriptors(props).ToArray());
        }


        public int IndexOf(T item) {
            if (_list == null) return -1;
            return _list.IndexOf(item);
        }


        /// <summary>
        /// Insert, Add and AddNew share DoAfterAdd for notifications; on a detached list the item
        /// is dropped without notice.
        /// </summary>
        public virtual void Insert(int index, T item) {
            if (_list == null) return;
            _list.Insert(index, item);
            DoAfterAdd(index, item);
        }

        /// <summary>
        /// Order: OnAdd, then onAfterAdd with the record, then ItemAdded, whose record Changed
        /// reads back from _list[index].
        /// </summary>
        protected virtual void DoAfterAdd(int index, T item) {
            addList?.Invoke(this, EventArgs.Empty);
            _onAfterAdd?.Invoke(this, new AfterAddArgs { obj = item });
            Changed(ListChangedType.ItemAdded, index);
        }

        /// <summary>
        /// Hook for derived classes, called after the record has left the list and before any
        /// remove event fires.
        /// </summary>
        protected virtual void EvRemoved(T obj) { }

        public virtual void RemoveAt(int index) {
            // On a detached list Count is 0, so a non-negative minCount returns here before _list
            // is indexed.
            if (Count <= minCount) return;

            T obj = _list[index];
            if (onBeforeRemove != null) {
                var re = new BeforeRemoveArgs() { obj = obj };
                onBeforeRemove(this, re);
                if (!re.accept) return;
            }

            _list.RemoveAt(index);

            EvRemoved(obj);

            delList?.Invoke(this, EventArgs.Empty);
            onRemove?.Invoke(this, new RemoveArgs { obj = obj });

            // obj is passed because index now points at the next record or past the end.
            Changed(ListChangedType.ItemDeleted, index, obj);
        }

        public virtual void Add(T item) {
            if (_list == null)
                return;
            _list.Add(item);
            DoAfterAdd(_list.Count - 1, item);
        }

        /// <summary>
        /// Empties in one step: no onBeforeRemove veto, no onRemove per record and no EvRemoved;
        /// only OnRemove and a Reset fire.
        /// </summary>
        public virtual void Clear() {
            if (_list == null || minCount > 0) return;
            _list.Clear();

            delList?.Invoke(this, EventArgs.Empty);

            Changed(ListChangedType.Reset);
        }

        public bool Contains(T item) {
            if (_list == null) return false;
            return _list.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex) {
            if (_list == null) return;
            _list.CopyTo(array, arrayIndex);
        }

        public virtual bool Remove(T item) {
            if (_list == null) return false;
            if (Count <= minCount) return false;

            int i = _list.IndexOf(item);
            if (i < 0) return false;
            // RemoveAt may still refuse through onBeforeRemove; then false is returned.
            int count = _list.Count;
            RemoveAt(i);
            
            return _list.Count < count;
        }

        /// <summary>
        /// Iterates the live list, so changing it during enumeration makes List&lt;T&gt;'s
        /// enumerator throw.
        /// </summary>
        public IEnumerator<T> GetEnumerator() {
            if (_list != null)
                foreach (T obj in this._list) {
                    yield return obj;
                }
        }

        IEnumerator IEnumerable.GetEnumerator() {
            if (_list != null)
                foreach (T obj in this._list) {
                    yield return obj;
                }
        }

        /// <summary>
        /// Writable only while a list is attached.
        /// </summary>
        public bool IsReadOnly => _list == null;

        public bool IsFixedSize => false;

        public virtual int Count => _list == null ? 0 : _list.Count;

        public object SyncRoot => this;

        public bool IsSynchronized => false;

        /// <summary>
        /// The typed indexer takes the same replace path as the object indexer, raising OnReplace
        /// then ItemChanged, but stores any T including null.
        /// </summary>
        T IList<T>.this[int v] { get => _list == null ? default(T) : _list[v]; set {
                if (_list == null) return;
               _list[v] = value;
                replaceList?.Invoke(this, EventArgs.Empty);
                Changed(ListChangedType.ItemChanged, v);
            }
        }

        public virtual object this[int index] {
            get {
                if (_list == null) return null;
                return _list[index];
            }
            set {
                if (_list == null) return;
                // A value that is not a T is ignored rather than stored.
                var t = value as T;
                if (t == null) return;
                _list[index] = t;
                replaceList?.Invoke(this, EventArgs.Empty);
                Changed(ListChangedType.ItemChanged, index);
            }
        }

        /// <summary>
        /// Returns the new index, Count - 1 after the append, or -1 when detached or when value is
        /// not a T.
        /// </summary>
        public virtual int Add(object value) {
            if (_list == null) return -1;
            var t = value as T;
            if (t == null) return -1;
            Add(t);
            return _list.Count - 1;
        }

        public bool Contains(Object value) {
            if (_list == null) return false;
            T t = value as T;
            if (t == null) return false;
            return _list.Contains(t);
        }

        public int IndexOf(Object value) {
            if (_list == null) return -1;
            T t = value as T;
            if (t == null) return -1;
            return _list.IndexOf(t);
        }
      
        public virtual void Insert(int index, Object value) {
            if (_list == null) return;
            T t = value as T;
            if (t == null) return;
            Insert(index, t);
        }

        public virtual void Remove(Object value) {
            if (_list == null) return;
            if (Count <= minCount) return;
            T t = value as T;
            if (t == null) return;
            // The result of Remove(T) is dropped because IList.Remove returns nothing.
            bool del = Remove(t);
        }

        public void CopyTo(Array array, int index) { }

        /// <summary>
        /// Reported true even when detached, in which case AddNew returns null.
        /// </summary>
        public bool AllowNew => true;

        public bool AllowEdit => true;

        public bool AllowRemove => true;

        public bool SupportsChangeNotification => true;

        public bool SupportsSearching => true;

        public bool SupportsSorting => false;

        public bool IsSorted => false;

        public PropertyDescriptor SortProperty => null;

        public ListSortDirection SortDirection => ListSortDirection.Ascending;

        /// <summary>
        /// The parameterless form, called through IBindingList, raises the add events.
        /// </summary>
        public virtual Object AddNew() {
            return AddNew(true);
        }

        /// <summary>
        /// Record sources are tried in order until one gives non-null: an onNew handler, a static
        /// method of T named by Defs.Init, then newType or ReflectUti.Create&lt;T&gt;; onBeforeNew
        /// can cancel before any of them, and with genEvents false the record is appended with no
        /// notification.
        /// </summary>
        public Object AddNew(bool genEvents) {
            if (_list == null) return null;
            if (onBeforeNew != null) {
                var ne = new BeforeNewArgs() { accept = true };
                onBeforeNew(this, ne);
                if (!ne.accept) return null;
            }
            T t = default(T);
            if (onNew != null) {
                var ne = new NewArgs();
                onNew(this, ne);
                t = ne.newObject;
            }
            if (t == null) {
                var meth = typeof(T).FindMethod(Defs.Init, BindingFlags.Static | BindingFlags.FlattenHierarchy);
                if (meth != null) {
                    t = meth.Invoke(null, null) as T;
                }
            }
            if (t == null) {
                t = newType == null ? ReflectUti.Create<T>() : (T)newType.Create();
            }
            if (t != null) {
                _list.Add(t);
                if (genEvents) {
                    DoAfterAdd(_list.Count - 1, t);
                }
            }
            // Null when every source fails, and nothing is added then.
            return t;
        }

        /// <summary>
        /// Index and sort requests do nothing, in line with SupportsSorting false, and Find reports
        /// no match.
        /// </summary>
        public void AddIndex(PropertyDescriptor property) { }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction) { }

        public int Find(PropertyDescriptor property, Object key) { return -1; }

        public void RemoveIndex(PropertyDescriptor property) { }

        public void RemoveSort() { }

        /// <summary>
        /// onNew and onBeforeNew feed AddNew, onRemove and onBeforeRemove feed RemoveAt, and
        /// onFieldChanged is raised by FieldDescriptor.SetValue.
        /// </summary>
        public event NewEvent onNew;
        public event BeforeNewEvent onBeforeNew;
        public event RemoveEvent onRemove;
        public event BeforeRemoveEvent onBeforeRemove;
        public event FieldChangedEvent onFieldChanged;

        /// <summary>
        /// Protected so derived classes can raise onAfterAdd directly, as DoAfterAdd does.
        /// </summary>
        protected AfterAddEvent _onAfterAdd;
        public event AfterAddEvent onAfterAdd {
            add {
                _onAfterAdd = (AfterAddEvent)Delegate.Combine(_onAfterAdd, value);
            }
            remove {
                _onAfterAdd = (AfterAddEvent)(Delegate.Remove(_onAfterAdd, value));
            }
        }

        /// <summary>
        /// Pre-order walk: a group node's descriptor comes before those of its element columns,
        /// which follow in collection order.
        /// </summary>
        private static IEnumerable<PropertyDescriptor> Descriptors (List<FieldNode> nodes) {
            foreach (var item in nodes) {
                yield return item.descriptor;
                foreach (var prop in Descriptors (item.children)) {
                    yield return prop;
                }
            }            
        }
    }

}
