/*
 * Defines an attribute, usable on any code element, that tags a member with a MemberType value set
 * at construction and exposed read-only.
 */
using System;
using System.Linq;

namespace BradaVik.Entities
{
    [AttributeUsage(AttributeTargets.All)]
    public class MemberRoleAttribute : Attribute
    {
        MemberType _propertyType;

        public MemberRoleAttribute(MemberType propertyType)
        {
            _propertyType = propertyType;

        }

        public MemberType PropertyType {
            get { return _propertyType; }
        }

    }

}
