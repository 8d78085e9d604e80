/*
 * Plain data holder for two settable version strings, both unvalidated and initially null.
 */
namespace Beaver.Core.Model
{
    public class SupportVersion
    {
        public string CadVersion { get; set; }

        public string ReplaceVersion { get; set; }
    }
}
