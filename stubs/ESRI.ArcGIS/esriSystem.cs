// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.esriSystem: only the types and members the add-in calls.
using System;
using System.Collections.Generic;

namespace ESRI.ArcGIS.esriSystem
{
    public interface IArray
    {
        int Count { get; }
        object get_Element(int Index);
    }

    public interface IClone
    {
        IClone Clone();
        bool IsEqual(IClone other);
    }

    public interface IExtension
    {
    }

    public interface IExtensionConfig
    {
        esriExtensionState State { get; set; }
    }

    public interface IExtensionManager
    {
        IExtension FindExtension(object nameOrID);
    }

    public interface IName
    {
        object Open();
    }

    public interface IProgressor
    {
        string Message { get; set; }
        void Show();
    }

    public interface IPropertySet
    {
        void SetProperty(string Name, object Value);
    }

    public interface IPropertySet2 : IPropertySet
    {
    }

    public interface ISet
    {
    }

    public interface IStepProgressor : IProgressor
    {
        int MaxRange { get; set; }
        int MinRange { get; set; }
        int Position { get; set; }
        int StepValue { get; set; }
    }

    public interface ITrackCancel
    {
    }

    public interface IUID
    {
        object Value { get; set; }
    }

    public interface IVariantArray
    {
        void Add(object Element);
    }

    /// <summary>ArcObjects' UID coclass: a class id or prog id held as Value.</summary>
    public class UID : IUID
    {
        public object Value { get; set; }
    }

    public class UIDClass : UID
    {
    }

    /// <summary>No ArcGIS extensions are installed beside the stand-in: FindExtension finds none.</summary>
    public class ExtensionManagerClass : IExtensionManager
    {
        public IExtension FindExtension(object nameOrID) { return null; }
    }

    public class PropertySetClass : IPropertySet2
    {
        public readonly Dictionary<string, object> Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public void SetProperty(string Name, object Value) { Properties[Name] = Value; }
        public object GetProperty(string Name) { object v; return Properties.TryGetValue(Name, out v) ? v : null; }
    }

    public class VarArrayClass : IVariantArray, IArray
    {
        public readonly List<object> Items = new List<object>();
        public void Add(object Element) { Items.Add(Element); }
        public int Count { get { return Items.Count; } }
        public object get_Element(int Index) { return Items[Index]; }
    }

    /// <summary>An IArray over a list (tool parameters).</summary>
    public class ArrayClass : IArray
    {
        public readonly List<object> Items = new List<object>();
        public int Count { get { return Items.Count; } }
        public object get_Element(int Index) { return Items[Index]; }
    }

    public enum esriExtensionState
    {
        esriESEnabled = 0, esriESDisabled = 1, esriESUnavailable = 2
    }
}
