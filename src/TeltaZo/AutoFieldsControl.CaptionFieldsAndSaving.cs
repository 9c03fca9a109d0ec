using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace TeltaZo
    {

    public partial class AutoFieldsControl : PanelControl, ISupportInitialize
        {
        #region Закрытые методы

        /// <summary>
        /// Builds a caption row for one member and returns a flag built from a PathLayout constant;
        /// every filter below leaves through its own early return before any control is created.
        /// This is the only BuildField overload that calls IsFieldVisible and the only one that
        /// loads the item's value right after insertion. newLine and separatorSize arrive from the
        /// caller and may be overridden by the attribute before they are copied into the item.
        /// </summary>
        private Boolean BuildField(Stack<ClassDefinitionAttribute> classStack, Dictionary<String, WindowStack> groups, CaptionDefinitionAttribute attribute, String name, Boolean newLine, Int32 separatorSize, MemberInfo member, Object instance)
            {
            // When the value computed from acceptNames passes the PathLayout threshold, a name
            // that EmulatorSettings does not find in acceptNames ends the build here.
            if (BaseLibNet2020.PackageList.InsertCommand(acceptNames) > BaseLibNet2020.PathLayout.InsertCommand(5432))
                {
                if (!BaseLibNet2020.EmulatorSettings.InsertCommand(acceptNames, name))
                    return BaseLibNet2020.PathLayout.InsertCommand(5436) != 0;

                }
            // The reject check runs after the accept check, so a name that passes the accept list
            // can still be dropped here.
            if (BaseLibNet2020.EmulatorSettings.InsertCommand(this.rejectNames, name))
                return BaseLibNet2020.PathLayout.InsertCommand(5440) != 0; // Подобный элемент уже есть в списке подвала.

            // The class attribute on top of classStack supplies the group defaults; when
            // PeekSecure yields null, defaultClass is used instead, so classAttribute is never
            // null below.
            var classAttribute = DaltaraUti.PeekSecure<ClassDefinitionAttribute>(classStack) ?? AutoFieldsControl.defaultClass;

            // The visible flag is read from the attribute passed in, before any replacement from
            // fieldDefinitions further down.
            if (!attribute.visible)
                return BaseLibNet2020.PathLayout.InsertCommand(5444) != 0; // Элемент невидим.

            // The fieldDefinitions check only applies to members bound to an instance; members
            // with a null instance skip it.
            if (instance != null)
                {
                if (!BaseLibNet2020.ServerContext.InsertCommand(fieldDefinitions, name))
                    return BaseLibNet2020.PathLayout.InsertCommand(5448) != 0; // В параметрах класса не найден соответствующий параметр.

                }

            // The replacement happens only when the metadata entry has this same attribute type;
            // an entry of another definition type leaves the passed attribute in place.
            if (BaseLibNet2020.ConfigResolver.InsertCommand(fieldDefinitions, name) is CaptionDefinitionAttribute param2)
                attribute = param2; // Перекрываем переданный атрибут - альтернативным, из мета данных.

            // The check receives the possibly replaced attribute's name together with the bound
            // instance and member.
            if (!this.IsFieldVisible(instance, member, attribute.name))
                return BaseLibNet2020.PathLayout.InsertCommand(5452) != 0; // Объект, который задает значение для этого поля, не определен.

            // The label falls back from the field to its class and then to an empty string. For
            // example, a field with no groupLabel under a class labelled "Main" lands in the
            // "Main" group.
            var groupLabel = attribute.groupLabel ?? classAttribute.groupLabel ?? string.Empty;

            WindowStack group;

            // When ProjectLayout reports an entry for the label in groups, PluginTree supplies the
            // existing WindowStack; otherwise a new one is built below.
            if (BaseLibNet2020.ProjectLayout.InsertCommand(groups, groupLabel))
                group = BaseLibNet2020.PluginTree.InsertCommand(groups, groupLabel);
            else
                {
                // A new group takes its class attribute and size from classAttribute and its
                // caption from groupLabel passed through DiskSet with localizationPrefix. Its
                // index comes from the attribute's groupIndex unless CommandToken reports true for
                // the label, in which case a PathLayout constant is used.
                group = new WindowStack {
                    classDefinition = classAttribute,
                    index = BaseLibNet2020.CommandToken.InsertCommand(groupLabel) ? BaseLibNet2020.PathLayout.InsertCommand(5456) : attribute.groupIndex,
                    caption = BaseLibNet2020.DiskSet.InsertCommand(groupLabel,
                                                     BaseLibNet2020.PathLayout.InsertCommand(5460) != 0,
                                                     BaseLibNet2020.PathLayout.InsertCommand(5464) != 0,
                                                     localizationPrefix),
                    size = classAttribute.size
                    };
                // The new group is handed to Deployment under its label, so later fields with the
                // same label in this groups dictionary reach the same WindowStack through the
                // lookup above.
                BaseLibNet2020.Deployment.InsertCommand(groups, groupLabel, group);
                }

            // When ToolbarHelper reports true for the attribute, newLine is forced to a fixed
            // value, whatever the caller passed.
            if (BaseLibNet2020.ToolbarHelper.InsertCommand(attribute))
                {
                newLine = BaseLibNet2020.PathLayout.InsertCommand(5468) != 0;
                }

            // The attribute's separatorSize replaces the caller's value only when it is above the
            // PathLayout threshold; otherwise the value passed in is kept.
            if (attribute.separatorSize > BaseLibNet2020.PathLayout.InsertCommand(5472))
                {
                separatorSize = attribute.separatorSize;
                }

            // The item keeps the name, bound instance, member and the resolved attribute, which
            // later LoadValue and SaveValue calls use.
            var item = new ProjectQueue(this) {
                name = name,
                instance = instance,
                member = member,
                definition = attribute
                };



            //======  СОЗДАЕМ ПОЛЕ ===========
            BarCaption caption = BaseLibNet2020.NodeSite.InsertCommand();
            // ComponentLoader receives both the caption and its item. EditorDefaultValue and
            // SaveData later use Template to get a ProjectQueue back from a control.
            BaseLibNet2020.ComponentLoader.InsertCommand(caption, item);

            // The caption text is the attribute's label run through DiskSet with the same
            // localizationPrefix that group captions use.
            BaseLibNet2020.PathInfo.InsertCommand(caption, BaseLibNet2020.DiskSet.InsertCommand(attribute.label,
                                  BaseLibNet2020.PathLayout.InsertCommand(5476) != 0,
                                  BaseLibNet2020.PathLayout.InsertCommand(5480) != 0,
                                  localizationPrefix));

            // An alignment value of 0 maps to one HorzAlignment constant, a value equal to the
            // 5484 constant maps to a second, and any other value maps to a third.
            BaseLibNet2020.ControlDictionary.InsertCommand(
                BaseLibNet2020.FunctionContext.InsertCommand(BaseLibNet2020.DiskSerializer.InsertCommand(caption)),
                (HorzAlignment)((int)attribute.alignment == 0 ? BaseLibNet2020.PathLayout.InsertCommand(5496) :
                                (int)attribute.alignment == BaseLibNet2020.PathLayout.InsertCommand(5484) ? BaseLibNet2020.PathLayout.InsertCommand(5492) :
                                BaseLibNet2020.PathLayout.InsertCommand(5488)));

            // The font size is a value taken from this control multiplied by attribute.fontScale;
            // for example, a base of 10 with fontScale 1.5 gives 15. The style constant is chosen
            // by attribute.bold.
            BaseLibNet2020.BitmapInvoker.InsertCommand(caption,
                BaseLibNet2020.IconEditor.InsertCommand(BaseLibNet2020.BitmapEventArgs.InsertCommand(BaseLibNet2020.TemplateFactory.InsertCommand(this)),
                                     (Single)(BaseLibNet2020.QueueSite.InsertCommand(BaseLibNet2020.TemplateFactory.InsertCommand(this)) * attribute.fontScale),
                                     (FontStyle)(attribute.bold ? BaseLibNet2020.PathLayout.InsertCommand(5504) : BaseLibNet2020.PathLayout.InsertCommand(5500))));

            // Four PathLayout constants give the caption's left, top, right and bottom padding, in
            // the order the Padding constructor takes them.
            BaseLibNet2020.BuilderStack.FreeProject(caption, new Padding(BaseLibNet2020.PathLayout.InsertCommand(5508), BaseLibNet2020.PathLayout.InsertCommand(5512), BaseLibNet2020.PathLayout.InsertCommand(5516), BaseLibNet2020.PathLayout.InsertCommand(5520)));

            item.label = caption;

            // index is the sort key used by the insert loop below.
            item.index = attribute.index;
            // labelSize and leftOffsetSize come from the attribute, but editSize is a fixed
            // constant for caption rows.
            item.labelSize = attribute.labelSize;
            item.editSize = BaseLibNet2020.PathLayout.InsertCommand(5524);
            item.newLine = newLine;
            item.separatorSize = separatorSize;
            item.leftOffsetSize = attribute.leftOffsetSize;
            newLine = BaseLibNet2020.PathLayout.InsertCommand(5528) != 0;
            separatorSize = BaseLibNet2020.PathLayout.InsertCommand(5532);
            //=============================================

            //======  ВСТАВЛЯЕМ ЭЛЕМЕНТ ===========
            var position = BaseLibNet2020.PathLayout.InsertCommand(5536);

            position = BaseLibNet2020.PathLayout.InsertCommand(5540);

            // The scan walks group.entries and stops at the first entry it visits whose index is
            // greater than the new attribute's index, leaving position where the item will be
            // inserted.
            while (position < BaseLibNet2020.DeviceInfo.InsertCommand(group.entries))
                {
                var itemIndex = BaseLibNet2020.PathOptions.InsertCommand(group.entries, position).index;
                // The comparison is strict. With a new index of 3, an entry indexed 3 lets the
                // scan go on and one indexed 5 ends it, so a new item lands after existing entries
                // with the same index.
                if (attribute.index < itemIndex) 
                    break;
                 
                position += BaseLibNet2020.PathLayout.InsertCommand(5544);
                }

            // The item goes into the control-wide entries list, which SaveData walks to reload
            // every row, and also into its group's entries at the position found. After insertion
            // the caption item loads its value with unitFactors.
            BaseLibNet2020.StreamInvoker.InsertCommand(entries, item);
            BaseLibNet2020.VectorHelper.InsertCommand(group.entries, position, item);
            //=============================================

            item.LoadValue(unitFactors, BaseLibNet2020.PathLayout.InsertCommand(5548) != 0);


            return BaseLibNet2020.PathLayout.InsertCommand(5552) != 0;
            }

        /// <summary>
        /// Builds a label row for one member. It applies the same name, visibility and
        /// fieldDefinitions filters as the caption overload but skips IsFieldVisible. Its control
        /// comes from CreateLabel, the item is filled in a single initializer, and no value is
        /// loaded after insertion.
        /// </summary>
        private Boolean BuildField(Stack<ClassDefinitionAttribute> classStack, Dictionary<String, WindowStack> groups, LabelDefinitionAttribute attribute, String name, Boolean newLine, Int32 separatorSize, MemberInfo member, Object instance)
            {
            if (BaseLibNet2020.PackageList.InsertCommand(acceptNames) > BaseLibNet2020.PathLayout.InsertCommand(5556))
                {
                if (!BaseLibNet2020.EmulatorSettings.InsertCommand(acceptNames, name))
                    return BaseLibNet2020.PathLayout.InsertCommand(5560) != 0;

                }

            // A name that is in rejectNames is dropped even after passing the acceptNames check
            // above.
            if (BaseLibNet2020.EmulatorSettings.InsertCommand(this.rejectNames, name))
                return BaseLibNet2020.PathLayout.InsertCommand(5564) != 0; // Подобный элемент уже есть в списке подвала.

            // When classStack yields no class attribute, defaultClass supplies the group defaults.
            var classAttribute = DaltaraUti.PeekSecure<ClassDefinitionAttribute>(classStack) ?? AutoFieldsControl.defaultClass;


            if (!attribute.visible)
                return BaseLibNet2020.PathLayout.InsertCommand(5568) != 0; // Элемент невидим.

            if (instance != null)
                {
                if (!BaseLibNet2020.ServerContext.InsertCommand(fieldDefinitions, name))
                    return BaseLibNet2020.PathLayout.InsertCommand(5572) != 0; // В параметрах класса не найден соответствующий параметр.

                }

            // Only a LabelDefinitionAttribute found in fieldDefinitions replaces the passed one;
            // the visible flag checked earlier still comes from the passed attribute.
            if (BaseLibNet2020.ConfigResolver.InsertCommand(fieldDefinitions, name) is LabelDefinitionAttribute param2)
                attribute = param2; // Перекрываем переданный атрибут - альтернативным, из мета данных.

            var groupLabel = attribute.groupLabel ?? classAttribute.groupLabel ?? string.Empty;

            WindowStack group;

            if (BaseLibNet2020.ProjectLayout.InsertCommand(groups, groupLabel))
                group = BaseLibNet2020.PluginTree.InsertCommand(groups, groupLabel);
            else
                {
                group = new WindowStack {
                    classDefinition = classAttribute,
                    index = BaseLibNet2020.CommandToken.InsertCommand(groupLabel) ? BaseLibNet2020.PathLayout.InsertCommand(5576) : attribute.groupIndex,
                    caption = BaseLibNet2020.DiskSet.InsertCommand(groupLabel,
                                                     BaseLibNet2020.PathLayout.InsertCommand(5580) != 0,
                                                     BaseLibNet2020.PathLayout.InsertCommand(5584) != 0,
                                                     localizationPrefix),
                    size = classAttribute.size
                    };
                BaseLibNet2020.Deployment.InsertCommand(groups, groupLabel, group);
                }

            if (BaseLibNet2020.ToolbarHelper.InsertCommand(attribute))
                {
                newLine = BaseLibNet2020.PathLayout.InsertCommand(5588) != 0;
                }

            if (attribute.separatorSize > BaseLibNet2020.PathLayout.InsertCommand(5592))
                {
                separatorSize = attribute.separatorSize;
                }

            // CreateLabel receives the attribute as a DataDefinitionAttribute and may return null,
            // and the code below allows for that.
            var labelControl = this.CreateLabel((DataDefinitionAttribute)attribute);

            // Alignment is applied only to a real control, and the switch covers the three
            // StringAlignment values. When CreateLabel returned null, the item's label is left
            // null.
            if (labelControl != null)
                switch (attribute.alignment)
                    {
                    case StringAlignment.Near: BaseLibNet2020.ControlDictionary.InsertCommand(BaseLibNet2020.FunctionContext.InsertCommand(BaseLibNet2020.PackageToken.InsertCommand(labelControl)), (HorzAlignment)BaseLibNet2020.PathLayout.InsertCommand(5596)); break;
                    case StringAlignment.Center: BaseLibNet2020.ControlDictionary.InsertCommand(BaseLibNet2020.FunctionContext.InsertCommand(BaseLibNet2020.PackageToken.InsertCommand(labelControl)), (HorzAlignment)BaseLibNet2020.PathLayout.InsertCommand(5600)); break;
                    case StringAlignment.Far: BaseLibNet2020.ControlDictionary.InsertCommand(BaseLibNet2020.FunctionContext.InsertCommand(BaseLibNet2020.PackageToken.InsertCommand(labelControl)), (HorzAlignment)BaseLibNet2020.PathLayout.InsertCommand(5604)); break;
                    }

            // separatorSize and newLine here already carry any override from the attribute, and
            // editSize is again a fixed constant.
            var item = new ProjectQueue(this) {
                name = name,
                instance = instance,
                member = member,
                definition = attribute,
                label = labelControl,
                index = attribute.index,
                labelSize = attribute.labelSize,
                editSize = BaseLibNet2020.PathLayout.InsertCommand(5608),
                newLine = newLine,
                separatorSize = separatorSize,
                leftOffsetSize = attribute.leftOffsetSize
                };



            //======  ВСТАВЛЯЕМ ЭЛЕМЕНТ EDIT ===========
            newLine = BaseLibNet2020.PathLayout.InsertCommand(5612) != 0;
            separatorSize = BaseLibNet2020.PathLayout.InsertCommand(5616);

            var position = BaseLibNet2020.PathLayout.InsertCommand(5620);

            position = BaseLibNet2020.PathLayout.InsertCommand(5624);

            // This is the same index-ordered scan as for captions: the scan stops at the first
            // entry whose index is greater than attribute.index, so equal indexes keep their
            // insertion order.
            while (position < BaseLibNet2020.DeviceInfo.InsertCommand(group.entries))
                {
                var itemIndex = BaseLibNet2020.PathOptions.InsertCommand(group.entries, position).index;
                if (attribute.index < itemIndex) break;
                position += BaseLibNet2020.PathLayout.InsertCommand(5628);
                }

            // The item is registered in entries and in the group, so SaveData's reload loop also
            // reaches label rows.
            BaseLibNet2020.StreamInvoker.InsertCommand(entries, item);
            BaseLibNet2020.VectorHelper.InsertCommand(group.entries, position, item);
            //=============================================
            return BaseLibNet2020.PathLayout.InsertCommand(5632) != 0;
            }

        /// <summary>
        /// Builds a free-form row as a PanelControl whose text is the localized label. Apart from
        /// the control it creates, it follows the caption overload, including the name filters, the
        /// group lookup and the ordered insertion, but it neither checks IsFieldVisible nor loads a
        /// value.
        /// </summary>
        private Boolean BuildField(Stack<ClassDefinitionAttribute> classStack, Dictionary<String, WindowStack> groups, DummyDefinitionAttribute attribute, String name, Boolean newLine, Int32 separatorSize, MemberInfo member, Object instance)
            {
            if (BaseLibNet2020.PackageList.InsertCommand(acceptNames) > BaseLibNet2020.PathLayout.InsertCommand(5636))
                {
                if (!BaseLibNet2020.EmulatorSettings.InsertCommand(acceptNames, name))
                    return BaseLibNet2020.PathLayout.InsertCommand(5640) != 0;

                }
            // A name listed in rejectNames produces no panel.
            if (BaseLibNet2020.EmulatorSettings.InsertCommand(this.rejectNames, name))
                return BaseLibNet2020.PathLayout.InsertCommand(5644) != 0; // Подобный элемент уже есть в списке подвала.

            var classAttribute = DaltaraUti.PeekSecure<ClassDefinitionAttribute>(classStack) ?? AutoFieldsControl.defaultClass;

            if (!attribute.visible)
                return BaseLibNet2020.PathLayout.InsertCommand(5648) != 0; // Элемент невидим.

            if (instance != null)
                {
                if (!BaseLibNet2020.ServerContext.InsertCommand(fieldDefinitions, name))
                    return BaseLibNet2020.PathLayout.InsertCommand(5652) != 0; // В параметрах класса не найден соответствующий параметр.

                }

            // Only a DummyDefinitionAttribute from fieldDefinitions replaces the passed attribute.
            if (BaseLibNet2020.ConfigResolver.InsertCommand(fieldDefinitions, name) is DummyDefinitionAttribute param2)
                attribute = param2; // Перекрываем переданный атрибут - альтернативным, из мета данных.

            var groupLabel = attribute.groupLabel ?? classAttribute.groupLabel ?? string.Empty;

            WindowStack group;

            if (BaseLibNet2020.ProjectLayout.InsertCommand(groups, groupLabel))
                group = BaseLibNet2020.PluginTree.InsertCommand(groups, groupLabel);
            else
                {
                group = new WindowStack {
                    classDefinition = classAttribute,
                    index = BaseLibNet2020.CommandToken.InsertCommand(groupLabel) ? BaseLibNet2020.PathLayout.InsertCommand(5656) : attribute.groupIndex,
                    caption = BaseLibNet2020.DiskSet.InsertCommand(groupLabel,
                                                     BaseLibNet2020.PathLayout.InsertCommand(5660) != 0,
                                                     BaseLibNet2020.PathLayout.InsertCommand(5664) != 0,
                                                     localizationPrefix),
                    size = classAttribute.size
                    };
                BaseLibNet2020.Deployment.InsertCommand(groups, groupLabel, group);
                }

            if (BaseLibNet2020.ToolbarHelper.InsertCommand(attribute))
                {
                newLine = BaseLibNet2020.PathLayout.InsertCommand(5668) != 0;
                }

            if (attribute.separatorSize > BaseLibNet2020.PathLayout.InsertCommand(5672))
                {
                separatorSize = attribute.separatorSize;
                }

            var item = new ProjectQueue(this) {
                name = name,
                instance = instance,
                member = member,
                definition = attribute
                };


            //======  СОЗДАЕМ ВСЕ НА СВОЙ СТРАХ И РИСК ===========

            PanelControl panel = BaseLibNet2020.AspectContext.InsertCommand();
            // The panel gets a fixed border style from a PathLayout constant before its item and
            // text are attached.
            BaseLibNet2020.TreeNodeSite.InsertCommand(panel, (BorderStyles)BaseLibNet2020.PathLayout.InsertCommand(5676));
            // The panel and its item are passed to ComponentLoader, as for caption rows.
            BaseLibNet2020.ComponentLoader.InsertCommand(panel, item);

            // The panel's text is the attribute's label, localized with localizationPrefix.
            BaseLibNet2020.PathInfo.InsertCommand(panel, BaseLibNet2020.DiskSet.InsertCommand(attribute.label,
                                  BaseLibNet2020.PathLayout.InsertCommand(5680) != 0,
                                  BaseLibNet2020.PathLayout.InsertCommand(5684) != 0,
                                  localizationPrefix));

            // The panel itself serves as the row's label control; no separate editor is created
            // here.
            item.label = panel;

            item.index = attribute.index;
            item.labelSize = attribute.labelSize;
            item.editSize = BaseLibNet2020.PathLayout.InsertCommand(5688);
            item.newLine = newLine;
            item.separatorSize = separatorSize;
            item.leftOffsetSize = attribute.leftOffsetSize;
            newLine = BaseLibNet2020.PathLayout.InsertCommand(5692) != 0;
            separatorSize = BaseLibNet2020.PathLayout.InsertCommand(5696);
            //=============================================

            //======  ВСТАВЛЯЕМ В ИНТЕРФЕЙС ЛИНЕЙКУ ===========
            var position = BaseLibNet2020.PathLayout.InsertCommand(5700);

            position = BaseLibNet2020.PathLayout.InsertCommand(5704);

            // The index-ordered scan places the panel after every visited entry whose index does
            // not exceed attribute.index.
            while (position < BaseLibNet2020.DeviceInfo.InsertCommand(group.entries))
                {
                var itemIndex = BaseLibNet2020.PathOptions.InsertCommand(group.entries, position).index;
                if (attribute.index < itemIndex) break;
                position += BaseLibNet2020.PathLayout.InsertCommand(5708);
                }

            // Panel rows are added to entries and then inserted into the group's entries at the
            // scanned position.
            BaseLibNet2020.StreamInvoker.InsertCommand(entries, item);
            BaseLibNet2020.VectorHelper.InsertCommand(group.entries, position, item);
            //=============================================
            return BaseLibNet2020.PathLayout.InsertCommand(5712) != 0;
            }

        /// <summary>
        /// Builds a separator line row. Unlike the other overloads it skips the acceptNames and
        /// rejectNames filters, never reads attribute.separatorSize, and never assigns
        /// item.separatorSize. It does keep the visibility check, the fieldDefinitions check, the
        /// group lookup and the index-ordered insertion.
        /// </summary>
        private Boolean BuildField(Stack<ClassDefinitionAttribute> classStack, Dictionary<String, WindowStack> groups, SeparatorDefinitionAttribute attribute, String name, Boolean newLine, Int32 separatorSize, MemberInfo member, Object instance)
            {
            // The class attribute still decides the default group for separators that have no
            // groupLabel of their own.
            var classAttribute = DaltaraUti.PeekSecure<ClassDefinitionAttribute>(classStack) ?? AutoFieldsControl.defaultClass;
            if (!attribute.visible)
                return BaseLibNet2020.PathLayout.InsertCommand(5716) != 0; // Элемент невидим.

            if (instance != null)
                {
                if (!BaseLibNet2020.ServerContext.InsertCommand(fieldDefinitions, name))
                    return BaseLibNet2020.PathLayout.InsertCommand(5720) != 0; // В параметрах класса не найден соответствующий параметр.

                }

            // A SeparatorDefinitionAttribute in fieldDefinitions overrides the passed one for
            // grouping, index and sizes.
            if (BaseLibNet2020.ConfigResolver.InsertCommand(fieldDefinitions, name) is SeparatorDefinitionAttribute param2)
                attribute = param2; // Перекрываем переданный атрибут - альтернативным, из мета данных.

            var groupLabel = attribute.groupLabel ?? classAttribute.groupLabel ?? string.Empty;

            WindowStack group;

            if (BaseLibNet2020.ProjectLayout.InsertCommand(groups, groupLabel))
                group = BaseLibNet2020.PluginTree.InsertCommand(groups, groupLabel);
            else
                {
                group = new WindowStack {
                    classDefinition = classAttribute,
                    index = BaseLibNet2020.CommandToken.InsertCommand(groupLabel) ? BaseLibNet2020.PathLayout.InsertCommand(5724) : attribute.groupIndex,
                    caption = BaseLibNet2020.DiskSet.InsertCommand(groupLabel,
                                                     BaseLibNet2020.PathLayout.InsertCommand(5728) != 0,
                                                     BaseLibNet2020.PathLayout.InsertCommand(5732) != 0,
                                                     localizationPrefix),
                    size = classAttribute.size
                    };
                BaseLibNet2020.Deployment.InsertCommand(groups, groupLabel, group);
                }

            // As in the other overloads, ToolbarHelper can force newLine to a fixed value before
            // it is copied into the item.
            if (BaseLibNet2020.ToolbarHelper.InsertCommand(attribute))
                {
                newLine = BaseLibNet2020.PathLayout.InsertCommand(5736) != 0;
                }

            // The item's newLine is first set to a fixed value here and then overwritten with the
            // local newLine further down.
            var item = new ProjectQueue(this) {
                name = name,
                instance = instance,
                member = member,
                definition = attribute,
                newLine = BaseLibNet2020.PathLayout.InsertCommand(5740) != 0
                };


            //======  СОЗДАЕМ ВСЕ НА СВОЙ СТРАХ И РИСК ===========


            LabelControl separator = BaseLibNet2020.LineTable.InsertCommand();
            // The separator is a LabelControl with empty text, so only its line is drawn.
            BaseLibNet2020.PathInfo.InsertCommand(separator, string.Empty);
            // The following calls set a fixed auto-size mode, a size-related value, a line
            // location, a line orientation and a flag, each from a PathLayout constant.
            BaseLibNet2020.ConnectionResolver.InsertCommand(separator, (LabelAutoSizeMode)BaseLibNet2020.PathLayout.InsertCommand(5744));
            BaseLibNet2020.DiskSite.InsertCommand(separator, BaseLibNet2020.PathLayout.InsertCommand(5748));
            BaseLibNet2020.FormStack.InsertCommand(separator, (LineLocation)BaseLibNet2020.PathLayout.InsertCommand(5752));
            BaseLibNet2020.DeploymentScope.InsertCommand(separator, (LabelLineOrientation)BaseLibNet2020.PathLayout.InsertCommand(5756));
            BaseLibNet2020.PathEventArgs.InsertCommand(separator, BaseLibNet2020.PathLayout.InsertCommand(5760) != 0);





            // The line control is stored as the row's label, the only control this row has.
            item.label = separator;


            item.index = attribute.index;
            item.labelSize = attribute.labelSize;
            item.editSize = BaseLibNet2020.PathLayout.InsertCommand(5764);
            // This assignment replaces the fixed newLine set in the initializer with the possibly
            // forced local value.
            item.newLine = newLine;
            item.leftOffsetSize = attribute.leftOffsetSize;
            newLine = BaseLibNet2020.PathLayout.InsertCommand(5768) != 0;
            separatorSize = BaseLibNet2020.PathLayout.InsertCommand(5772);
            //=============================================

            //======  ВСТАВЛЯЕМ В ИНТЕРФЕЙС ЛИНЕЙКУ ===========
            var position = BaseLibNet2020.PathLayout.InsertCommand(5776);

            position = BaseLibNet2020.PathLayout.InsertCommand(5780);

            // The index-ordered scan works as in the other overloads: it stops at the first entry
            // with a larger index.
            while (position < BaseLibNet2020.DeviceInfo.InsertCommand(group.entries))
                {
                var itemIndex = BaseLibNet2020.PathOptions.InsertCommand(group.entries, position).index;
                if (attribute.index < itemIndex) break;
                position += BaseLibNet2020.PathLayout.InsertCommand(5784);
                }

            // Separator rows are registered in entries too, so SaveData's reload loop also visits
            // them.
            BaseLibNet2020.StreamInvoker.InsertCommand(entries, item);
            BaseLibNet2020.VectorHelper.InsertCommand(group.entries, position, item);
            //=============================================
            return BaseLibNet2020.PathLayout.InsertCommand(5788) != 0;
            }

        /// <summary>
        /// Supplies an editor's default value through the onDefaultValue event. Nothing is assigned
        /// to e.value when the event has no handler, when the sender does not resolve to an editor,
        /// when its Template result is not a ProjectQueue, or when CommandToken reports true for
        /// the item's name.
        /// </summary>
        private void EditorDefaultValue(object sender, EditDefault.DefaultValueArgs e)
            {
            if (onDefaultValue == null) return;
            var editor = BaseLibNet2020.DomainContext.InsertCommand(sender);
            if (editor == null) return;
            // The pattern match both checks the type and binds item. Rows whose name CommandToken
            // rejects never reach the event.
            if (!(BaseLibNet2020.Template.InsertCommand(editor) is ProjectQueue item) || BaseLibNet2020.CommandToken.InsertCommand(item.name)) return;

            var args = BaseLibNet2020.BookmarkInfo.InsertCommand();
            args.name = item.name;

            // Handlers see this control as the sender and fill args.value for the named field,
            // which is then copied back into e.
            BaseLibNet2020.AssemblyToken.InsertCommand(onDefaultValue, this, args);

            e.value = args.value; // Присваиваем конечное значение переданному;
            }

        /// <summary>
        /// Runs the DiskScope step when a fixed key is pressed in the control that currently holds
        /// the pending edit; key presses in other controls are ignored.
        /// </summary>
        private void SaveOnKey(object sender, KeyEventArgs e)
            {
            Control control = BaseLibNet2020.PaneFactory.InsertCommand(sender);
            if (control == null)
                return;

            // Only the one key code given by the PathLayout constant triggers a save; every other
            // key falls through with no effect.
            if ((int)BaseLibNet2020.Builder.InsertCommand(e) == BaseLibNet2020.PathLayout.InsertCommand(5792))
                {
                // lockTaken is passed by reference to PackageEditor, so the finally block calls
                // ConnectionHelper only when the enter call reported success, even if the enter
                // call throws.
                var lockTaken = BaseLibNet2020.PathLayout.InsertCommand(5796) != 0;

                try
                    {
                    BaseLibNet2020.PackageEditor.InsertCommand(this, ref lockTaken);
                    // editedControl is compared inside the guarded section, so it cannot change
                    // between the check and the DiskScope call through the other guarded handlers.
                    if (control == editedControl)
                        BaseLibNet2020.DiskScope.InsertCommand(this);
                    }
                finally
                    {
                    if (lockTaken)
                        BaseLibNet2020.ConnectionHelper.InsertCommand(this);
                    }
                }
            }

        /// <summary>
        /// On a fixed key, resets an ImageComboBoxEdit to EditorResolver.categoryAvailable, but
        /// only when StoreStream reports DefaultBoolean.True for the edit's FreeProject value.
        /// </summary>
        private void ClearComboOnKey(object sender, KeyEventArgs e)
            {
            ImageComboBoxEdit edit = BaseLibNet2020.WindowEventArgs.InsertCommand(sender);

            if (edit == null) return;
            if ((int)BaseLibNet2020.Builder.InsertCommand(e) == BaseLibNet2020.PathLayout.InsertCommand(5800))
                {
                // A result of DefaultBoolean.False or Default leaves the combo's value unchanged.
                if (BaseLibNet2020.StoreStream.InsertCommand(BaseLibNet2020.PaneManager.FreeProject(edit)) == DefaultBoolean.True)
                    BaseLibNet2020.DomainToken.InsertCommand(edit, BaseLibNet2020.EditorResolver.categoryAvailable);

                }
            }

        /// <summary>
        /// Marks the sender as the control with a pending edit and arms the delayed save. Changes
        /// raised while SaveData is writing values are ignored, so writing a value back does not
        /// schedule another save.
        /// </summary>
        private void EditorValueChanging(object sender, ChangingEventArgs e)
            {
            if (writingValues) return;

            Control control = BaseLibNet2020.PaneFactory.InsertCommand(sender);
            if (control == null) return;

            // editedControl is assigned before the guarded section is entered, while lastChange is
            // updated inside it.
            editedControl = control;

            var lockTaken = BaseLibNet2020.PathLayout.InsertCommand(5804) != 0;
            try
                {
                BaseLibNet2020.PackageEditor.InsertCommand(this, ref lockTaken);
                // lastChange records the moment of this edit; SaveTimerTick measures the pause
                // from it.
                lastChange = BaseLibNet2020.AddinLayout.InsertCommand();

                // The timer is created only on the first change and then reused, so SaveTimerTick
                // is attached exactly once.
                if (saveTimer == null)
                    {
                    System.Windows.Forms.Timer timer = BaseLibNet2020.BuilderOptions.InsertCommand();
                    BaseLibNet2020.StreamManager.InsertCommand(timer, BaseLibNet2020.PathLayout.InsertCommand(5808));
                    saveTimer = timer;
                    BaseLibNet2020.PaneTree.InsertCommand(saveTimer, new EventHandler(SaveTimerTick));
                    }

                // Enables the timer only when it is not running, so a further key press does not
                // restart it; the pause is measured from lastChange in the tick.
                if (!BaseLibNet2020.Stream.InsertCommand(saveTimer))
                    BaseLibNet2020.DriveAttribute.InsertCommand(saveTimer, BaseLibNet2020.PathLayout.InsertCommand(5812) != 0);
                }
            finally
                {
                if (lockTaken)
                    BaseLibNet2020.ConnectionHelper.InsertCommand(this);
                }
            }

        /// <summary>
        /// Runs on each tick of saveTimer, and Windows Forms timers tick on the UI thread. When the
        /// time since lastChange, as read by DriveLoader, exceeds the DeviceToken value for this
        /// control, it runs the DiskScope step; otherwise it waits for a later tick.
        /// </summary>
        private void SaveTimerTick(object sender, EventArgs e)
            {
            var lockTaken = BaseLibNet2020.PathLayout.InsertCommand(5816) != 0;
            try
                {
                BaseLibNet2020.PackageEditor.InsertCommand(this, ref lockTaken);
                // elapsed is the difference between the current AddinLayout value and lastChange,
                // taken inside the guarded section so lastChange cannot change mid-read.
                TimeSpan elapsed = BaseLibNet2020.Pane.InsertCommand(BaseLibNet2020.AddinLayout.InsertCommand(), lastChange);
                // A change made just before a tick leaves elapsed small, so the save moves to a
                // later tick instead of interrupting the edit.
                if (BaseLibNet2020.DriveLoader.InsertCommand(ref elapsed) > BaseLibNet2020.DeviceToken.InsertCommand(this))
                    {
                    BaseLibNet2020.DiskScope.InsertCommand(this);
                    }
                }
            finally
                {
                if (lockTaken)
                    BaseLibNet2020.ConnectionHelper.InsertCommand(this);
                }

            }

        /// <summary>
        /// Runs DiskScope only when the sender is the control that holds the pending edit, so
        /// events from other editors do nothing.
        /// </summary>
        private void SaveIfPending(object sender, EventArgs e)
            {
            Control control = BaseLibNet2020.PaneFactory.InsertCommand(sender);
            if (control == null) return;

            var lockTaken = BaseLibNet2020.PathLayout.InsertCommand(5820) != 0;
            try
                {
                BaseLibNet2020.PackageEditor.InsertCommand(this, ref lockTaken);
                if (editedControl == control)
                    BaseLibNet2020.DiskScope.InsertCommand(this);
                }
            finally
                {
                if (lockTaken)
                    BaseLibNet2020.ConnectionHelper.InsertCommand(this);
                }
            }

        /// <summary>
        /// Forces an immediate DiskScope for the sender, even if another control was marked as
        /// edited. It does nothing while values are being written.
        /// </summary>
        private void SaveNow(object sender, EventArgs e)
            {
            Control control = BaseLibNet2020.PaneFactory.InsertCommand(sender);
            if (control == null) return;

            // This guard comes before the guarded section, so a call raised by SaveData's own
            // writes returns without touching editedControl.
            if (writingValues) return;

            var lockTaken = BaseLibNet2020.PathLayout.InsertCommand(5824) != 0;
            try
                {
                BaseLibNet2020.PackageEditor.InsertCommand(this, ref lockTaken);

                // Making the sender the edited control lets the DiskScope step act on it even when
                // no change was recorded for it.
                editedControl = control;

                try
                    {
                    BaseLibNet2020.DiskScope.InsertCommand(this);
                    }
                finally
                    {
                    // The finally block resets editedControl to PageDesigner.categoryAvailable
                    // even when DiskScope throws.
                    editedControl = BaseLibNet2020.PageDesigner.categoryAvailable;
                    }
                }
            finally
                {
                if (lockTaken)
                    BaseLibNet2020.ConnectionHelper.InsertCommand(this);
                }
            }
        #endregion


        #region Методы открытого интерфейса

        /// <summary>
        /// Writes the pending edit back to the bound object and refreshes all rows. It does nothing
        /// when no control has a pending change or when a save is already running; writingValues guards
        /// against re-entry from the change events raised while values are written.
        /// </summary>
        public void SaveData()
            {
            // Every save path takes this same PackageEditor and ConnectionHelper pairing on this
            // control, so only one of them runs the body at a time.
            var lockTaken = BaseLibNet2020.PathLayout.InsertCommand(5828) != 0;
            try
                {
                BaseLibNet2020.PackageEditor.InsertCommand(this, ref lockTaken);

                // Returning here still runs the outer finally, which releases the guard.
                if (writingValues || editedControl == null) return;

                try
                    {
                    // writingValues is set before any value is written, so EditorValueChanging and
                    // SaveNow ignore the change events these writes raise.
                    writingValues = BaseLibNet2020.PathLayout.InsertCommand(5832) != 0;
                    // When the edited control resolves to a TextEdit, NetworkDesigner runs on it
                    // before its row's value is read.
                    TextEdit textEdit = BaseLibNet2020.TemplateList.InsertCommand(editedControl);
                    if (textEdit != null)
                        BaseLibNet2020.NetworkDesigner.InsertCommand(textEdit);

                    // The ProjectQueue comes from the control through Template, the same link
                    // EditorDefaultValue uses; a control without one gets no SaveValue call.
                    var current = BaseLibNet2020.Template.InsertCommand(editedControl) as ProjectQueue;
                    if (current != null)
                        {
                        // After the edited row writes through unitFactors, every entry reloads, so
                        // rows that depend on the written member show the new state.
                        current.SaveValue(unitFactors);
                        // The walk covers every item added by any BuildField overload, including
                        // separators and panels.
                        var enumerator = BaseLibNet2020.SolutionDictionary.InsertCommand(entries);
                        try
                            {
                            while (BaseLibNet2020.MenuTree.InsertCommand(ref enumerator))
                                BaseLibNet2020.ActivatorToken.InsertCommand(ref enumerator).LoadValue(unitFactors, BaseLibNet2020.PathLayout.InsertCommand(5836) != 0);
                            }
                        finally
                            {
                            // The enumerator is disposed in a finally block, so a LoadValue that
                            // throws still releases it.
                            enumerator.Dispose();
                            }
                        }

                    // The timer is touched only when EditorValueChanging has already created it.
                    if (saveTimer != null)
                        BaseLibNet2020.DriveAttribute.InsertCommand(saveTimer, BaseLibNet2020.PathLayout.InsertCommand(5840) != 0);

                    // Clearing the edited control means later SaveOnKey, SaveIfPending and timer
                    // ticks for the same edit find no match until another change is recorded.
                    editedControl = BaseLibNet2020.PageDesigner.categoryAvailable;
                    // A control that has no row item wrote nothing, so no change is raised for it.
                    if (current != null)
                        BaseLibNet2020.DiskAttribute.InsertCommand(this, current.name, current.member);
                    }
                finally
                    {
                    // Resetting writingValues in a finally block keeps an exception during the
                    // write from leaving the control deaf to later edits.
                    writingValues = BaseLibNet2020.PathLayout.InsertCommand(5844) != 0;
                    }
                }
            finally
                {
                // The guard is released only when PackageEditor reported it as taken.
                if (lockTaken)
                    BaseLibNet2020.ConnectionHelper.InsertCommand(this);
                }
            }

        #endregion
        }
    }
