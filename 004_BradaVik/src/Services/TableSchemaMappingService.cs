/*
 * Binds table field names onto string properties of a schema object by reflection. For every field
 * of the table, each public property whose name ends with the configured suffix is tested for
 * containing the field name, optionally with underscores stripped first. The first such property
 * receives the field's actual name. UpdateProperties writes those names, while UpdateSchema runs
 * the same matching but writes names only when underscores are kept. Both read the table and
 * object passed to the constructor and change only that object's properties.
 */
using System;
using System.Linq;
using ESRI.ArcGIS.Geodatabase;
using System.Reflection;
using BradaVik.Entities;

namespace BradaVik.Services
{
    public class TableSchemaMappingService
    {
        /// <summary>
        /// Only properties whose names end with this text take part in matching.
        /// </summary>
        private string _propertyNameEndsWith;
        private ITable _inputTable;
        private object _classObject;
        /// <summary>
        /// When true, underscores are removed from the field name before matching, but the
        /// unchanged field name is what gets stored.
        /// </summary>
        private bool _removeUnderScore = false;
        
        public TableSchemaMappingService(ITable inputTable, object classObject,
            string propertyNameEndsWith,bool removeUnderScore )
        {
            _inputTable = inputTable;
            _classObject = classObject;
            _propertyNameEndsWith = propertyNameEndsWith;
            _removeUnderScore = removeUnderScore;

        }

        /// <summary>
        /// The break ends only the property scan, so later fields still run and may overwrite a
        /// property set earlier if its name also contains theirs.
        /// </summary>
        public void UpdateProperties()
        {
            if (_removeUnderScore)
            {
                //Looping field in the table
                for (int iField = 0; iField < _inputTable.Fields.FieldCount; iField++)
                {
                    //Loop through schema class
                    foreach (var prop in _classObject.GetType().GetProperties())
                    {
                        if (prop.Name.EndsWith(_propertyNameEndsWith))
                        {
                            // Example: with suffix "Field", field "ROAD_ID" becomes "ROADID",
                            // which "ROADIDField" contains, so that property is set to "ROAD_ID".
                            // Contains is case-sensitive.
                            if (prop.Name.Contains(_inputTable.Fields.get_Field(iField).Name.Replace("_", "")))
                            {
                                // A string is stored, so a matching property of another type makes
                                // reflection throw.
                                prop.SetValue(_classObject, _inputTable.Fields.get_Field(iField).Name, null);
                                break;
                            }
                        }
                    }
                }
            }
            else
            {

                //Looping field in the table
                for (int iField = 0; iField < _inputTable.Fields.FieldCount; iField++)
                {
                    //Loop through schema class
                    foreach (var prop in _classObject.GetType().GetProperties())
                    {
                        if (prop.Name.EndsWith(_propertyNameEndsWith))
                        {
                            if (prop.Name.Contains(_inputTable.Fields.get_Field(iField).Name))
                            {
                                prop.SetValue(_classObject, _inputTable.Fields.get_Field(iField).Name, null);
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// In the underscore-removing branch it only records whether any field matched, returning
        /// early if none did, and no property is written there.
        /// </summary>
        public void UpdateSchema()
        {
            bool containerMemberRole = false;
            if (_removeUnderScore)
            {
                //Looping field in the table
                for (int iField = 0; iField < _inputTable.Fields.FieldCount; iField++)
                {
                    //Loop through schema class
                    foreach (var prop in _classObject.GetType().GetProperties())
                    {
                        if (prop.Name.EndsWith(_propertyNameEndsWith))
                        {
                            if (prop.Name.Contains(_inputTable.Fields.get_Field(iField).Name.Replace("_", "")))
                            {
                                containerMemberRole = true;
                                break;
                            }
                        }
                    }
                }

                // When a match was found, control falls through to the end of the method with no
                // further work.
                if (!containerMemberRole)
                {
                    return;
                }
            }
            else
            {

                //Looping field in the table
                for (int iField = 0; iField < _inputTable.Fields.FieldCount; iField++)
                {
                    //Loop through schema class
                    foreach (var prop in _classObject.GetType().GetProperties())
                    {
                        if (prop.Name.EndsWith(_propertyNameEndsWith))
                        {
                            // Same test as the underscore-keeping branch of UpdateProperties, so
                            // this path sets the same properties to the same names.
                            if (prop.Name.Contains(_inputTable.Fields.get_Field(iField).Name))
                            {
                                prop.SetValue(_classObject, _inputTable.Fields.get_Field(iField).Name, null);
                                break;
                            }
                        }
                    }
                }
            }


        }
    }


}
