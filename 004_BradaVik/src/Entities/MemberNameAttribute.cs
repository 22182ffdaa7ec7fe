/*
 * Attribute usable on any target that carries one name string, fixed at construction and read back
 * through MemberName.
 */
using System;

namespace BradaVik.Entities
{
    [AttributeUsage(AttributeTargets.All)]
    public class MemberNameAttribute : Attribute
    {
        private string _name;

        public MemberNameAttribute(string name)
        {
            _name = name;
        }

        public string MemberName
        {
            get { return _name; }
        }
    }
}
