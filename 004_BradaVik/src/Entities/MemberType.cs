/*
 * Distinguishes addressing a field by its name from addressing it by index.
 */
namespace BradaVik.Entities
{
    public enum MemberType
    {
        FieldName = 0,
        FieldIndex = 1,
    }
}
