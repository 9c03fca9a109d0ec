using System.ComponentModel;

namespace TeltaZo {
    /// <summary>
    /// The non-generic face of a BindingList, so grids and other binders see any BindingList&lt;T&gt;
    /// as a change-notifying bindable list.
    /// </summary>
    public interface IBindingListBase : IBindingList {
    }
}
