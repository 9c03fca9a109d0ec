/*
 * Exposes one object of type T to data binding as if it were a list holding exactly that one item.
 * The descriptors built by GetItemProperties read and write the object's visible members through
 * reflection. Each value passes through Duplicates, together with the member's ScaleAttribute and
 * the shared vScale map. Writes through a descriptor, the indexers, Reset and Refresh all end in
 * ShowVector, which raises ListChanged so that bound controls re-read the item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;

using TeltaZo;

namespace TeltaZo {
    /// <summary>
    /// Alla propriety della classe o degli oggetti listati con attributo BindingExpandableAttribute saranno descritti
    /// 
    /// allo scopo di evitare di rendere le propriety visibili al client (ad es. con [Visible(false)] )
    /// </summary>
    [AttributeUsage( AttributeTargets.Property|AttributeTargets.Field , AllowMultiple =false )]
    public class BindingExpandableAttribute : Attribute {
        /// <summary>
        /// Set from the constructor argument, false when omitted; it can be read only inside this
        /// assembly.
        /// </summary>
        internal bool autoAdd;
        public BindingExpandableAttribute( bool autoAdd=false ) {
            this.autoAdd=autoAdd;
        }
    }
    public class BindingObject<T>: ITypedList, IList<T>, IBindingList where T:class{
        /// <summary>
        /// The single element of the list; it may be null, for example after Reset() with no
        /// argument.
        /// </summary>
        T obj;   
            
        /// <summary>
        /// Backing delegate for ListChanged; handlers are added with Delegate.Combine and taken out
        /// with Delegate.Remove, and removing a handler that was never added leaves it unchanged.
        /// </summary>
        ListChangedEventHandler listChanged;  
        public event ListChangedEventHandler ListChanged {
            add { listChanged= Delegate.Combine(listChanged, value) as ListChangedEventHandler; }
            remove { listChanged= Delegate.Remove(listChanged, value) as ListChangedEventHandler; }    
        }
         
        public int count {
            get {
                return 1;
            }
        }

        /// <summary>
        /// vScale may be null; it is stored and not copied, and every descriptor's GetValue and
        /// SetValue read it.
        /// </summary>
        public BindingObject(T obj, Dictionary<object,double> vScale=null) {
            this.obj= obj;
            this.vScale=vScale;
        }
        public class NewArgs {
            public T newObject;
        }
        /// <summary>
        /// ga sarà chiamato quando viene aggiunto un item alla lista
        /// </summary>
        public event NewEvent onNew;
        public delegate void NewEvent(object sender, NewArgs e);
        public event EventHandler OnAdd;

        public event EventHandler OnRemove;

        public event EventHandler OnReplace;

        /// <summary>
        /// Replaces the item (with null when no argument is given) and raises Reset, so bound
        /// controls rebuild their whole view.
        /// </summary>
        public void Reset(T obj=null){
            this.obj= obj;
            ShowVector(ListChangedType.Reset);
        }
        /// <summary>
        /// The delegate is copied to a local first, so a handler removed between the null check and
        /// the call cannot cause a NullReferenceException. The index defaults to 0, the only
        /// position.
        /// </summary>
        void ShowVector( ListChangedType type, int index=0 ) {
            ListChangedEventHandler ga= listChanged;
            if (null==ga) return;
            ga(this, new ListChangedEventArgs(type, index));
        }

        /// <summary>
        /// Raises ItemChanged at index 0 without touching obj, so bindings re-read values that were
        /// changed outside the descriptors.
        /// </summary>
        public void Refresh() {
            ShowVector(ListChangedType.ItemChanged, 0);
        }
        /// <summary>
        /// For this generic class Name is the arity form, "BindingObject`1", whatever T is;
        /// listAccessors is ignored.
        /// </summary>
        public string GetListName(PropertyDescriptor[] listAccessors) {
            return GetType().Name;
        }
        /// <summary>
        /// Only public instance members carrying VisibleAttribute with visible set to true are
        /// described; members without the attribute are left out entirely. Each one is shown under
        /// the name that TransformName returns.
        /// </summary>
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) {
            List<PropertyDescriptor> descriptors= new List<PropertyDescriptor>();
            foreach (MemberInfo memberInfo in typeof(T).
                GetMembers( BindingFlags.Public | BindingFlags.Instance,
                           false )) {
                if (ReflectUti.HasAttribute<VisibleAttribute>(memberInfo)) {
                    if (ReflectUti.Attribute<VisibleAttribute>(memberInfo).visible) {
                        string v= ReflectUti.TransformName(memberInfo);
                        descriptors.Add(new NodeDictionary(this, v, memberInfo));
                    }
                }
            }
            return new PropertyDescriptorCollection(descriptors.ToArray());
        }
        /// <summary>
        /// Property descriptor for one field or property of T; it keeps its parent so that it can
        /// use vScale and raise change notifications.
        /// </summary>
        class NodeDictionary : PropertyDescriptor {
            MemberInfo memberInfo;
            BindingObject<T> parentAddress;
            public NodeDictionary(BindingObject<T> parentAddress, string name, MemberInfo memberInfo)
                : base( name, null) {
                this.parentAddress= parentAddress;
                this.memberInfo= memberInfo;
            }
            
            /// <summary>
            /// The declaring type can be a base class of T when the member is inherited.
            /// </summary>
            public override Type ComponentType {
                get {
                    return memberInfo.DeclaringType;
                }
            }
            
            public override bool IsReadOnly {
                get {
                    return memberInfo.IsReadOnly();
                }
            }
            
            public override Type PropertyType {
                get {
                    return memberInfo.GetReflectedType();
                }
            }
            
            /// <summary>
            /// Pairs with the empty ResetValue: values are never reset through this descriptor.
            /// </summary>
            public override bool CanResetValue(object component) {
                return false;
            }
            
            /// <summary>
            /// A null component yields null instead of throwing; otherwise the raw member value is
            /// passed to Duplicates with the member's ScaleAttribute and the parent's current
            /// vScale.
            /// </summary>
            public override object GetValue(object component) {
                if (null==component) return null;
                return memberInfo.Value(component)
                    .Duplicates(ReflectUti.Attribute<ScaleAttribute>(memberInfo), parentAddress.vScale );
            }
            
            public override void ResetValue(object component) {
            }
            
            /// <summary>
            /// Nothing is written and no event is raised for a null component. Otherwise the
            /// incoming value goes through Duplicates with the same scale inputs plus a true
            /// argument before it is stored, and then ItemChanged at index 0 tells other bindings
            /// to refresh.
            /// </summary>
            public override void SetValue(object component, object value) {
                if (null==component) return;
                memberInfo.Value(component, value
                                 .Duplicates(ReflectUti.Attribute<ScaleAttribute>(memberInfo), parentAddress.vScale , true
                                            ));
                parentAddress.ShowVector(ListChangedType.ItemChanged, 0);
            }
            
            public override bool ShouldSerializeValue(object component) {
                return false;
            }
        }
        /// <summary>
        /// Yields exactly one element, obj, even when it is null.
        /// </summary>
        public IEnumerator<T> GetEnumerator() {
            yield return obj;
        }
        IEnumerator IEnumerable.GetEnumerator() {
            yield return obj;
        }
        /// <summary>
        /// A public field read on every descriptor access, so replacing it takes effect on the next
        /// GetValue or SetValue.
        /// </summary>
        public Dictionary<object, double> vScale;

        public bool IsReadOnly {
            get {
                return true;
            }
        }

        public bool IsFixedSize {
            get {
                return true;
            }
        }

        /// <summary>
        /// Always 1, even when obj is null.
        /// </summary>
        public int Count {
            get {
                return 1;
            }
        }

        public object SyncRoot {
            get {
                return this;
            }
        }

        public bool IsSynchronized {
            get {
                return false;
            }
        }

        /// <summary>
        /// The getter ignores the index. The setter accepts any T, including null, raises OnReplace
        /// and then ItemChanged at the given index.
        /// </summary>
        T IList<T>.this[int index] {

            get {
                return obj;
            }
            set {
                obj= value;
                EventHandler ge= OnReplace;
                if (null!=ge) ge(this, EventArgs.Empty);
                ShowVector(ListChangedType.ItemChanged, index);
            }
        }
        public object this[int index] {
            get {
                return obj;
            }
            set {
                // A value that is null or not a T is dropped silently, with no store and no
                // events.
                T item= value as T;
                if (item==null) return;
                obj= item;
                EventHandler ge= OnReplace;
                if (null!=ge) ge(this, EventArgs.Empty);
                ShowVector(ListChangedType.ItemChanged, index);
            }
        }

        /// <summary>
        /// With T constrained to class, == compares references, so an equal but distinct object
        /// gives -1, and null matches a null obj with 0.
        /// </summary>
        public int IndexOf(T item) {
            return obj==item? 0: -1;
        }

        public void Insert(int index, T item) {
        }

        public void RemoveAt(int index) {
        }

        public void Add(T item) {
        }

        public int Add(object value) {
            return 1;
        }

        public void Clear() {
        }

        public bool Contains(object value) {
            return obj==value;
        }

        public bool Contains(T item) {
            return obj==item;
        }

        /// <summary>
        /// Writes the one item at arrayIndex; a null array or an out-of-range index throws as any
        /// array access would.
        /// </summary>
        public void CopyTo(T[] array, int arrayIndex) {
            array[arrayIndex]= obj;
        }

        public bool Remove(T item) {
            return true;
        }

        public int IndexOf(object value) {
            return value==obj? 0: -1;
        }

        public void Insert(int index, object value) {
        }

        public void Remove(object value) {
        }

        public void CopyTo(Array array, int index) {
        }

        public bool AllowNew {
            get {
                return true;
            }
        }

        public bool AllowEdit {
            get {
                return true;
            }
        }

        public bool AllowRemove {
            get {
                return true;
            }
        }

        /// <summary>
        /// ListChanged is raised through ShowVector, which backs this claim.
        /// </summary>
        public bool SupportsChangeNotification {
            get {
                return true;
            }
        }

        public bool SupportsSearching {
            get {
                return true;
            }
        }

        public bool SupportsSorting {
            get {
                return true;
            }
        }

        public bool IsSorted {
            get {
                return true;
            }
        }

        public PropertyDescriptor SortProperty {
            get {
                return null;
            }
        }

        public ListSortDirection SortDirection {
            get {
                return ListSortDirection.Ascending;
            }
        }

        public object AddNew() {
            return null;
        }

        public void AddIndex(PropertyDescriptor property) {
        }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction) {
        }

        /// <summary>
        /// Returns 0, the only position, whatever the property and key.
        /// </summary>
        public int Find(PropertyDescriptor property, object key) {
            return 0;
        }

        public void RemoveIndex(PropertyDescriptor property) {
        }

        public void RemoveSort() {
        }
    }
}
