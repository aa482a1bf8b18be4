/*
 * Privacy choices numbered from 1, so All is 2 and Personal 3.
 */
namespace VideoManagement.Domain
{
    public class EnumTypes
    {
        public enum PrivacyTypes
        {
            Default = 1,
            All,
            Personal,
        }
    }
}
