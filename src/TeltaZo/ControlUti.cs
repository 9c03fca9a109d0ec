using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;


namespace TeltaZo
{
    public static partial class ControlUti
    {/// <summary>Возвращает управляемые элементы, которые подходят под заданный класс (рекурсивно)
        /// Значение свойства Visible элементов игнорируется. Только тот экземпляр ипользуем, что вернулся - не Controls!
        /// </summary><example>foreach(Label x in form.ControlsOfType&lt;Label>()) x.Visible=!x.Visible;</example>
        public static IEnumerable<T> ControlsOfType<T>(this Control ctrMain) where T : class
        { return GetControlsOfType<T>(ctrMain); }
        /// <summary>Возвращает управляемые элементы, которые подходят под заданный класс (рекурсивно)
        /// Значение свойства Visible элементов игнорируется. Только тот экземпляр ипользуем, что вернулся - не Controls!
        /// </summary><example>foreach(Label x in form.ControlsOfType&lt;Label>()) x.Visible=!x.Visible;</example>
        public static IEnumerable<T> GetControlsOfType<T>(Control ctrMain) where T : class
        { return GetControlsOfType<T>(ctrMain, null); }
        /// <summary>The controls of type T under ctrMain (recursively), leaving out Except and its subtree.</summary>
        public static IEnumerable<T> GetControlsOfType<T>(Control ctrMain, Control Except) where T : class
        { return GetControls(ctrMain.Controls, Except).OfType<T>(); }

        public static IEnumerable<Control> GetControls(Control.ControlCollection Controls, bool visibleOnly = false)
        {	return GetControls(Controls, null, visibleOnly); 	}
        public static IEnumerable<Control> GetControls(this Control ctrMain, Control Except, bool visibleOnly = false)
        {	if (ctrMain != Except)
            {	if (!visibleOnly || !(ctrMain is IVisible v) || v.Visible)
                    yield return ctrMain;
            }
            foreach (Control ctr in GetControls(ctrMain.Controls, Except, visibleOnly))
                yield return ctr;
        }
        public static IEnumerable<Control> ControlsRecursive(this Control ctrMain, bool visibleOnly = false)
        { return ControlsRecursive(ctrMain, null, visibleOnly); }
        public static IEnumerable<Control> ControlsRecursive(this Control ctrMain, Control Except, bool visibleOnly = false)
        {	return GetControls(ctrMain, Except, visibleOnly);	}

        public static Control FindControl(Control.ControlCollection Controls, string ControlName)
        {	if (ControlName == null || ControlName.Length == 0) return null;
            // Passing true here means controls inside a hidden IVisible container are never found
            // by name.
            IEnumerator<Control> evWorker = GetControls(Controls, true).GetEnumerator();
            while (evWorker.MoveNext())
            {	Control ctr = evWorker.Current;
                if (ctr.Name == ControlName) return ctr;
            }
            return null;
        }

        /// <summary>
        /// Ищет в контейнере Parent (рекурсивно, в том числе в нем самом) элемент управления, реализующии интерфейс IRWDataField и имеющий FieldName==fieldName.
        /// </summary>
        /// <param name="parent">Выполняет поиск в этом контейнере</param>
        /// <param name="fieldName">FieldName</param>
        public static IEnumerable<IRWDataField> EnumFields(this Control parent, string fieldName)
        {
            foreach (IRWDataField rwd in parent.EnumControls<IRWDataField>(true))
            {   string fn = rwd.FieldName.Trim();
                // FieldName is trimmed before comparing, so a control whose name differs
                // only by surrounding spaces still matches; an empty name never matches.
                if (Defs.NullOrEmpty(fn) || fn != fieldName) continue;
                yield return rwd;
            }
        }
        /// <summary>
        /// Ищет в контейнере Parent (рекурсивно, в том числе в нем самом) элемент управления, реализующии интерфейс IRWDataField и имеющий FieldName из списка.
        /// </summary>
        /// <param name="parent">Выполняет поиск в этом контейнере</param>
        /// <param name="fields">Список FieldName</param>
        public static IEnumerable<IRWDataField> EnumFields(this Control parent, IEnumerable<string> fields)
        {
            // fields is read into a set once, so duplicate names collapse and each lookup is a
            // hash probe; a null sequence throws on the first enumeration.
            HashSet<string> fs = new HashSet<string>(fields);
            foreach (IRWDataField rwd in parent.EnumControls<IRWDataField>(true))
            {   string fn = rwd.FieldName.Trim();
                if (Defs.NullOrEmpty(fn) || !fs.Contains(fn)) continue;
                yield return rwd;
            }
        }

