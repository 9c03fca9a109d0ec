/*
 * Gives XtraForm and RibbonForm windows a shared IFormBase surface (a layout version, a
 * save-position flag and an idle hook) and adds extension methods that save and restore a window's
 * placement as XML. Each base class hands its idle handler to a registration helper in its
 * constructor and removes it from Application.Idle in Dispose. SaveView writes a root element with
 * a version attribute and, when position is to be saved, an inner element holding the start
 * position and, for manual placement, four integers. LoadView finds the same element and attribute
 * names and applies each value back to the form.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace TeltaZo.Forms
{
	/// <summary>
	/// Base window for plain XtraForm windows. Each instance subscribes to the idle event in its
	/// constructor, unsubscribes when disposed, and keeps its own saved-layout version.
	/// </summary>
	public class FormBase : DevExpress.XtraEditors.XtraForm, IFormBase
	{
		#region constructors
		public FormBase()
		{
			// This registers once per instance; Dispose unsubscribes it, so a disposed form is no
			// longer kept alive by the idle event nor run by it.
			BaseLibNet2020.ControlEventArgs.InsertCommand(new EventHandler(IdleHandler));
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Application.Idle -= IdleHandler;
			base.Dispose(disposing);
		}

		private int version;

		#region IFormBase implementation
		public virtual int Version
		{
			get { return version; }
			set { version = value; }
		}

		/// <summary>
		/// True when the stored constant is non-zero; a derived window can override it.
		/// </summary>
		public virtual bool MustSavePosition => BaseLibNet2020.PathLayout.InsertCommand(11036) != 0;

		public virtual void OnIdle()
		{}
		#endregion

		private void IdleHandler(object sender, EventArgs e)
		{
			BaseLibNet2020.PackageType.InsertCommand(this);
		}
	}

	
	#region FormUti
	public static class FormUti
	{		public static void LoadView(this Form form, string xml)
		{
            // Leaves the form untouched when this parameterless check holds; SaveView returns null
            // under the same check, so loading and saving are switched off together.
            if (BaseLibNet2020.AddinStream.InsertCommand()) return;
            // Also stops before any parsing when the check on the xml string holds.
            if (BaseLibNet2020.CommandToken.InsertCommand(xml)) return;
            XmlDocument doc = BaseLibNet2020.ControlScope.InsertCommand();
            BaseLibNet2020.TextFileResolver.InsertCommand(doc, xml);
            XmlNode node = BaseLibNet2020.MethodSerializer.InsertCommand(doc);
			// Steps from node to node while the current node has a name and the ImageTable test
			// against the root name that SaveView writes holds. If the walk runs past the last
			// node, node becomes null and the method returns just below.
			while ((BaseLibNet2020.MenuItemLoader.InsertCommand(node) != null) && (BaseLibNet2020.ImageTable.InsertCommand(BaseLibNet2020.MenuItemLoader.InsertCommand(node), BaseLibNet2020.SolutionCollection.InsertCommand(8733))))
				node = BaseLibNet2020.TextFileDesigner.InsertCommand(node);

			if (node == null) return;
      // The children are enumerated by hand so that the enumerator can be disposed in the finally
      // block even when applying a value throws.
      var nodes = BaseLibNet2020.QueueManager.InsertCommand(BaseLibNet2020.ProjectResolver.InsertCommand(node));
			try
			{
			while (BaseLibNet2020.MemoryCollection.InsertCommand(nodes))
			{
        var child = BaseLibNet2020.EditorConverter.InsertCommand(BaseLibNet2020.CommandHelper.InsertCommand(nodes));
				// Only children with the name of SaveView's inner element are read; every other
				// child is skipped.
				if (BaseLibNet2020.DialogAttribute.InsertCommand(BaseLibNet2020.MenuItemLoader.InsertCommand(child), BaseLibNet2020.SolutionCollection.InsertCommand(8742)))
				{
          var attributes = BaseLibNet2020.ActivityTree.InsertCommand(BaseLibNet2020.DeviceLayout.InsertCommand(child));
					try
					{
					while (BaseLibNet2020.MemoryCollection.InsertCommand(attributes))
					{
            var attribute = BaseLibNet2020.ConfigToken.InsertCommand(BaseLibNet2020.CommandHelper.InsertCommand(attributes));
            string name = BaseLibNet2020.MenuItemLoader.InsertCommand(attribute);
						// The start position is converted and applied without a catch, so a value
						// that fails to convert ends LoadView with that exception once both
						// enumerators are disposed, and later attributes are not applied. The four
						// integer attributes below each sit in an empty catch, so a bad one is
						// skipped and the rest still apply. Attributes with any other name are
						// ignored.
						if (BaseLibNet2020.DialogAttribute.InsertCommand(name, BaseLibNet2020.SolutionCollection.InsertCommand(8759)))
							BaseLibNet2020.Directory.InsertCommand(form, BaseLibNet2020.ReferenceSet.InsertCommand(BaseLibNet2020.QueueList.InsertCommand(BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.ProjectDictionary.InsertCommand()), BaseLibNet2020.Emulator.InsertCommand(attribute))));
						

						else if (BaseLibNet2020.DialogAttribute.InsertCommand(name, BaseLibNet2020.SolutionCollection.InsertCommand(8784)))

							try { BaseLibNet2020.CommandResolver.InsertCommand(form, BaseLibNet2020.ContextLoader.InsertCommand(BaseLibNet2020.Emulator.InsertCommand(attribute))); } catch {}

						else if (BaseLibNet2020.DialogAttribute.InsertCommand(name, BaseLibNet2020.SolutionCollection.InsertCommand(8793)))
							try { BaseLibNet2020.DeploymentStack.InsertCommand(form, BaseLibNet2020.ContextLoader.InsertCommand(BaseLibNet2020.Emulator.InsertCommand(attribute))); } catch {}
						
						
						else if (BaseLibNet2020.DialogAttribute.InsertCommand(name, BaseLibNet2020.SolutionCollection.InsertCommand(8800)))

							try { BaseLibNet2020.DeviceQueue.FreeProject(form, BaseLibNet2020.ContextLoader.InsertCommand(BaseLibNet2020.Emulator.InsertCommand(attribute))); } catch {}

						else if (BaseLibNet2020.DialogAttribute.InsertCommand(name, BaseLibNet2020.SolutionCollection.InsertCommand(8811)))

							try { BaseLibNet2020.DiskSite.InsertCommand(form, BaseLibNet2020.ContextLoader.InsertCommand(BaseLibNet2020.Emulator.InsertCommand(attribute))); } catch {}
					}
					}
					finally
					{
						// Disposes the attribute enumerator when it implements IDisposable, before
						// the next child is read.
						IDisposable disposable = BaseLibNet2020.Connection.InsertCommand(attributes);
						if (disposable != null) BaseLibNet2020.PackageStack.InsertCommand(disposable);
					}
				}
			}
			}
			finally
			{
				IDisposable disposable = BaseLibNet2020.Connection.InsertCommand(nodes);
				if (disposable != null) BaseLibNet2020.PackageStack.InsertCommand(disposable);
			}
		}

		public static string SaveView(this Form form)
		{
            // Returns null under the same check that makes LoadView do nothing, while a null form
            // yields an empty string, so callers can tell the two cases apart.
            if (BaseLibNet2020.AddinStream.InsertCommand()) return null;
            if (form == null) return string.Empty;
            // formBase may be null; the code then writes no version and always writes the position
            // element.
            IFormBase formBase = BaseLibNet2020.IconLayout.InsertCommand(form);
            System.Text.StringBuilder sb = BaseLibNet2020.ConnectionStream.InsertCommand();
            XmlWriterSettings settings = BaseLibNet2020.DeviceSet.InsertCommand();
            // Two flags and two strings from stored constants are set on the settings here, before
            // the settings go to the writer factory below.
            BaseLibNet2020.LineHelper.InsertCommand(settings, BaseLibNet2020.PathLayout.InsertCommand(11040) != 0);
            BaseLibNet2020.EditorSerializer.InsertCommand(settings, BaseLibNet2020.SolutionCollection.InsertCommand(8824));
            BaseLibNet2020.FileDesigner.InsertCommand(settings, BaseLibNet2020.SolutionCollection.InsertCommand(1790));
            BaseLibNet2020.LineDesigner.InsertCommand(settings, BaseLibNet2020.PathLayout.InsertCommand(11044) != 0);
            XmlWriter writer = BaseLibNet2020.AssistantAttribute.InsertCommand(sb, settings);
			
			try
			{
        // Opens the root element that LoadView searches for; the last end-element call in the try
        // closes it.
        BaseLibNet2020.ClientLoader.InsertCommand(writer, BaseLibNet2020.SolutionCollection.InsertCommand(8733));
				if (formBase != null) {
					int version = BaseLibNet2020.PaneEventArgs.InsertCommand(formBase);
                    BaseLibNet2020.DatabaseType.InsertCommand(writer, BaseLibNet2020.SolutionCollection.InsertCommand(7462), BaseLibNet2020.AspectType.InsertCommand(ref version));	// version
				}
				
				// The position block is written for any form that is not an IFormBase, and for an
				// IFormBase window only when the BookmarkProvider test passes; otherwise the
				// output holds only the root and its version.
				if ((formBase == null) || BaseLibNet2020.BookmarkProvider.InsertCommand(formBase)) {
          BaseLibNet2020.ClientLoader.InsertCommand(writer, BaseLibNet2020.SolutionCollection.InsertCommand(8742));
                    // Stores the start position as its enum name, which LoadView converts back
                    // under the same attribute key.
                    BaseLibNet2020.DatabaseType.InsertCommand(writer, BaseLibNet2020.SolutionCollection.InsertCommand(8759), BaseLibNet2020.ComponentSerializer.InsertCommand(form).ToString());

                    // Only manual placement records the four integers: a CenterScreen form saves
                    // just its start position, so LoadView restores nothing more for it.
                    if (BaseLibNet2020.ComponentSerializer.InsertCommand(form) == FormStartPosition.Manual)
                    {
                        int value = BaseLibNet2020.MenuTable.InsertCommand(form);
                        BaseLibNet2020.DatabaseType.InsertCommand(writer, BaseLibNet2020.SolutionCollection.InsertCommand(8784), BaseLibNet2020.AspectType.InsertCommand(ref value));
                        value = BaseLibNet2020.DockingPaneSerializer.InsertCommand(form);
                        BaseLibNet2020.DatabaseType.InsertCommand(writer, BaseLibNet2020.SolutionCollection.InsertCommand(8793), BaseLibNet2020.AspectType.InsertCommand(ref value));
                        value = BaseLibNet2020.ViewDictionary.FreeProject(form);
                        BaseLibNet2020.DatabaseType.InsertCommand(writer, BaseLibNet2020.SolutionCollection.InsertCommand(8800), BaseLibNet2020.AspectType.InsertCommand(ref value));
                        value = BaseLibNet2020.DockingPaneOptions.InsertCommand(form);
                        BaseLibNet2020.DatabaseType.InsertCommand(writer, BaseLibNet2020.SolutionCollection.InsertCommand(8811), BaseLibNet2020.AspectType.InsertCommand(ref value));
                    }
                    // Closes the inner element. It is only reached when the inner element was
                    // opened, so keep it paired with the open at the top of this block.
                    BaseLibNet2020.ViewStream.InsertCommand(writer);
				}
                // Closes the root element opened at the top of the try.
                BaseLibNet2020.ViewStream.InsertCommand(writer);
			}
			finally
			{
				// The writer is handled in finally so that it is released even when writing
				// throws; the builder is read only after that.
				if (writer != null) BaseLibNet2020.PackageStack.InsertCommand(writer);
			}
			return BaseLibNet2020.SymbolStream.InsertCommand(sb);
       }
	};
	#endregion
	
	/// <summary>
	/// Ribbon counterpart of FormBase with the same registration, disposal and version handling; it
	/// differs in the constant behind MustSavePosition and in the helper that its idle handler
	/// calls.
	/// </summary>
	public class RibbonFormBase : RibbonForm, IFormBase
	{
		#region constructors
		public RibbonFormBase() : base()
		{
			BaseLibNet2020.ControlEventArgs.InsertCommand(new EventHandler(IdleHandler));
		}
		#endregion

		/// <summary>
		/// Removes the handler from Application.Idle only on an explicit dispose, so a disposed
		/// ribbon form is no longer run by idle notifications.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Application.Idle -= IdleHandler;
			base.Dispose(disposing);
		}

		private int version;

		#region IFormBase implementation
		public virtual int Version
		{
			get { return version; }
			set { version = value; }
		}

		public virtual bool MustSavePosition => BaseLibNet2020.PathLayout.InsertCommand(11048) != 0;

		public virtual void OnIdle()
		{}
		#endregion

		private void IdleHandler(object sender, EventArgs e)
		{
			BaseLibNet2020.VectorDesigner.InsertCommand(this);
		}
	}
}
