/*
 * Link recursively binds a control tree to properties of one object. For each control with
 * attached information, it splits a path string into segments. When the first segment matches
 * internalName, it walks the remaining segments from o through its members, then binds the control
 * to the final member. Every child control is then visited with the same name and object.
 */
using System;
using System.Linq;
using System.Windows.Forms;



namespace TeltaZo
{
    public static class DataLink
    {
        public static void Link(string internalName, object o, Control c)
        {
            // This early return also skips the child walk below, so nothing in this subtree is
            // linked.
            if (BaseLibNet2020.CommandToken.InsertCommand(internalName))
                return;


            // A null object or control stops the call before the child walk as well.
            if (o == null||c==null)
                return;


            // Only controls for which this lookup gives a value take part in binding; other
            // controls still have their children visited.
            if (BaseLibNet2020.EmulatorOptions.InsertCommand(c) != null)
            {
                var f = BaseLibNet2020.AddinSettings.InsertCommand(c);

                // fieldList starts from a shared static value and is replaced when one of the two
                // source strings passes the check.
                var fieldList = BaseLibNet2020.VectorOptions.categoryAvailable;
                var s = BaseLibNet2020.ServerDesigner.InsertCommand(f);

                // The first source string wins; the second is split only when this check on the
                // first one fails.
                if (!BaseLibNet2020.CommandToken.InsertCommand(BaseLibNet2020.Project.InsertCommand(f)))
                {
                    var separators = BaseLibNet2020.EmulatorStack.InsertCommand(BaseLibNet2020.PathLayout.InsertCommand(9052));
                    separators[BaseLibNet2020.PathLayout.InsertCommand(9056)] = (char)BaseLibNet2020.PathLayout.InsertCommand(9060);
                    fieldList = BaseLibNet2020.PictureProvider.InsertCommand(BaseLibNet2020.Project.InsertCommand(f), separators).ToList();
                }
                else if (!BaseLibNet2020.CommandToken.InsertCommand(BaseLibNet2020.ServerDesigner.InsertCommand(f)))
                {
                    var separators = BaseLibNet2020.EmulatorStack.InsertCommand(BaseLibNet2020.PathLayout.InsertCommand(9064));
                    separators[BaseLibNet2020.PathLayout.InsertCommand(9068)] = (char)BaseLibNet2020.PathLayout.InsertCommand(9072);
                    fieldList = BaseLibNet2020.PictureProvider.InsertCommand(s, separators).ToList();
                    if (fieldList != null)
                    {
                        // With enough segments, one picked by an offset from the count moves into
                        // s and leaves the list. The list then holds the path and s the member to
                        // bind. In the first branch, s keeps the value read from f above.
                        if (BaseLibNet2020.ActivatorSet.InsertCommand(fieldList) >= BaseLibNet2020.PathLayout.InsertCommand(9076))
                        {
                            s = BaseLibNet2020.PictureInfo.InsertCommand(fieldList, BaseLibNet2020.ActivatorSet.InsertCommand(fieldList) - BaseLibNet2020.PathLayout.InsertCommand(9080));
                            BaseLibNet2020.PaneType.InsertCommand(fieldList, BaseLibNet2020.ActivatorSet.InsertCommand(fieldList) - BaseLibNet2020.PathLayout.InsertCommand(9084));
                        }
                    }
                }

                if (fieldList != null)
                {
                    // Too few segments means there is nothing to match or walk.
                    if (BaseLibNet2020.ActivatorSet.InsertCommand(fieldList) > BaseLibNet2020.PathLayout.InsertCommand(9088))
                    {
                        if (BaseLibNet2020.DialogAttribute.InsertCommand(BaseLibNet2020.PictureInfo.InsertCommand(fieldList, BaseLibNet2020.PathLayout.InsertCommand(9092)), internalName))
                        {
                            // Removing the matched segment lets the walk start with the next one.
                            BaseLibNet2020.PaneType.InsertCommand(fieldList, BaseLibNet2020.PathLayout.InsertCommand(9096));

                            var p = o;

                            // Each branch that resolves a segment removes it. The walk ends when
                            // p becomes null: a member along the path holds null, or a segment
                            // resolves through neither branch.
                            while (p != null && BaseLibNet2020.ActivatorSet.InsertCommand(fieldList) > BaseLibNet2020.PathLayout.InsertCommand(9116))
                            {
                                // Each segment is first looked up on the runtime type of p, and a
                                // second lookup is tried only when the first fails its check.
                                var pop = BaseLibNet2020.PictureConverter.InsertCommand(BaseLibNet2020.FormInvoker.FreeProject(p), BaseLibNet2020.PictureInfo.InsertCommand(fieldList, BaseLibNet2020.PathLayout.InsertCommand(9100)));

                                if (BaseLibNet2020.NodeScope.InsertCommand(pop, BaseLibNet2020.AddinTable.categoryAvailable))
                                {
                                    p = BaseLibNet2020.MemoryManager.InsertCommand(pop, p, BaseLibNet2020.BuilderResolver.categoryAvailable);

                                    BaseLibNet2020.PaneType.InsertCommand(fieldList, BaseLibNet2020.PathLayout.InsertCommand(9104));
                                }
                                else
                                {
                                    var xpop = BaseLibNet2020.ActivatorService.InsertCommand(BaseLibNet2020.FormInvoker.FreeProject(p), BaseLibNet2020.PictureInfo.InsertCommand(fieldList, BaseLibNet2020.PathLayout.InsertCommand(9108)));

                                    if (BaseLibNet2020.RegistryAttribute.InsertCommand(xpop, BaseLibNet2020.SolutionContext.categoryAvailable))
                                    {
                                        p = BaseLibNet2020.ConditionList.InsertCommand(xpop, p);

                                        BaseLibNet2020.PaneType.InsertCommand(fieldList, BaseLibNet2020.PathLayout.InsertCommand(9112));
                                    }
                                    else
                                    {
                                        // A segment that names no member binds nothing.
                                        p = null;
                                    }
                                }

                            }

                            // Binding needs the walk to end on a non-null object whose type passes
                            // the same check for s as the first branch of the walk.
                            if (p != null)
                            {
                                if (BaseLibNet2020.NodeScope.InsertCommand(BaseLibNet2020.PictureConverter.InsertCommand(BaseLibNet2020.FormInvoker.FreeProject(p), s), BaseLibNet2020.AddinTable.categoryAvailable))
                                {
                                    // The control's collection receives a call first, then the new
                                    // Binding is made on that same collection. It uses a fixed
                                    // property string, p as the data source and s as the member.
                                    BaseLibNet2020.TemplateEditor.InsertCommand(BaseLibNet2020.TemplateScope.InsertCommand(c));

                                    Binding bd = BaseLibNet2020.StreamResolver.InsertCommand(BaseLibNet2020.TemplateScope.InsertCommand(c), BaseLibNet2020.SolutionCollection.InsertCommand(7477), p, s);
                                }
                            }
                        }
                    }
                }
            }


            // The enumerator is driven by hand, and the finally block disposes it when it is
            // IDisposable, just as foreach would.
            var ec = BaseLibNet2020.ToolboxList.InsertCommand(c).GetEnumerator();
            try
            {
                // Recursion follows the control tree, and each child is matched against the same
                // root object o, not the object reached by its parent.
                while (BaseLibNet2020.MemoryCollection.InsertCommand(ec))
                    Link(internalName, o, BaseLibNet2020.VectorTable.InsertCommand(BaseLibNet2020.CommandHelper.InsertCommand(ec)));
            }
            finally
            {
                var disposable = ec as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

    }
}
