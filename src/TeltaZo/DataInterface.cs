/*
 * Binds WinForms controls to the columns of one database table through the
 * DataInterfaceBase<Control> base. MakeFields walks the parent's child controls and keeps those
 * whose settings name this table and an existing schema column. It groups them by field name and
 * caps helper text lengths. Matching controls whose column is missing are made read-only. The
 * static helpers each create a short-lived instance inside a using block to fill controls from an
 * object, clear them, copy control values back into an object, or write an object as a table
 * record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace TeltaZo
{
    public class DataInterface : DataInterfaceBase<Control>
    {
        /// <summary>
        /// Marker stored in a control's Tag when OnAutoEnable locks it, so that a later enable
        /// unlocks only controls this class locked itself.
        /// </summary>
        private const string AutoDisabledTag = "AutoDisabled";

        private const string IdPropertyName = "Id";

        public DataInterface(string tableName, DbConnection connection) : base(tableName, null, null, connection)
        {
        }

        public DataInterface(string tableName, string sql, DbConnection connection) : base(tableName, sql, null, connection)
        {
        }

        public DataInterface(string tableName, Control parent, DbConnection connection) : base(tableName, null, parent, connection)
        {
        }

        public DataInterface(string tableName, string sql, Control parent, DbConnection connection) : base(tableName, sql, parent, connection)
        {
        }

        public DataInterface(string tableName, Control parent, Type objectType) : base(tableName, parent, objectType)
        {
        }



        protected override void OnAutoEnable(Control control, bool enable, IRDataField df)
        {
            // Enabling unlocks only controls carrying the marker tag, so controls made read-only
            // elsewhere, such as by MakeFields, stay locked. The tag itself is left in place.
            // Disabling locks the control, tags it and blanks the field's text.
            if (enable)
            {
                if (control.Tag != null)
                {
                    if (string.Equals(control.Tag.ToString(), AutoDisabledTag))
                    {
                        SetReadOnly(control, false);
                        return;
                    }
                }
            }
            else
            {
                SetReadOnly(control, true);
                control.Tag = AutoDisabledTag;
                df.Text = string.Empty;
            }
        }

        protected override void ClearField(Control control)
        {
            FillNullValues(control);

            // After the base null-fill, a control that GetCombo resolves to a text box also has
            // that box's text emptied.
            TextBox tb = GetCombo(control);
            if (tb != null)
            {
                tb.Text = string.Empty;
            }
        }

        protected override object GetValue(Control control)
        {
            // Controls with such a text box report their value through GetRefValue rather than the
            // base read.
            TextBox tb = GetCombo(control);
            if (tb != null)
            {
                return GetRefValue(tb);
            }

            return base.GetValue(control);
        }


        protected override void MakeFields(object o = null)
        {
            // The field map is built once, and only when a parent container exists; later calls
            // keep the existing vField.
            if (vField != null || parent == null)
            {
                return;
            }

            vField = MakeFields(parent, o);
        }

        Dictionary<string, FieldInfo> MakeFields(Control container, object source = null)
        {
            PrepareFields(source);
            Dictionary<string, FieldInfo> ref_v_list = new Dictionary<string, FieldInfo>();
            if (container == null)
            {
                return ref_v_list;
            }

            using (IEnumerator<Control> controls = GetChildControls(container, null, true).GetEnumerator())
            {
                while (controls.MoveNext())
                {
                    Control c = controls.Current;

                    IRDataField st = GetSettings(c);
                    if (st == null)
                    {
                        continue;
                    }

                    // Controls whose settings lack a table name or a field name are skipped
                    // without being touched.
                    if (string.IsNullOrEmpty(st.TableName))
                    {
                        continue;
                    }

                    if (string.IsNullOrEmpty(st.FieldName))
                    {
                        continue;
                    }

                    // Controls bound to a different table are ignored entirely and are not made
                    // read-only.
                    if (string.Equals(st.TableName, TableName))
                    {
                        bool mustDispose = true;
                        int j = dtSchema.Columns.IndexOf(st.FieldName);
                        if (j >= 0)
                        {
                            DataColumn db_c = dtSchema.Columns[j];
                            FieldInfo fi;
                            // Several controls may bind the same field. They share one FieldInfo,
                            // and each control is appended to its vEdits.
                            if (!ref_v_list.ContainsKey(st.FieldName))
                            {
                                fi = new FieldInfo();
                                fi.Field = db_c;

                                ref_v_list[st.FieldName] = fi;
                            }
                            else
                            {
                                fi = ref_v_list[st.FieldName];
                            }

                            fi.vEdits.Add(c);

                            IRWDataField w = GetHelperField(c);
                            if (w != null)
                            {
                                // A length limit is copied only for string columns with a positive
                                // MaxLength below 180. For example, a column of 50 sets the helper
                                // to 50, while 255 leaves the helper unchanged.
                                if (db_c.DataType == typeof(string))
                                {
                                    if (db_c.MaxLength > 0)
                                    {
                                        if (db_c.MaxLength < 180)
                                        {
                                            w.MaxLength = db_c.MaxLength;
                                        }
                                    }
                                }
                            }

                            mustDispose = false;
                        }

                        // Reached when a control names this table but its field is not a column of
                        // dtSchema; such a control is locked read-only.
                        if (mustDispose && c != null)
                        {
                            SetReadOnly(c, true);
                        }
                    }
                }
            }

            return ref_v_list;
        }

        #region Static interface

        /// <summary>
        /// A null object clears every bound control and, with useEnable, disables them. Otherwise
        /// the controls are enabled first and then cleared and filled from the object, with vScale
        /// and the callback passed through.
        /// </summary>
        public static void Populate<T>(string tableName, Control c, T o, Dictionary<object, double> vScale = null, bool useEnable = false, Action<BeforePopulateArg> onBeforePopulate = null)
        {
            using (DataInterface di = new DataInterface(tableName, c, typeof(T)))
            {
                if (o == null)
                {
                    di.ClearAll();

                    if (useEnable)
                    {
                        di.ToggleEnabled(false);
                    }
                }
                else
                {
                    if (useEnable)
                    {
                        di.ToggleEnabled(true);
                    }

                    di.ClearAndPopulateCore(o, vScale, onBeforePopulate);
                }
            }
        }


        public static void Clear<T>(string tableName, Control c) where T : class
        {
            using (DataInterface di = new DataInterface(tableName, c, typeof(T)))
            {
                di.ClearAll();
            }
        }

        /// <summary>
        /// Null objects are ignored. The empty field name passed to WriteBack contrasts with
        /// SaveField, which passes a specific field name.
        /// </summary>
        public static void Save(string tableName, Control c, object o, Dictionary<object, double> vScale = null)
        {
            if (o == null)
            {
                return;
            }

            using (DataInterface di = new DataInterface(tableName, c, o.GetType()))
            {
                di.ClearAndPopulateCore_First(vScale).WriteBack(o, null, string.Empty);
            }
        }

        public static void SaveField(string tableName, string fieldName, Control c, object o, Dictionary<object, double> vScale = null)
        {
            if (o == null)
            {
                return;
            }

            using (DataInterface di = new DataInterface(tableName, c, o.GetType()))
            {
                di.ClearAndPopulateCore_First(vScale).WriteBack(o, null, fieldName);
            }
        }


        /// <summary>
        /// The object's values are written into a new record, which is executed against the given
        /// id. Execute's result is returned.
        /// </summary>
        public static int Write<T>(string tableName, T o, int id, DbConnection connection)
        {
            using (DataInterface di = new DataInterface(tableName, connection))
            {
                Record dr = di.MakeRecord();
                dr.WriteObject(o);

                return dr.Execute(id);
            }
        }

        public static int Write<T>(string tableName, T o, DbConnection connection)
        {
            // The id is read from the object's public instance property named by IdPropertyName
            // before delegating to the id overload.
            int id = ReflectUti.GetValue<int>(o, IdPropertyName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            return Write<T>(tableName, o, id, connection);
        }


        #endregion
    }
}
