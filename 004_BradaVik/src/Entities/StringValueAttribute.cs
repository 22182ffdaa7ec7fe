/*
 * Attribute that carries one string, set by the constructor. The protected setter lets only this
 * class and subclasses change it later. With no AttributeUsage given, it may be applied to any
 * target, but only once per target.
 */
using System;

namespace BradaVik.Entities
{
  public class StringValueAttribute : Attribute
  {
    #region Properties

    /// <summary>
    /// Holds the stringvalue for a value in an enum.
    /// </summary>
    public string StringValue
    {
      get;
      protected set;
    }

    #endregion

    /// <summary>
    /// Constructor used to init a StringValue Attribute
    /// </summary>
    /// <param name="value"></param>
    public StringValueAttribute(string value)
    {
        StringValue = value;
    }
  }
}
