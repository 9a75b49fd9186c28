/*
 * Wraps a single usage data string in a get/set property without checks.
 */
namespace App
{
    internal sealed class UsageReport
    {

        private string usageData;


        public string UsageData
        {
            get {
                return usageData;
            }
            set {
                usageData = value;
            }
        }
    }

}