        /// <summary>
        /// The controls of type T: parent itself first, then its children in order, each child's own
        /// children following it when recursive is set.
        /// </summary>
        public static IEnumerable<T> EnumControls<T>(this Control parent, bool recursive)
        {   return (recursive ? parent.GetControls(null) : parent.Controls.Cast<Control>().Prepend(parent)).OfType<T>();   }
        /// <summary>Возвращает первый управляемый элемент, которые подходит под заданный класс (рекурсивно)
        /// Значение свойства Visible элементов игнорируется.
        /// </summary>
        public static T FindControl<T>(this Control parent) where T : Control
        { foreach (T ctr in parent.EnumControls<T>(true)) return ctr; return null; }
        /// <summary>Возвращает элемент, которые искомый тип или null, если не найден (рекурсивно)
        /// </summary>
        public static T FindControl<T>(this Control Parent, string ControlName) where T : class
        {   return Parent.FindControlRecursive(ControlName) as T;   }
        /// <summary>Ищет первый управляемый элемент с заданным именем (рекурсивно)
        /// </summary>
        public static Control FindControlRecursive(this Control Parent, string controlName)
        {	if (controlName == null || controlName.Length == 0) return null;
            // The search includes Parent itself, as GetControls yields the root before its
            // children.
            IEnumerator<Control> evWorker = Parent.ControlsRecursive(true).GetEnumerator();
            while (evWorker.MoveNext())
            {	Control ctr = evWorker.Current;
                if (ctr.Name == controlName) return ctr;
            }
            return null;
        }
        /// <summary>
        /// Depth-first, pre-order: each control is yielded before its children. A control equal to
        /// Except is skipped together with its whole subtree, and with visibleOnly a hidden
        /// IVisible control hides its subtree too.
        /// </summary>
        public static IEnumerable<Control> GetControls(Control.ControlCollection Controls, Control Except, bool visibleOnly = false)
        {	foreach (Control ctr in Controls)
            {	if (Except != null && ctr == Except) continue;
                if (visibleOnly && ctr is IVisible v && !v.Visible) continue;
                yield return ctr;
                if (ctr.Controls.Count > 0)
                    foreach (Control child in GetControls(ctr.Controls, Except, visibleOnly))
                        yield return child;
            }
        }

