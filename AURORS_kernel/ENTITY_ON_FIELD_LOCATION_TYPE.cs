/*
 * An enum with no named members, so its default value is zero.
 */
namespace AURORS_kernel
{
    public enum ENTITY_ON_FIELD_LOCATION_TYPE
    {
    }
}
