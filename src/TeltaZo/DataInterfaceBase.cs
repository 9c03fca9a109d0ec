using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TeltaZo
{
    /// <summary>
    /// The value about to go into the controls of one column (or back into the object's member);
    /// the handler may change Value.
    /// </summary>
    public class BeforePopulateArg
    {
        public string FieldName { get; internal set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// Engine of a binding between the data-field controls under a parent and the columns of one
    /// table: dtSchema holds the table's columns (read from the database when a connection is
    /// given, from the object's type otherwise), vField the controls bound to each column.
    /// </summary>
    public abstract class DataInterfaceBase<TControl> : IDisposable where TControl : Control
    {
        /// <summary>
        /// A column and the controls bound to it.
        /// </summary>
        public class FieldInfo
        {
            public DataColumn Field;
            public List<TControl> vEdits = new List<TControl>();
        }

        /// <summary>
        /// The values of one table row, taken from an object's members of the same names.
        /// </summary>
        public class Record
        {
            private readonly DataInterfaceBase<TControl> owner;
            private readonly List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();

            internal Record(DataInterfaceBase<TControl> owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Takes the value of every column but the id from the object's member of that name.
            /// </summary>
            public void WriteObject(object o)
            {
                foreach (DataColumn col in owner.dtSchema.Columns)
                {
                    MemberInfo m = Member(o.GetType(), col.ColumnName);
                    if (m != null && !string.Equals(col.ColumnName, IdColumn, StringComparison.OrdinalIgnoreCase))
                        values.Add(new KeyValuePair<string, object>(col.ColumnName, m.Value(o)));
                }
            }

            /// <summary>
            /// Writes the values into the row whose Id is id: an UPDATE when the row exists, an
            /// INSERT otherwise. Returns the number of rows written.
            /// </summary>
            public int Execute(int id)
            {
                using (DbCommand cmd = owner.OpenConnection().CreateCommand())
                {
                    AddParameter(cmd, "@id", id);
                    cmd.CommandText = "SELECT COUNT(*) FROM " + owner.TableName + " WHERE " + IdColumn + " = @id";
                    bool exists = Convert.ToInt64(cmd.ExecuteScalar()) > 0;
                    for (int i = 0; i < values.Count; i++)
                        AddParameter(cmd, "@p" + i, values[i].Value ?? DBNull.Value);
                    cmd.CommandText = exists
                        ? "UPDATE " + owner.TableName + " SET " + string.Join(", ", values.Select((v, i) => v.Key + " = @p" + i)) + " WHERE " + IdColumn + " = @id"
                        : "INSERT INTO " + owner.TableName + " (" + IdColumn + string.Concat(values.Select(v => ", " + v.Key)) + ") VALUES (@id" + string.Concat(values.Select((v, i) => ", @p" + i)) + ")";
                    return cmd.ExecuteNonQuery();
                }
            }

            private static void AddParameter(DbCommand cmd, string name, object value)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = name;
                p.Value = value;
                cmd.Parameters.Add(p);
            }
        }

        /// <summary>
        /// Moves values between an object and the bound controls, scaling the members marked
        /// with a scale attribute by the factors of vScale.
        /// </summary>
        public class Binder
        {
            private readonly DataInterfaceBase<TControl> owner;
            private readonly Dictionary<object, double> vScale;

            internal Binder(DataInterfaceBase<TControl> owner, Dictionary<object, double> vScale)
            {
                this.owner = owner;
                this.vScale = vScale;
            }

            /// <summary>
            /// Shows each bound member's value in the controls of its column; a null value leaves
            /// them as they are.
            /// </summary>
            public void Populate(object o, Action<BeforePopulateArg> onBeforePopulate)
            {
                foreach (KeyValuePair<string, FieldInfo> kv in owner.vField)
                {
                    MemberInfo m = Member(o.GetType(), kv.Key);
                    if (m == null)
                        continue;
                    BeforePopulateArg a = new BeforePopulateArg { FieldName = kv.Key, Value = m.Value(o).Duplicates(Scale(m), vScale) };
                    onBeforePopulate?.Invoke(a);
                    if (a.Value == null)
                        continue;
                    foreach (TControl c in kv.Value.vEdits)
                        owner.GetSettings(c).DataValue = a.Value;
                }
            }

            /// <summary>
            /// Writes the value of each column's first control into the object's member of that
            /// name; with a fieldName, only that column.
            /// </summary>
            public void WriteBack(object o, Action<BeforePopulateArg> onBeforeWrite, string fieldName)
            {
                foreach (KeyValuePair<string, FieldInfo> kv in owner.vField)
                {
                    if (!string.IsNullOrEmpty(fieldName) && !string.Equals(kv.Key, fieldName))
                        continue;
                    MemberInfo m = Member(o.GetType(), kv.Key);
                    if (m == null || m.IsReadOnly())
                        continue;
                    BeforePopulateArg a = new BeforePopulateArg { FieldName = kv.Key, Value = owner.GetValue(kv.Value.vEdits[0]) };
                    onBeforeWrite?.Invoke(a);
                    m.Value(o, ToType(a.Value, ReflectUti.FieldType(m)).Duplicates(Scale(m), vScale, true));
                }
            }

            private static IScaleAttribute Scale(MemberInfo m)
            {
                return m.GetCustomAttributes(true).OfType<IScaleAttribute>().FirstOrDefault();
            }

            private static object ToType(object value, Type type)
            {
                Type u = Nullable.GetUnderlyingType(type) ?? type;
                if (value == null || value is DBNull)
                    return u == type && u.IsValueType ? Activator.CreateInstance(type) : null;
                if (u.IsInstanceOfType(value))
                    return value;
                if (u.IsEnum)
                    return Enum.ToObject(u, Convert.ChangeType(value, Enum.GetUnderlyingType(u), CultureInfo.CurrentCulture));
                return Convert.ChangeType(value, u, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// The column (and member) that identifies a row.
        /// </summary>
        private const string IdColumn = "Id";

        protected Dictionary<string, FieldInfo> vField;
        protected TControl parent;
        protected DataTable dtSchema;
        private readonly string sql;
        private readonly DbConnection connection;
        private readonly Type objectType;
        private bool opened;

        /// <summary>
        /// Binds to the table read through connection; sql, when given, is the query whose
        /// columns make the schema, run as given.
        /// </summary>
        protected DataInterfaceBase(string tableName, string sql, TControl parent, DbConnection connection)
        {
            TableName = tableName;
            this.sql = sql;
            this.parent = parent;
            this.connection = connection;
        }

        /// <summary>
        /// Binds to a table whose columns are the public fields and properties of objectType.
        /// </summary>
        protected DataInterfaceBase(string tableName, TControl parent, Type objectType)
        {
            TableName = tableName;
            this.parent = parent;
            this.objectType = objectType;
        }

        protected string TableName { get; }

        /// <summary>
        /// Builds vField, the map from column name to its bound controls.
        /// </summary>
        protected abstract void MakeFields(object o = null);

        /// <summary>
        /// Makes dtSchema once: from the database when there is a connection, else from the
        /// object type (or the source's type).
        /// </summary>
        protected void PrepareFields(object source)
        {
            if (dtSchema != null)
                return;
            dtSchema = connection != null ? ReadSchema() : SchemaOf(objectType ?? source.GetType());
        }

        private DataTable ReadSchema()
        {
            DataTable dt = new DataTable(TableName);
            using (DbCommand cmd = OpenConnection().CreateCommand())
            {
                cmd.CommandText = sql ?? "SELECT * FROM " + TableName + " WHERE 1=0";
                using (DbDataReader r = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                {
                    foreach (DataRow row in r.GetSchemaTable().Rows)
                    {
                        DataColumn c = dt.Columns.Add((string)row["ColumnName"], (Type)row["DataType"]);
                        if (c.DataType == typeof(string))
                            c.MaxLength = Convert.ToInt32(row["ColumnSize"]);
                    }
                }
            }
            return dt;
        }

        private DataTable SchemaOf(Type type)
        {
            DataTable dt = new DataTable(TableName);
            foreach (MemberInfo m in type.GetMembers(BindingFlags.Instance | BindingFlags.Public, false))
            {
                string name = ReflectUti.TransformName(m);
                Type t = ReflectUti.FieldType(m);
                if (!dt.Columns.Contains(name))
                    dt.Columns.Add(name, Nullable.GetUnderlyingType(t) ?? t);
            }
            return dt;
        }

        private DbConnection OpenConnection()
        {
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                opened = true;
            }
            return connection;
        }

        /// <summary>
        /// The public field or property of type bound under name (its TransformName), in any case.
        /// </summary>
        private static MemberInfo Member(Type type, string name)
        {
            return type.GetMembers(BindingFlags.Instance | BindingFlags.Public, false)
                .FirstOrDefault(m => string.Equals(ReflectUti.TransformName(m), name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The controls inside container (not container itself), except and its children left out.
        /// </summary>
        protected IEnumerable<TControl> GetChildControls(Control container, Control except, bool recursive)
        {
            IEnumerable<Control> controls = recursive ? ControlUti.GetControls(container.Controls, except) : container.Controls.Cast<Control>().Where(c => c != except);
            return controls.OfType<TControl>();
        }

        /// <summary>
        /// The binding settings of a control: its table and field names.
        /// </summary>
        protected IRDataField GetSettings(TControl c)
        {
            return c as IRDataField;
        }

        /// <summary>
        /// The control as a readable and writable data field, or null.
        /// </summary>
        protected IRWDataField GetHelperField(TControl c)
        {
            return c as IRWDataField;
        }

        /// <summary>
        /// The control when it is a plain text box, whose value is read from its text.
        /// </summary>
        protected TextBox GetCombo(TControl c)
        {
            return c as TextBox;
        }

        /// <summary>
        /// The text of a text box, or null when it is empty.
        /// </summary>
        protected object GetRefValue(TextBox tb)
        {
            return tb.Text.Length == 0 ? null : tb.Text;
        }

        protected void SetReadOnly(TControl c, bool readOnly)
        {
            if (c is DevExpress.XtraEditors.BaseEdit be)
                be.Properties.ReadOnly = readOnly;
            else if (c is TextBoxBase tb)
                tb.ReadOnly = readOnly;
            else
                c.Enabled = !readOnly;
        }

        /// <summary>
        /// Puts the data field's empty value into the control.
        /// </summary>
        protected void FillNullValues(TControl c)
        {
            GetSettings(c)?.Clear();
        }

        protected virtual void ClearField(TControl control)
        {
            FillNullValues(control);
        }

        /// <summary>
        /// The control's value, DBNull read as null.
        /// </summary>
        protected virtual object GetValue(TControl control)
        {
            object v = GetHelperField(control)?.DataValue;
            return v is DBNull ? null : v;
        }

        protected virtual void OnAutoEnable(TControl control, bool enable, IRDataField df)
        {
            SetReadOnly(control, !enable);
        }

        public void ClearAll()
        {
            MakeFields();
            foreach (FieldInfo fi in vField.Values)
                foreach (TControl c in fi.vEdits)
                    ClearField(c);
        }

        public void ToggleEnabled(bool enable)
        {
            MakeFields();
            foreach (FieldInfo fi in vField.Values)
                foreach (TControl c in fi.vEdits)
                    OnAutoEnable(c, enable, GetSettings(c));
        }

        /// <summary>
        /// Clears the bound controls, then shows the object's values in them.
        /// </summary>
        public void ClearAndPopulateCore(object o, Dictionary<object, double> vScale, Action<BeforePopulateArg> onBeforePopulate)
        {
            ClearAll();
            ClearAndPopulateCore_First(vScale).Populate(o, onBeforePopulate);
        }

        /// <summary>
        /// Makes the field map and gives the binder that moves values between it and an object.
        /// </summary>
        public Binder ClearAndPopulateCore_First(Dictionary<object, double> vScale)
        {
            MakeFields();
            return new Binder(this, vScale);
        }

        public Record MakeRecord()
        {
            PrepareFields(null);
            return new Record(this);
        }

        /// <summary>
        /// Closes the connection when this opened it.
        /// </summary>
        public void Dispose()
        {
            if (opened)
                connection.Close();
            opened = false;
        }
    }
}
