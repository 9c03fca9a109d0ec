/*
 * Builds and places the editor controls for reflected fields, grouped by name. BuildField filters
 * one check-box member, finds or creates its WindowStack group, and makes a CheckEdit with a
 * ProjectQueue entry and an optional caption from CreateLabel. It appends the entry to entries and
 * inserts it into the group's list by definition index. LayoutGroup later walks a group's entries
 * in that order and places separators, line labels, captions and editors row by row. It keeps
 * block counts in rowWidth and pixel positions in posX and top, converting blocks to pixels
 * through the blockWidths list. IsFieldVisible lets an onVisible handler decide a member's
 * visibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace TeltaZo
{
	public partial class AutoFieldsControl : PanelControl, ISupportInitialize
	{
		/// <summary>
		/// Lays out the fields of one group below startTop, starting at the given left offset. Rows
		/// wrap when they run past totalBlocks. The height returned is the group box's height when a
		/// group box exists, otherwise the distance top moved from startTop.
		/// </summary>
		void LayoutGroup(Control.ControlCollection controls, WindowStack group, int left, int startTop, out int height, bool flag)
		{
			// The context carries the group and, when a caption line exists, its panel; the paint
			// handler bound below is a method of this object, so it can still reach both after
			// layout returns.
			RegistryContext context = new RegistryContext();
			context.group = group;
			int padLeft, top, posX, rowWidth;
			List<int> sizes;
			int totalBlocks, rowHeight;
			GroupControl groupBox;
			PanelControl groupPanel;
			bool captionPlaced, spaced;
			// padLeft is derived from this control's padding and is added to left whenever a row
			// starts, so every row begins at the same x.
			Padding padding = BaseLibNet2020.PluginResolver.InsertCommand(this);
			padLeft = BaseLibNet2020.AddinInfo.InsertCommand(ref padding);
			top = startTop;
			posX = padLeft + left;
			// rowWidth counts the blocks used so far in the current row and is compared with
			// totalBlocks; posX is the matching pixel cursor and moves separately.
			rowWidth = BaseLibNet2020.PathLayout.InsertCommand(3648);
			// Block counts are turned into pixel widths by passing them with sizes to WindowSet,
			// so every width below starts life as a block count.
			sizes = blockWidths;
			totalBlocks = blockCount;
			rowHeight = BaseLibNet2020.PathLayout.InsertCommand(3652);
			// groupBox and groupPanel are read from shared static members rather than created
			// here; whether groupBox is null decides how height is reported at the end.
			groupBox = BaseLibNet2020.PathSite.categoryAvailable;
			groupPanel = BaseLibNet2020.MenuItemDesigner.categoryAvailable;
			Size clientSize;
			// A caption line gets its own panel whose width is this control's client width less a
			// fixed margin; top moves past the panel's height plus a gap, so fields start below
			// it.
			if (context.group.HasCaptionLine)
			{
				top += BaseLibNet2020.PathLayout.InsertCommand(3656);
				PanelControl linePanel = BaseLibNet2020.AspectContext.InsertCommand();
				BaseLibNet2020.TreeNodeSite.InsertCommand(linePanel, (DevExpress.XtraEditors.Controls.BorderStyles)BaseLibNet2020.PathLayout.InsertCommand(3660));
				BaseLibNet2020.DeploymentStack.InsertCommand(linePanel, top);
				BaseLibNet2020.DiskSite.InsertCommand(linePanel, BaseLibNet2020.PathLayout.InsertCommand(3664));
				BaseLibNet2020.CommandResolver.InsertCommand(linePanel, padLeft + BaseLibNet2020.PathLayout.InsertCommand(3668));
				clientSize = BaseLibNet2020.DomainFactory.FreeProject(this);
				BaseLibNet2020.DeviceQueue.FreeProject(linePanel, BaseLibNet2020.StreamFactory.InsertCommand(ref clientSize) - BaseLibNet2020.PathLayout.InsertCommand(3672));
				context.linePanel = linePanel;
				// The paint handler is attached before the panel is added to controls, so the
				// panel's first paint already goes through PaintCaptionLine.
				BaseLibNet2020.DeploymentOptions.InsertCommand(context.linePanel, new PaintEventHandler(context.PaintCaptionLine));
				BaseLibNet2020.AddinDesigner.InsertCommand(controls, context.linePanel);
				top += BaseLibNet2020.DockingPaneOptions.InsertCommand(context.linePanel) + BaseLibNet2020.PathLayout.InsertCommand(3676);
			}
			// captionPlaced changes how far top moves at the next row break, and spaced suppresses
			// the extra gap added before a line label or a caption.
			captionPlaced = BaseLibNet2020.PathLayout.InsertCommand(3680) != 0;
			spaced = BaseLibNet2020.PathLayout.InsertCommand(3684) != 0;
			foreach (ProjectQueue field in context.group.entries)
			{
				// A separator entry closes any open row by adding its height, resets both row
				// cursors, and places its label at the row start, sized from totalBlocks less a
				// fixed count. top then moves by a fixed step, so the next field always starts a
				// new row.
				if (field.definition is SeparatorDefinitionAttribute)
				{
					if (rowHeight > BaseLibNet2020.PathLayout.InsertCommand(3688))
					{
						top += rowHeight;
						rowHeight = BaseLibNet2020.PathLayout.InsertCommand(3692);
					}
					rowWidth = BaseLibNet2020.PathLayout.InsertCommand(3696);
					posX = padLeft + left;
					LabelControl separator = BaseLibNet2020.DockingPaneSite.InsertCommand(field.label);
					BaseLibNet2020.NetworkLayout.InsertCommand(separator, new Point(posX, top + BaseLibNet2020.PathLayout.InsertCommand(3700)));
					BaseLibNet2020.DeviceQueue.FreeProject(separator, BaseLibNet2020.WindowSet.InsertCommand(sizes, totalBlocks - BaseLibNet2020.PathLayout.InsertCommand(3704)));
					BaseLibNet2020.AddinDesigner.InsertCommand(controls, field.label);
					top += BaseLibNet2020.PathLayout.InsertCommand(3708);
				}
				else
				{
					// A separator size above the threshold draws a horizontal line label. Its
					// width is derived from that size and totalBlocks, and any open row is closed
					// before the line is placed.
					if (field.separatorSize > BaseLibNet2020.PathLayout.InsertCommand(3712))
					{
						if (!spaced)
						{
							top += BaseLibNet2020.PathLayout.InsertCommand(3716);
						}
						// Both cursors are reset before the open row is closed, so the line label
						// always starts at the left edge of the group.
						rowWidth = BaseLibNet2020.PathLayout.InsertCommand(3720);
						posX = padLeft + left;
						if (rowHeight > BaseLibNet2020.PathLayout.InsertCommand(3724))
						{
							top += rowHeight + BaseLibNet2020.PathLayout.InsertCommand(3728) + BaseLibNet2020.PathLayout.InsertCommand(3732);
							rowHeight = BaseLibNet2020.PathLayout.InsertCommand(3736);
						}
						LabelControl lineLabel = BaseLibNet2020.LineTable.InsertCommand();
						BaseLibNet2020.PathInfo.InsertCommand(lineLabel, string.Empty);
						BaseLibNet2020.ConnectionResolver.InsertCommand(lineLabel, (LabelAutoSizeMode)BaseLibNet2020.PathLayout.InsertCommand(3740));
						BaseLibNet2020.NetworkLayout.InsertCommand(lineLabel, new Point(posX, top));
						// The line's width in blocks comes from FileSettings applied to
						// field.separatorSize and totalBlocks, then converted to pixels through
						// sizes.
						BaseLibNet2020.DeviceQueue.FreeProject(lineLabel, BaseLibNet2020.WindowSet.InsertCommand(sizes, BaseLibNet2020.FileSettings.InsertCommand(field.separatorSize, totalBlocks) - BaseLibNet2020.PathLayout.InsertCommand(3744)));
						BaseLibNet2020.DiskSite.InsertCommand(lineLabel, BaseLibNet2020.PathLayout.InsertCommand(3748));
						BaseLibNet2020.FormStack.InsertCommand(lineLabel, (LineLocation)BaseLibNet2020.PathLayout.InsertCommand(3752));
						BaseLibNet2020.DeploymentScope.InsertCommand(lineLabel, (LabelLineOrientation)BaseLibNet2020.PathLayout.InsertCommand(3756));
						BaseLibNet2020.PathEventArgs.InsertCommand(lineLabel, BaseLibNet2020.PathLayout.InsertCommand(3760) != 0);
						BaseLibNet2020.AddinDesigner.InsertCommand(controls, lineLabel);
						top += BaseLibNet2020.PathLayout.InsertCommand(3764);
						// spaced is set here after the line, and it is read again before the next
						// caption or line label to decide whether another gap is added.
						spaced = BaseLibNet2020.PathLayout.InsertCommand(3768) != 0;
					}
					int initialLabelWidth;
					if (field.label != null)
					{
						// A label normally takes the block count FileSettings derives from
						// totalBlocks and labelSize. Only when the ConditionScope mode equals the
						// fixed value and DockingPaneSite returns something for the label does it
						// get a fixed width instead. A field without a label also gets a fixed
						// width.
						if ((int)BaseLibNet2020.ConditionScope.InsertCommand(this) != BaseLibNet2020.PathLayout.InsertCommand(3772) || BaseLibNet2020.DockingPaneSite.InsertCommand(field.label) == null)
						{
							initialLabelWidth = BaseLibNet2020.FileSettings.InsertCommand(totalBlocks, field.labelSize);
						}
						else
						{
							initialLabelWidth = BaseLibNet2020.PathLayout.InsertCommand(3776);
						}
					}
					else
					{
						initialLabelWidth = BaseLibNet2020.PathLayout.InsertCommand(3780);
					}
					int labelWidth = initialLabelWidth;
					int editWidth = BaseLibNet2020.FileSettings.InsertCommand(totalBlocks, field.editSize);
					// Shrinks the pair until it fits totalBlocks. The edit width gives way first,
					// and the label width is reduced alongside it while the pair is still too
					// wide. Once the edit width reaches its floor, only the label shrinks. When
					// the label is at its floor as well, the loop stops, and the field may still
					// be wider than totalBlocks.
					while (labelWidth + editWidth > totalBlocks)
					{
						if (editWidth > BaseLibNet2020.PathLayout.InsertCommand(3784))
						{
							editWidth -= BaseLibNet2020.PathLayout.InsertCommand(3788);
							if (labelWidth + editWidth > totalBlocks && labelWidth > BaseLibNet2020.PathLayout.InsertCommand(3792))
							{
								labelWidth -= BaseLibNet2020.PathLayout.InsertCommand(3796);
							}
						}
						else
						{
							if (labelWidth <= BaseLibNet2020.PathLayout.InsertCommand(3800))
							{
								break;
							}
							labelWidth -= BaseLibNet2020.PathLayout.InsertCommand(3804);
						}
					}
					// The left offset is limited by the blocks the label and editor leave free.
					// Only a positive offset is converted to pixels and gets a gap; otherwise
					// offsetX is a fixed value.
					int offsetWidth = BaseLibNet2020.FileSettings.InsertCommand(field.leftOffsetSize, totalBlocks - labelWidth - editWidth);
					int offsetX = offsetWidth > BaseLibNet2020.PathLayout.InsertCommand(3808) ? BaseLibNet2020.WindowSet.InsertCommand(sizes, offsetWidth) + BaseLibNet2020.PathLayout.InsertCommand(3816) : BaseLibNet2020.PathLayout.InsertCommand(3812);
					int fieldWidth = labelWidth + editWidth;
					// A row breaks when this field and its offset would push rowWidth past
					// totalBlocks, or when the field asks for a new line and the row already holds
					// something. A newLine flag on the first field of a row therefore has no
					// effect.
					if (rowWidth + fieldWidth + offsetWidth > totalBlocks || field.newLine && posX > padLeft + left)
					{
						rowWidth = BaseLibNet2020.PathLayout.InsertCommand(3820);
						posX = padLeft + left;
						// After a row that placed a caption, top moves by a fixed step instead of
						// that row's height plus a gap.
						top += !captionPlaced ? rowHeight + BaseLibNet2020.PathLayout.InsertCommand(3828) : BaseLibNet2020.PathLayout.InsertCommand(3824);
						captionPlaced = BaseLibNet2020.PathLayout.InsertCommand(3832) != 0;
						rowHeight = BaseLibNet2020.PathLayout.InsertCommand(3836);
						spaced = BaseLibNet2020.PathLayout.InsertCommand(3840) != 0;
					}
					// posEdit starts at the row cursor plus the offset. It moves right past the
					// label and then past the editor, and becomes the next posX.
					int posEdit = posX + offsetX;
					if (field.label != null)
					{
						BaseLibNet2020.NetworkLayout.InsertCommand(field.label, new Point(posEdit, top));
						// A label wider than the threshold gets its own block width. Otherwise it
						// is sized from editWidth and posEdit is not advanced, so the editor
						// starts at the same x as the label.
						BaseLibNet2020.DeviceQueue.FreeProject(field.label, BaseLibNet2020.WindowSet.InsertCommand(sizes, labelWidth > BaseLibNet2020.PathLayout.InsertCommand(3844) ? labelWidth - BaseLibNet2020.PathLayout.InsertCommand(3852) : editWidth - BaseLibNet2020.PathLayout.InsertCommand(3848)));
						BaseLibNet2020.DiskSite.InsertCommand(field.label, BaseLibNet2020.File.InsertCommand(this));
						// The label is positioned in every case but is added to controls only when
						// CommandToken rejects its ConditionStack value.
						if (!BaseLibNet2020.CommandToken.InsertCommand(BaseLibNet2020.ConditionStack.InsertCommand(field.label)))
						{
							BaseLibNet2020.AddinDesigner.InsertCommand(controls, field.label);
						}
						if (labelWidth > BaseLibNet2020.PathLayout.InsertCommand(3856))
						{
							posEdit += BaseLibNet2020.ViewDictionary.FreeProject(field.label) + BaseLibNet2020.PathLayout.InsertCommand(3860);
						}
						// A label with a non-null ToolboxService value is handled as a caption.
						// The cast assumes the definition is a CaptionDefinitionAttribute; any
						// other type throws InvalidCastException.
						if (BaseLibNet2020.ToolboxService.InsertCommand(field.label) != null)
						{
							if (!((CaptionDefinitionAttribute)field.definition).mini)
							{
								// Only the first full-size caption in a row moves top (unless
								// spaced is set) and re-places the label there. Later captions in
								// the same row keep their original top.
								if (!captionPlaced)
								{
									captionPlaced = BaseLibNet2020.PathLayout.InsertCommand(3864) != 0;
									if (!spaced)
									{
										top += BaseLibNet2020.PathLayout.InsertCommand(3868);
									}
									BaseLibNet2020.DeploymentStack.InsertCommand(field.label, top);
								}
								BaseLibNet2020.DiskSite.InsertCommand(field.label, BaseLibNet2020.PathLayout.InsertCommand(3872));
								rowHeight = BaseLibNet2020.ConnectionConverter.InsertCommand(BaseLibNet2020.PathLayout.InsertCommand(3876), rowHeight);
							}
							else
							{
								// A mini caption stays in the row, shifted down by a fixed amount,
								// and contributes the File(this) height to rowHeight.
								BaseLibNet2020.DeploymentStack.InsertCommand(field.label, top + BaseLibNet2020.PathLayout.InsertCommand(3880));
								BaseLibNet2020.DiskSite.InsertCommand(field.label, BaseLibNet2020.PathLayout.InsertCommand(3884));
								rowHeight = BaseLibNet2020.ConnectionConverter.InsertCommand(BaseLibNet2020.File.InsertCommand(this), rowHeight);
							}
						}
						else if (labelWidth > BaseLibNet2020.PathLayout.InsertCommand(3888))
						{
							// A side-by-side label makes the row at least as tall as the
							// File(this) height and the label's own height.
							rowHeight = MathUti.Max(BaseLibNet2020.File.InsertCommand(this), BaseLibNet2020.DockingPaneOptions.InsertCommand(field.label), rowHeight);
						}
						else
						{
							// A label that shares the editor's column adds its height to the
							// File(this) height, because both are counted in the same column.
							rowHeight = BaseLibNet2020.ConnectionConverter.InsertCommand(BaseLibNet2020.File.InsertCommand(this) + BaseLibNet2020.DockingPaneOptions.InsertCommand(field.label), rowHeight);
						}
					}
					if (field.editor != null)
					{
						int editHeight = BaseLibNet2020.DockingPaneOptions.InsertCommand(field.editor);
						// For a multi-line string editor the height is rebuilt from the row count:
						// rows times the File(this) height, plus a gap for each of (rows minus a
						// fixed count). The cast assumes a StringDefinitionAttribute.
						if (BaseLibNet2020.MemoryInvoker.InsertCommand(field.editor) != null)
						{
							int rows = BaseLibNet2020.ProjectStack.InsertCommand((StringDefinitionAttribute)field.definition);
							editHeight = rows * BaseLibNet2020.File.InsertCommand(this) + (rows - BaseLibNet2020.PathLayout.InsertCommand(3892)) * BaseLibNet2020.PathLayout.InsertCommand(3896);
						}
						rowHeight = BaseLibNet2020.ConnectionConverter.InsertCommand(editHeight, rowHeight);
						BaseLibNet2020.DiskSite.InsertCommand(field.editor, editHeight);
						// controlWidth is the editor's pixel width in blocks less a fixed count.
						// Check and radio boxes below align inside it rather than filling it.
						int controlWidth = BaseLibNet2020.WindowSet.InsertCommand(sizes, editWidth - BaseLibNet2020.PathLayout.InsertCommand(3900));
						CheckDefinitionAttribute check = field.definition as CheckDefinitionAttribute;
						// A check box without its own caption is sized from its height and aligned
						// within controlWidth. For example, with controlWidth 120 and a box 20
						// wide, Far adds the spare 100 to posEdit, Near adds nothing, and Center
						// adds the spare width divided by a fixed divisor.
						if (check != null && !check.nativeLabel)
						{
							int checkX = posEdit;
							BaseLibNet2020.DeviceQueue.FreeProject(field.editor, BaseLibNet2020.DockingPaneOptions.InsertCommand(field.editor));
							switch (check.alignment)
							{
							case StringAlignment.Center:
								checkX += (controlWidth - BaseLibNet2020.ViewDictionary.FreeProject(field.editor)) / BaseLibNet2020.PathLayout.InsertCommand(3904);
								break;
							case StringAlignment.Far:
								checkX += controlWidth - BaseLibNet2020.ViewDictionary.FreeProject(field.editor);
								break;
							case StringAlignment.Near:
								break;
							}
							BaseLibNet2020.NetworkLayout.InsertCommand(field.editor, new Point(checkX, top));
						}
						else
						{
							RadioDefinitionAttribute radio = field.definition as RadioDefinitionAttribute;
							// Radio groups without their own caption follow the same alignment
							// rule as check boxes, using radio.alignment.
							if (radio != null && !radio.nativeLabel)
							{
								int radioX = posEdit;
								BaseLibNet2020.DeviceQueue.FreeProject(field.editor, BaseLibNet2020.DockingPaneOptions.InsertCommand(field.editor));
								switch (radio.alignment)
								{
								case StringAlignment.Center:
									radioX += (controlWidth - BaseLibNet2020.ViewDictionary.FreeProject(field.editor)) / BaseLibNet2020.PathLayout.InsertCommand(3908);
									break;
								case StringAlignment.Far:
									radioX += controlWidth - BaseLibNet2020.ViewDictionary.FreeProject(field.editor);
									break;
								case StringAlignment.Near:
									break;
								}
								BaseLibNet2020.NetworkLayout.InsertCommand(field.editor, new Point(radioX, top));
							}
							else
							{
								CustomControl custom = field.editor as CustomControl;
								if (custom != null)
								{
									// A custom editor is given the same blockWidths list, not a
									// copy, so it can convert blocks to pixels with the widths
									// this layout uses.
									custom.sizes = blockWidths;
								}
								BaseLibNet2020.NetworkLayout.InsertCommand(field.editor, new Point(posEdit, top));
								BaseLibNet2020.DeviceQueue.FreeProject(field.editor, controlWidth);
							}
						}
						BaseLibNet2020.AddinDesigner.InsertCommand(controls, field.editor);
						// Moving posEdit past the editor and a gap leaves posX at the next free x
						// once it is copied back below.
						posEdit += controlWidth + BaseLibNet2020.PathLayout.InsertCommand(3912);
					}
					// rowWidth grows by blocks while posX was moved in pixels. The row-break test
					// reads rowWidth, so pixel overhangs from gaps never force a break.
					rowWidth += fieldWidth + offsetWidth;
					posX = posEdit;
				}
			}
			// The last open row is closed after the loop so that its height counts in top and in
			// the height reported to the caller.
			if (posX > BaseLibNet2020.PathLayout.InsertCommand(3916))
			{
				top += rowHeight;
				rowHeight = BaseLibNet2020.PathLayout.InsertCommand(3920);
				spaced = BaseLibNet2020.PathLayout.InsertCommand(3924) != 0;
			}
			if (groupBox != null)
			{
				// The bottom margin depends on whether a caption was placed. The group box then
				// grows by how far top exceeds groupPanel's height, and height is read back from
				// the box.
				top += captionPlaced ? BaseLibNet2020.PathLayout.InsertCommand(3932) : BaseLibNet2020.PathLayout.InsertCommand(3928);
				BaseLibNet2020.AddinDesigner.InsertCommand(controls, groupBox);
				BaseLibNet2020.ViewCollection.FreeProject(groupBox);
				BaseLibNet2020.StoreAttribute.InsertCommand(groupBox, BaseLibNet2020.PathLayout.InsertCommand(3936) != 0);
				BaseLibNet2020.PictureTree.InsertCommand(groupBox);
				BaseLibNet2020.DiskSite.InsertCommand(groupBox, BaseLibNet2020.DockingPaneOptions.InsertCommand(groupBox) + (top - BaseLibNet2020.DockingPaneOptions.InsertCommand(groupPanel)));
				height = BaseLibNet2020.DockingPaneOptions.InsertCommand(groupBox);
			}
			else
			{
				height = top - startTop;
			}
			// snapshotPending is set once, at the end of every layout pass, whichever branch
			// reported the height.
			snapshotPending = BaseLibNet2020.PathLayout.InsertCommand(3940) != 0;
		}
		/// <summary>
		/// Builds the caption label for a definition. Null is returned when the label text is empty
		/// or the field name is listed in rejectNames. Null is also returned when a label
		/// definition's dummyName is listed there. Callers must then treat the field as unlabelled.
		/// </summary>
		LabelControl CreateLabel(DataDefinitionAttribute definition)
		{
			// An empty label text and a rejected field name both yield null before any control is
			// created, so rejected fields cost no controls.
			if (BaseLibNet2020.CommandToken.InsertCommand(definition.label))
			{
				return null;
			}
			if (BaseLibNet2020.EmulatorSettings.InsertCommand(rejectNames, definition.name))
			{
				return null;
			}
			LabelDefinitionAttribute labelDefinition = definition as LabelDefinitionAttribute;
			if (labelDefinition != null)
			{
				// A label definition can also be rejected through its dummyName, checked only when
				// that name is not empty.
				if (!BaseLibNet2020.CommandToken.InsertCommand(labelDefinition.dummyName))
				{
					if (BaseLibNet2020.EmulatorSettings.InsertCommand(rejectNames, labelDefinition.dummyName))
					{
						return null;
					}
				}
			}
			LabelControl label = BaseLibNet2020.LineTable.InsertCommand();
			BaseLibNet2020.FormTable.InsertCommand(label, BaseLibNet2020.PathLayout.InsertCommand(4128) != 0);
			BaseLibNet2020.XmlFileType.InsertCommand(label, (DefaultBoolean)BaseLibNet2020.PathLayout.InsertCommand(4132));
			// The caption text goes through the same text lookup as tooltips and group names,
			// using localizationPrefix.
			BaseLibNet2020.PathInfo.InsertCommand(label, BaseLibNet2020.DiskSet.InsertCommand(definition.label, BaseLibNet2020.PathLayout.InsertCommand(4136) != 0, BaseLibNet2020.PathLayout.InsertCommand(4140) != 0, localizationPrefix));
			BaseLibNet2020.QueueHelper.InsertCommand(label, BaseLibNet2020.PathLayout.InsertCommand(4144) != 0);
			// The auto-size mode depends on a MenuItemResolver test of the label text against a
			// SolutionCollection string, so matching captions size differently.
			BaseLibNet2020.ConnectionResolver.InsertCommand(label, (LabelAutoSizeMode)(!BaseLibNet2020.MenuItemResolver.InsertCommand(definition.label, BaseLibNet2020.SolutionCollection.InsertCommand(1790)) ? BaseLibNet2020.PathLayout.InsertCommand(4152) : BaseLibNet2020.PathLayout.InsertCommand(4148)));
			BaseLibNet2020.ServerStream.InsertCommand(BaseLibNet2020.PackageToken.InsertCommand(label), BaseLibNet2020.FunctionAttribute.InsertCommand());
			// DatabaseQueue receives the label's own text here; BuildField uses the same call to
			// give a check box its tooltip.
			BaseLibNet2020.DatabaseQueue.InsertCommand(label, BaseLibNet2020.ConditionStack.InsertCommand(label));
			// In the mode matched against the fixed value, every label gets one fixed alignment;
			// otherwise definition.labelAlignment is mapped through TreeNode.
			BaseLibNet2020.ControlDictionary.InsertCommand(BaseLibNet2020.FunctionContext.InsertCommand(BaseLibNet2020.PackageToken.InsertCommand(label)), (int)BaseLibNet2020.ConditionScope.InsertCommand(this) == BaseLibNet2020.PathLayout.InsertCommand(4156) ? (HorzAlignment)BaseLibNet2020.PathLayout.InsertCommand(4160) : BaseLibNet2020.TreeNode.InsertCommand(definition.labelAlignment));
			// The label's enabled state follows definition.enabled, so a disabled field also shows
			// a disabled caption.
			BaseLibNet2020.XmlFileResolver.FreeProject(label, definition.enabled);
			NumberDefinitionAttribute number = definition as NumberDefinitionAttribute;
			if (number != null)
			{
				// A number field with a unit and the matching unitTarget has its caption rebuilt
				// from the current text and the unit, wrapped by two SolutionCollection strings.
				if (!BaseLibNet2020.CommandToken.InsertCommand(number.measureUnit) && (int)number.unitTarget == BaseLibNet2020.PathLayout.InsertCommand(4164))
				{
					BaseLibNet2020.PathInfo.InsertCommand(label, BaseLibNet2020.ProjectTable.InsertCommand(BaseLibNet2020.ConditionStack.InsertCommand(label), BaseLibNet2020.SolutionCollection.InsertCommand(2188), number.measureUnit, BaseLibNet2020.SolutionCollection.InsertCommand(1516)));
				}
			}
			return label;
		}
		/// <summary>
		/// Asks the onVisible handler whether a member is visible. Without a handler, or without a name,
		/// the fixed default is returned. The handler may overwrite args.visible, and its final
		/// value is returned.
		/// </summary>
		bool IsFieldVisible(object instance, System.Reflection.MemberInfo member, string name)
		{
			// A missing handler and an empty name both return the fixed default without allocating
			// args.
			if (onVisible == null || BaseLibNet2020.CommandToken.InsertCommand(name))
			{
				return BaseLibNet2020.PathLayout.InsertCommand(4168) != 0;
			}
			// args starts with the fixed default visibility, so a handler that leaves visible
			// unchanged keeps that default.
			OnVisibleArgs args = BaseLibNet2020.ActionService.InsertCommand();
			args.o = instance;
			args.fi = member;
			args.name = name;
			args.visible = BaseLibNet2020.PathLayout.InsertCommand(4172) != 0;
			BaseLibNet2020.ConfigEventArgs.InsertCommand(onVisible, this, args);
			return args.visible;
		}
		/// <summary>
		/// Adds one check box field to its group. The filters run in order: the acceptNames list once
		/// it holds more than the threshold count, then exclusion by rejectNames, then the fieldDefinitions
		/// lookup, which is required only when an instance is given. The result reports whether the
		/// field was added.
		/// </summary>
		bool BuildField(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, WindowStack> groups, CheckDefinitionAttribute definition, string name, bool newLine, int separatorSize, System.Reflection.MemberInfo member, object instance)
		{
			// acceptNames filters only once it holds more entries than the threshold; below that,
			// every name passes this step.
			if (BaseLibNet2020.PackageList.InsertCommand(acceptNames) > BaseLibNet2020.PathLayout.InsertCommand(4652))
			{
				if (!BaseLibNet2020.EmulatorSettings.InsertCommand(acceptNames, name))
				{
					return BaseLibNet2020.PathLayout.InsertCommand(4656) != 0;
				}
			}
			if (BaseLibNet2020.EmulatorSettings.InsertCommand(rejectNames, name))
			{
				return BaseLibNet2020.PathLayout.InsertCommand(4660) != 0;
			}
			// The fieldDefinitions lookup is enforced only when an instance is given, so a static
			// member with no instance can pass without a registered definition.
			if (!BaseLibNet2020.ServerContext.InsertCommand(fieldDefinitions, name) && instance != null)
			{
				return BaseLibNet2020.PathLayout.InsertCommand(4664) != 0;
			}
			// A definition registered under this name in fieldDefinitions replaces the one passed in.
			CheckDefinitionAttribute known = BaseLibNet2020.ConfigResolver.InsertCommand(fieldDefinitions, name) as CheckDefinitionAttribute;
			if (known != null)
			{
				definition = known;
			}
			// Without an enclosing class definition, defaultClass supplies the group
			// defaults.
			ClassDefinitionAttribute classDefinition = DaltaraUti.PeekSecure<ClassDefinitionAttribute>(classStack) ?? defaultClass;
			// Invisible definitions return before any group is looked up or created, so a group
			// made only of hidden fields never appears.
			if (!definition.visible)
			{
				return BaseLibNet2020.PathLayout.InsertCommand(4668) != 0;
			}
			// The group name falls back from the definition to the class definition to an empty
			// string, so all fields without a group label share one unnamed group.
			string groupName = definition.groupLabel ?? classDefinition.groupLabel ?? string.Empty;
			WindowStack windowGroup;
			if (BaseLibNet2020.ProjectLayout.InsertCommand(groups, groupName))
			{
				windowGroup = BaseLibNet2020.PluginTree.InsertCommand(groups, groupName);
			}
			else
			{
				WindowStack newGroup = new WindowStack { classDefinition = classDefinition };
				// The unnamed group gets a fixed index; a named group takes groupIndex from the
				// first field that creates it, and later fields of that group do not change it.
				newGroup.index = BaseLibNet2020.CommandToken.InsertCommand(groupName) ? BaseLibNet2020.PathLayout.InsertCommand(4672) : definition.groupIndex;
				newGroup.caption = BaseLibNet2020.DiskSet.InsertCommand(groupName, BaseLibNet2020.PathLayout.InsertCommand(4676) != 0, BaseLibNet2020.PathLayout.InsertCommand(4680) != 0, localizationPrefix);
				newGroup.size = classDefinition.size;
				windowGroup = newGroup;
				BaseLibNet2020.Deployment.InsertCommand(groups, groupName, windowGroup);
			}
			// When ToolbarHelper accepts the definition, the field always starts a new row.
			if (BaseLibNet2020.ToolbarHelper.InsertCommand(definition))
			{
				newLine = BaseLibNet2020.PathLayout.InsertCommand(4684) != 0;
			}
			// The definition's separatorSize replaces the passed-in value only when it is above
			// the threshold; otherwise the caller's value is kept.
			if (definition.separatorSize > BaseLibNet2020.PathLayout.InsertCommand(4688))
			{
				separatorSize = definition.separatorSize;
			}
			ProjectQueue entry = new ProjectQueue(this);
			entry.instance = instance;
			entry.member = member;
			entry.definition = definition;
			entry.name = name;
			CheckEdit checkEdit = BaseLibNet2020.ImageFactory.InsertCommand();
			BaseLibNet2020.PathInfo.InsertCommand(checkEdit, string.Empty);
			// ComponentLoader links the entry to the CheckEdit, tying the editor to the member it
			// edits.
			BaseLibNet2020.ComponentLoader.InsertCommand(checkEdit, entry);
			BaseLibNet2020.DatabaseQueue.InsertCommand(checkEdit, BaseLibNet2020.DiskSet.InsertCommand(definition.tooltip, BaseLibNet2020.PathLayout.InsertCommand(4692) != 0, BaseLibNet2020.PathLayout.InsertCommand(4696) != 0, localizationPrefix));
			BaseLibNet2020.XmlFileType.InsertCommand(checkEdit, (DefaultBoolean)BaseLibNet2020.PathLayout.InsertCommand(4700));
			BaseLibNet2020.XmlFileResolver.FreeProject(checkEdit, definition.enabled);
			// Three handlers are attached, including SaveOnKey for key events, so changes from
			// each of these events go through the save methods.
			BaseLibNet2020.OutlineSite.InsertCommand(checkEdit, new EventHandler(SaveNow));
			BaseLibNet2020.StoreResolver.InsertCommand(checkEdit, new EventHandler(SaveIfPending));
			BaseLibNet2020.MenuSet.InsertCommand(checkEdit, new KeyEventHandler(this.SaveOnKey));
			// With a native label the caption is drawn by the check box itself, using its text,
			// alignment and textOnTheRight, and no separate label is created below.
			if (definition.nativeLabel)
			{
				if (!BaseLibNet2020.CommandToken.InsertCommand(definition.label))
				{
					BaseLibNet2020.ViewEventArgs.InsertCommand(BaseLibNet2020.OutlineEditor.InsertCommand(checkEdit), (DefaultBoolean)BaseLibNet2020.PathLayout.InsertCommand(4704));
					BaseLibNet2020.XmlFileType.InsertCommand(checkEdit, (DefaultBoolean)BaseLibNet2020.PathLayout.InsertCommand(4708));
					BaseLibNet2020.PathInfo.InsertCommand(checkEdit, BaseLibNet2020.DiskSet.InsertCommand(definition.label, BaseLibNet2020.PathLayout.InsertCommand(4712) != 0, BaseLibNet2020.PathLayout.InsertCommand(4716) != 0, localizationPrefix));
					BaseLibNet2020.WindowToken.InsertCommand(BaseLibNet2020.OutlineEditor.InsertCommand(checkEdit), (HorzAlignment)(!definition.textOnTheRight ? BaseLibNet2020.PathLayout.InsertCommand(4724) : BaseLibNet2020.PathLayout.InsertCommand(4720)));
					BaseLibNet2020.ControlDictionary.InsertCommand(BaseLibNet2020.FunctionContext.InsertCommand(BaseLibNet2020.DeviceLoader.InsertCommand(BaseLibNet2020.OutlineEditor.InsertCommand(checkEdit))), (HorzAlignment)(definition.alignment == StringAlignment.Near ? BaseLibNet2020.PathLayout.InsertCommand(4740) : (int)definition.alignment == BaseLibNet2020.PathLayout.InsertCommand(4728) ? BaseLibNet2020.PathLayout.InsertCommand(4736) : BaseLibNet2020.PathLayout.InsertCommand(4732)));
				}
			}
			entry.editor = checkEdit;
			entry.index = definition.index;
			// A native-label field uses a fixed labelSize, which LayoutGroup reads when sizing the
			// field.
			entry.labelSize = definition.nativeLabel ? BaseLibNet2020.PathLayout.InsertCommand(4744) : definition.labelSize;
			entry.editSize = definition.editSize;
			entry.newLine = newLine;
			entry.separatorSize = separatorSize;
			entry.leftOffsetSize = definition.leftOffsetSize;
			newLine = BaseLibNet2020.PathLayout.InsertCommand(4748) != 0;
			separatorSize = BaseLibNet2020.PathLayout.InsertCommand(4752);
			if (!definition.nativeLabel)
			{
				entry.label = this.CreateLabel((DataDefinitionAttribute)definition);
			}
			// The scan stops at the first entry with a larger index, so equal indexes keep their
			// arrival order. For indexes 1, 3, 3, 5 and a new index 3, position ends at 3, after
			// both existing 3s.
			int position = BaseLibNet2020.PathLayout.InsertCommand(4760);
			while (position < BaseLibNet2020.DeviceInfo.InsertCommand(windowGroup.entries))
			{
				int index = BaseLibNet2020.PathOptions.InsertCommand(windowGroup.entries, position).index;
				if (definition.index < index)
				{
					break;
				}
				position += BaseLibNet2020.PathLayout.InsertCommand(4764);
			}
			// The value is loaded with unitFactors before the entry is stored, so the editor
			// already holds its value when the group is laid out.
			entry.LoadValue(unitFactors, BaseLibNet2020.PathLayout.InsertCommand(4768) != 0);
			// entries keeps every built field in call order, while the group's list is ordered by
			// index for layout.
			BaseLibNet2020.StreamInvoker.InsertCommand(entries, entry);
			BaseLibNet2020.VectorHelper.InsertCommand(windowGroup.entries, position, entry);
			return BaseLibNet2020.PathLayout.InsertCommand(4772) != 0;
		}
	}
}
