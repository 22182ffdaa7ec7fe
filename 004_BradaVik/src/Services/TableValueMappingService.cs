/*
 * Copies values between one geodatabase row and the public properties of any object, pairing
 * fields and properties by name through reflection. The constructor captures the row, its table
 * and the target object, and UpdateProperties and UpdateRow then move data in opposite directions
 * over that shared state. Both methods use the matching rule fixed at construction. With
 * removeUnderscore, a field matches a property when the field name with underscores removed equals
 * the property name, ignoring case. Otherwise the two names must be identical. Only the row given
 * to the constructor is ever read, written or stored.
 */
namespace BradaVik.Services
{
    using System;
    using System.Reflection;
    using ESRI.ArcGIS.Geodatabase;

    public class TableValueMappingService
    {
        /// <summary>
        /// Taken from the row, so the field list walked by both methods is always the row's own
        /// schema.
        /// </summary>
        private ITable _inputTable;
        private object _classObject;
        private IRow _r;
        private bool _removeUnderscore;
        public TableValueMappingService(IRow r, object classObject, bool removeUnderscore)
        {
            _inputTable = r.Table;
            _classObject = classObject;
            _r = r;
            _removeUnderscore=removeUnderscore;

        }
        /// <summary>
        /// Reads every field of the row into the object. In the underscore-removing mode, null and
        /// DBNull values are skipped, so the matching property keeps whatever value it already had.
        /// </summary>
        public void UpdateProperties()
        {

            string oid = _r.OID.ToString();
            object o;
            int i;
            if (_removeUnderscore)
            {
                for (i = 0; i < _inputTable.Fields.FieldCount; i++)
                {
                    o = _r.get_Value(i);
                    if (o != null && o != DBNull.Value)
                    {
                        string.Concat("FieldName & Field value:", _r.Fields.get_Field(i).Name, ", ", _r.get_Value(i).ToString());
                        foreach (PropertyInfo info in _classObject.GetType().GetProperties())
                        {
                            // Example: field "ROAD_WIDTH" becomes "ROADWIDTH" and then
                            // "roadwidth", which matches a property named RoadWidth.
                            if (info.Name.ToLower().Equals(_inputTable.Fields.get_Field(i).Name.Replace("_", "").ToLower()))
                            {
                                // Types are compared by the CLR type's short Name. A
                                // Nullable<double> property reports "Nullable`1", matches none of
                                // these checks and reaches the final break without being set.
                                if (info.PropertyType.Name == "Double")
                                {
                                    double num1 = Convert.ToDouble(_r.get_Value(i));
                                    info.SetValue(_classObject, num1, null);
                                    break;
                                }
                                if (info.PropertyType.Name == "Int32")
                                {
                                    int num2 = Convert.ToInt32(_r.get_Value(i));
                                    info.SetValue(_classObject, num2, null);
                                    break;
                                }
                                if (info.PropertyType.Name == "Int16")
                                {
                                    short num3 = Convert.ToInt16(_r.get_Value(i));
                                    info.SetValue(_classObject, num3, null);
                                    break;
                                }
                                if (info.PropertyType.Name == "Int64")
                                {
                                    long num4 = Convert.ToInt64(_r.get_Value(i));
                                    info.SetValue(_classObject, num4, null);
                                    break;
                                }
                                if (info.PropertyType.Name == "String")
                                {
                                    info.SetValue(_classObject, _r.get_Value(i).ToString(), null);
                                    break;
                                }
                                // A matched property of any other type ends the search for this
                                // field and is left unchanged.
                                break;
                            }
                        }
                    }
                }
            }
            else // Keep underscore
            {
                // Names must match exactly, including case. Every value is assigned as its
                // ToString() text, so SetValue throws for a matched property that is not
                // string-typed.
                for (i = 0; i < _inputTable.Fields.FieldCount; i++)
                {
                    foreach (PropertyInfo info in _classObject.GetType().GetProperties())
                    {
                        if (info.Name.Equals(_inputTable.Fields.get_Field(i).Name))
                        {
                            info.SetValue(_classObject, _r.get_Value(_inputTable.FindField(_inputTable.Fields.get_Field(i).Name)).ToString(), null);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the object's properties back into the row and then persists it. In the
        /// underscore-removing mode the object-id field is never written. Properties whose value is
        /// null or converts to an empty string are skipped, so those fields keep their stored
        /// values.
        /// </summary>
        public void UpdateRow()
        {
            int i;
            if (_removeUnderscore)
            {
                for (i = 0; i < _inputTable.Fields.FieldCount; i++)
                {
                    if (_inputTable.Fields.get_Field(i).Name != _inputTable.OIDFieldName)
                    {
                        foreach (PropertyInfo info in _classObject.GetType().GetProperties())
                        {
                            object value = info.GetValue(_classObject, null);
                            // The value test comes before the name test. A matching property with
                            // an empty value therefore does not end the inner loop, and later
                            // properties are still compared against this field.
                            if ((value != null) && (!string.IsNullOrEmpty(value.ToString())) && (info.Name.ToLower().Equals(_inputTable.Fields.get_Field(i).Name.Replace("_", "").ToLower())))
                            {
                                // The conversion follows the field's geodatabase type, not the
                                // property's type. Double, integer (Int32), single and string
                                // fields are written, and any other field type ends the search
                                // without writing.
                                if (_r.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeDouble)
                                {
                                    _r.set_Value(i, Convert.ToDouble(info.GetValue(_classObject, null)));
                                    break;
                                }
                                if (_r.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeInteger)
                                {
                                    _r.set_Value(i, Convert.ToInt32(info.GetValue(_classObject, null)));
                                    break;
                                }
                                if (_r.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSingle)
                                {
                                    _r.set_Value(i, Convert.ToSingle(info.GetValue(_classObject, null)));
                                    break;
                                }
                                if (_r.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeString)
                                {
                                    _r.set_Value(i, info.GetValue(_classObject, null).ToString());
                                    break;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                for (i = 0; i < _inputTable.Fields.FieldCount; i++)
                {
                    foreach (PropertyInfo info in _classObject.GetType().GetProperties())
                    {
                        if (info.Name.Equals(_inputTable.Fields.get_Field(i).Name))
                        {
                            // In this mode the property value is passed unconverted, and the
                            // object-id field is not excluded.
                            _r.set_Value(i, info.GetValue(_classObject, null));
                            break;
                        }
                    }
                }
            }
            // Called once after every field has been set in either mode, so all the edits are
            // committed together.
            _r.Store();
        }
    }
}