        #region Delocalize
        /// <summary>Устанавливает параметр Localizable=false на всех доступных через свойства этой страницы компонентах</summary>
		public static void Delocalize(this IComponent c, bool recursive = false)
		{	HashSet<IComponent> delocalized = new HashSet<IComponent>();
        // The same ids set is passed by ref to every nested call, so property keys recorded for
        // one component are seen by all the others.
        HashSet<string> ids = WinformLocalizationUti.LocalizerPrefixesField;
			c.Delocalize(delocalized, recursive, ref ids, WinformLocalizationUti.DefaultLoccalizerPrefix);
			// Clearing only frees this call's visited set; the ids set from WinformLocalizationUti
			// is kept.
			delocalized.Clear();
		}
		static void Delocalize(this IComponent c, HashSet<IComponent> delocalized, bool recursive,
						ref HashSet<string> ids, string prefix)
		{	if (c == null || delocalized.Contains(c)) return;
			// When the shared prefix set is null a fresh set is created and passed back by ref, so
			// later recursive calls reuse the same set.
			if (ids == null)
            {	ids = new HashSet<string>();
                ids.Add(MeGlobals.ControlDaltara);
            }
			ILocalizerPrefix lp = c as ILocalizerPrefix;
			prefix = lp == null ? prefix : lp.Localizer.Prefix;
			Control f = c as Control;
			// A top-level control replaces the inherited prefix with its module file name plus its
			// full type name, so everything below it is keyed under that form.
			if (f != null && prefix.IsNotNull() && f.Parent == null)
			{	string fp = f.GetType().Module.Name;	// имя файла
				if (fp.IsNotNull())
				{	prefix = fp + '\\' + f.GetType().FullName;	// как в исполняемом файле (Debug)
				}
			}
			Type dType = c.GetType();
			try
			{	foreach (PropertyInfo pi in dType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
				{	if (ids.Contains(pi.Name)) continue;									// уже проверяли это свойство
					if (pi.DeclaringType.FullName == MeGlobals.WinFormsControl) continue;				// Component.Container Component.Site
					if (pi.Name == nameof(Component.Site)) continue;									// Localizable отпадает. Так то overload [Browsable(false)]
					if (pi.Name == nameof(Component.Container)) continue;								// наверное тоже overload [Browsable(false)]
					if (pi.Name == nameof(ContainerControl.ActiveControl)) continue;					// посильнее overload [Browsable(false)]
					if (pi.Name == nameof(ContainerControl.ParentForm)) continue;						// посильнее overload [Browsable(false)]
					if (pi.Name == nameof(Control.Size)) continue;
					if (pi.Name == nameof(Control.ClientSize)) continue;
					if (pi.Name == nameof(Control.DisplayRectangle)) continue;
					if (pi.Name == nameof(Control.Parent)) continue;
					if (pi.Name == nameof(Control.TopLevelControl)) continue;
					if (Attribute.GetCustomAttribute(pi, Defs.BrowsableFalseType) != null) continue;	// overload
					if (Attribute.GetCustomAttribute(pi, MeGlobals.InternalOverloadAttributeType) != null) continue;
					MethodInfo gm = pi.GetGetMethod(nonPublic:true);
					MethodInfo sm = pi.GetSetMethod(nonPublic:true);
					if ((gm == null || !gm.IsPublic) && (sm == null || !sm.IsPublic)) continue;			// не паблик

                    string tn = pi.PropertyType.Name;

                    // The key joins the prefix, component type name, property type name and
                    // property name with '‗'; names checked at the top of the loop are only
                    // skipped when a plain property name is in ids, not these composite keys.
                    ids.Add(prefix + '‗' + c.GetType().Name + '‗' + pi.PropertyType.Name + '‗' + pi.Name);
					if (pi.Name != (MeGlobals.Localizable)) continue;											// интересует только Localizable
					if (tn != MeGlobals.BooleanCapital) continue;  	// тип должен быть bool
					// A Localizable property without a setter is skipped on controls; on
					// non-control components the call below may still be attempted and any
					// exception lands in the empty catch.
					if (sm == null && f != null) continue;	// к тому же set, for Form
					// A component already marked during recursion through its own container
					// components is not processed a second time.
					if (delocalized.Contains(c)) return;
					// With recursive set, an IContainer descends into its Components instead of
					// having its own Localizable property set.
					if (recursive && c is IContainer contain)													// recursive = true
					{	foreach (object o in contain.Components)
							if (o is IComponent ic)
								Delocalize(ic, delocalized, recursive, ref ids, prefix);
					}
					else pi.SetValue(c, Defs.unknownField);
				}
				// The component is added to delocalized before its fields are walked, so cycles
				// between fields that point back to it end at the guard at the top of the method.
				if (!delocalized.Contains(c))  // recursive = true
				{	delocalized.Add(c);
					// Non-public fields are included so that designer-generated private component
					// fields are reached; NonSerialized fields are skipped.
					FieldInfo[] fields = dType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
					foreach (FieldInfo fi in fields)
					{	if (fi.GetCustomAttribute(MeGlobals.NonSerializedType) != null) continue;
						object o = fi.GetValue(c);
						if (!(o is IComponent ic)) continue;
						Delocalize(ic, delocalized, recursive, ref ids, prefix);
					}
				}
				// Child controls are visited only when recursive is set; MDI child forms are left
				// out so a separate form is not handled under its parent.
				if (recursive && f != null)															// recursive = true
					foreach (object child in f.Controls)
						if (child is Control fc && !(fc is Form fm && fm.IsMdiChild))									// дети отдельных форм мы отключаем
							Delocalize(fc, delocalized, recursive, ref ids, prefix);
			}
			catch // не нужно проверять - тогда не видно проблемности MapGridFrame.cs
			{
			}
		}
        static void Delocalize(this IContainer container, HashSet<IComponent> delocalized, bool recursive = false)
		{	if (container is null) return;
			HashSet<string> ids = WinformLocalizationUti.LocalizerPrefixesField;
			foreach (object o in container.Components)
				Delocalize(o as IComponent, delocalized, recursive, ref ids, WinformLocalizationUti.DefaultLoccalizerPrefix);
		}
        #endregion Delocalize

        #region windowsFontScale

        /// <summary>Возвращает масштаб шрифта в процентах / 100 в случае, когда размер шрифта не по умолчанию [100%].</summary>
        public static double windowsFontScale
        { get
            {   if (wfs < 0)
                {   double fnsc = 1;
                    // Any registry failure is swallowed and the scale stays 1; the result is
                    // cached in wfs either way, so the registry is read at most once per process.
                    try
                    {   using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(MeGlobals.ControlPanelDesktop))
                        {   if (rk != null)
                            {   object logPixels = rk.GetValue(MeGlobals.LogPixels);
                                if (logPixels != null)
                                {   int dpo  = logPixels.GetHashCode();
                                    // LogPixels is the display DPI with 96 as the 100% baseline,
                                    // so 120 gives a scale of 1.25 and 144 gives 1.5; values of 96
                                    // or less, or 1500 or more, leave the scale at 1.
                                    if (dpo > 96 && dpo < 1500) fnsc = dpo / 96.0;
                                }
                            }
                        }
                    } catch {}  wfs = fnsc;
                } return wfs;
            }
        } static double wfs = -1;

        #endregion windowsFontScale

        public delegate bool delTypeCheck(Type type);
    }
}
